/*
 * Users in sys_User; UserDataSet joins each user to the functions granted to the user's group.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JYModel;

namespace JYDAL
{
    public class sys_UserServices
    {
        public DataTable UserTable(string Type, int UserID)
        {
            // Returns the table itself, not the DataSet.
            return DbHelperSQL.Table("sys_User", Type, UserID).Tables[0];
        }

        public List<sys_UserModel> GetModels(int id)
        {
            return DbHelperSQL.ToList<sys_UserModel>(UserTable(id == 0 ? "All" : "ID", id));
        }

        public sys_UserModel GetModel(int id)
        {
            return DbHelperSQL.ToList<sys_UserModel>(UserTable("ID", id)).FirstOrDefault();
        }

        public string UserExec(string Type, sys_UserModel model)
        {
            return DbHelperSQL.Exec(Type, "sys_User", model);
        }

        public string ChangePassword(int ID, string UserName, string pwd)
        {
            // Both ID and UserName must match; otherwise 0 rows change and the password stays.
            return DbHelperSQL.Exec("UPDATE sys_User SET Password=@pwd WHERE ID=@ID AND UserName=@UserName", new { ID, UserName, pwd });
        }

        public DataTable UserNameTable(string Type, string UserName)
        {
            // Only Type "Name" returns rows; any other Type gives an empty table.
            return DbHelperSQL.Query("SELECT * FROM sys_User WHERE @Type='Name' AND UserName=@UserName", new { Type, UserName }).Tables[0];
        }

        public DataSet UserDataSet(string Type, int UserID)
        {
            // One row per user and granted function; the inner joins drop users without grants.
            // f.ID and f.GroupID are renamed so they do not clash with u.ID and u.GroupID. With
            // group 5 granted f1 and f2 and group 6 granted f3, one user in each gives three rows
            // for "All".
            return DbHelperSQL.Query("SELECT u.*, f.ID AS FunctionID, f.GroupID AS MenuGroupID, f.FunctionName, f.Url FROM sys_User u"
                + " JOIN sys_Role r ON r.GroupID=u.GroupID JOIN sys_Function f ON f.ID=r.FunctionID"
                + " WHERE @Type='All' OR (@Type='ID' AND u.ID=@ID)", new { Type, ID = UserID });
        }
    }
}
