/*
 * Grants in sys_Role: a row gives the function FunctionID to the user group GroupID.
 */
using System.Data;

namespace JYDAL
{
    public class sys_RoleServices
    {
        public DataSet RoleTable(string Type, int ID)
        {
            // The LEFT JOIN keeps grants whose function row is gone, with a null name and Url;
            // f.GroupID becomes MenuGroupID so it does not clash with r.GroupID, the user group
            // that "Group" filters on.
            return DbHelperSQL.Query("SELECT r.*, f.GroupID AS MenuGroupID, f.FunctionName, f.Url FROM sys_Role r LEFT JOIN sys_Function f ON f.ID=r.FunctionID"
                + " WHERE @Type='All' OR (@Type='ID' AND r.ID=@ID) OR (@Type='Group' AND r.GroupID=@ID)", new { Type, ID });
        }

        public string RoleExec(string Type, int GroupID, int FunctionID)
        {
            // Only Add and Delete are known; any other Type returns 0.
            return DbHelperSQL.Exec(Type switch
            {
                "Add" => "INSERT INTO sys_Role(GroupID,FunctionID) VALUES(@GroupID,@FunctionID)",
                "Delete" => "DELETE FROM sys_Role WHERE GroupID=@GroupID AND FunctionID=@FunctionID",
                _ => null
            }, new { GroupID, FunctionID });
        }
    }
}
