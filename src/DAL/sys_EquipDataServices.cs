/*
 * Equipment readings in sys_EquipData. Reads take the type name of sys_EquipDataType (主轴转速,
 * 能耗); an insert takes its ID.
 */
using System;
using System.Data;
using JYModel;

namespace JYDAL
{
    public class sys_EquipDataServices
    {
        /// <summary>
        /// Callers append further AND conditions and an ORDER BY, so this text has to end inside
        /// the WHERE clause.
        /// </summary>
        const string Readings = "SELECT d.*, t.TypeName FROM sys_EquipData d JOIN sys_EquipDataType t ON t.ID=d.DataType WHERE t.TypeName=@type AND d.EquipID=@id";

        public DataSet DataLastExec(string type, int id)
        {
            // The reading's ID is renamed DataID, so the ID column that remains comes from e.*,
            // the equipment; an unknown type name or equipment gives an empty table.
            return DbHelperSQL.Query("SELECT d.ID AS DataID, d.DataType, d.DataValue, d.DataTime, t.TypeName, e.* FROM sys_EquipData d"
                + " JOIN sys_EquipDataType t ON t.ID=d.DataType JOIN sys_Equip e ON e.ID=d.EquipID"
                + " WHERE t.TypeName=@type AND d.EquipID=@id ORDER BY d.DataTime DESC LIMIT 1", new { type, id });
        }

        public DataSet DataCalc(string type, int id)
        {
            return DataCalc(type, id, DateTime.Now);
        }

        public DataSet DataCalc(string type, int id, DateTime dtime)
        {
            // Newest reading at or before dtime: with readings at 8:00, 9:00 and 10:00 and dtime
            // 9:30, the 9:00 one.
            return DbHelperSQL.Query(Readings + " AND d.DataTime<=@dtime ORDER BY d.DataTime DESC LIMIT 1", new { type, id, dtime });
        }

        public DataSet EquipDataTimeExec(string type, int id, DateTime starttime, DateTime stoptime)
        {
            // BETWEEN keeps both ends.
            return DbHelperSQL.Query(Readings + " AND d.DataTime BETWEEN @starttime AND @stoptime ORDER BY d.DataTime", new { type, id, starttime, stoptime });
        }

        public string InsertDataExec(int Type, sys_EquipDataModel model)
        {
            // The Type argument, not model.DataType, fills the DataType column.
            return DbHelperSQL.Exec("INSERT INTO sys_EquipData(EquipID,DataType,DataValue,DataTime) VALUES(@EquipID,@Type,@DataValue,@DataTime)",
                new { model.EquipID, Type, model.DataValue, model.DataTime });
        }
    }
}
