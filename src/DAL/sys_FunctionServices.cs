/*
 * Functions (menu entries) in sys_Function, each in the menu group GroupID.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JYModel;

namespace JYDAL
{
    public class sys_FunctionServices
    {
        public DataSet FunctionTable(string Type, int id)
        {
            // Type "Group" selects the functions of menu group id.
            return DbHelperSQL.Table("sys_Function", Type, id, " OR (@Type='Group' AND GroupID=@ID)");
        }

        public List<sys_FunctionModel> GetModels(int id)
        {
            // Unlike the other services, a nonzero id here is a menu group ID, not a function ID;
            // 0 lists every function.
            return DbHelperSQL.ToList<sys_FunctionModel>(FunctionTable(id == 0 ? "All" : "Group", id).Tables[0]);
        }

        public sys_FunctionModel GetModel(int id)
        {
            // By function ID; null when there is none.
            return DbHelperSQL.ToList<sys_FunctionModel>(FunctionTable("ID", id).Tables[0]).FirstOrDefault();
        }

        public string FunctionExec(string Type, sys_FunctionModel model)
        {
            // Update and Delete match on model.ID.
            return DbHelperSQL.Exec(Type, "sys_Function", model);
        }
    }
}
