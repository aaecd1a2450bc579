/*
 * The one database helper of JYDAL. Every service hands it SQL with @Name placeholders and an
 * object whose properties give the values, so no value is ever written into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace JYDAL
{
    public static class DbHelperSQL
    {
        /// The host's App.config connectionStrings "ConnectionString", else a JY.db file.
        public static string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"]?.ConnectionString ?? "Data Source=JY.db";

        #region 查询
        /// Runs a query and loads its rows into the one table of a DataSet.
        public static DataSet Query(string sql, object p = null)
        {
            using var conn = Open();
            using var reader = Command(conn, sql, p).ExecuteReader();
            // A join repeats key columns, so Load must add no constraint that throws.
            var ds = new DataSet { EnforceConstraints = false };
            ds.Tables.Add().Load(reader);
            return ds;
        }

        /// The rows of a table by Type: "All", "ID" (id), or what more adds; any other Type, none.
        public static DataSet Table(string table, string Type, int id, string more = "")
        {
            return Query($"SELECT * FROM {table} WHERE @Type='All' OR (@Type='ID' AND ID=@ID){more}", new { Type, ID = id });
        }
        #endregion

        #region 修改
        /// Runs a change and returns the count of rows changed, or the database's error message.
        public static string Exec(string sql, object p)
        {
            if (sql == null) return "0";
            using var conn = Open();
            try
            {
                return Command(conn, sql, p).ExecuteNonQuery().ToString();
            }
            catch (SqliteException ex)
            {
                return ex.Message;
            }
        }

        /// "Add", "Update" or "Delete" the model's row, its columns named as its properties.
        public static string Exec(string Type, string table, object model)
        {
            var cols = model.GetType().GetProperties().Select(c => c.Name).Where(c => c != "ID").ToList();
            return Exec(Type switch
            {
                "Add" => $"INSERT INTO {table}({string.Join(",", cols)}) VALUES(@{string.Join(",@", cols)})",
                "Update" => $"UPDATE {table} SET {string.Join(",", cols.Select(c => c + "=@" + c))} WHERE ID=@ID",
                "Delete" => $"DELETE FROM {table} WHERE ID=@ID",
                _ => null
            }, model);
        }
        #endregion

        #region 转换
        /// Maps each row to a T, column to property of the same name.
        public static List<T> ToList<T>(DataTable dt) where T : new()
        {
            var list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                var item = new T();
                foreach (var prop in typeof(T).GetProperties())
                    if (dt.Columns.Contains(prop.Name) && row[prop.Name] != DBNull.Value)
                        prop.SetValue(item, Convert.ChangeType(row[prop.Name], prop.PropertyType, CultureInfo.InvariantCulture));
                list.Add(item);
            }
            return list;
        }
        #endregion

        static SqliteConnection Open()
        {
            var conn = new SqliteConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        static SqliteCommand Command(SqliteConnection conn, string sql, object p)
        {
            var cmd = new SqliteCommand(sql, conn);
            foreach (var prop in p?.GetType().GetProperties() ?? [])
                cmd.Parameters.AddWithValue("@" + prop.Name, prop.GetValue(p) ?? DBNull.Value);
            return cmd;
        }
    }
}
