/*
 * Menu groups in sys_MenuGroup.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JYModel;

namespace JYDAL
{
    public class sys_MenuGroupServices
    {
        public DataSet MenuGroupTable(string Type, int id)
        {
            // Only Type "All" or "ID" returns rows; "Name" or any other value gives an empty
            // table.
            return DbHelperSQL.Table("sys_MenuGroup", Type, id);
        }

        public List<sys_MenuGroupModel> GetModels(int id)
        {
            // Id 0 lists every menu group; any other id gives at most one.
            return DbHelperSQL.ToList<sys_MenuGroupModel>(MenuGroupTable(id == 0 ? "All" : "ID", id).Tables[0]);
        }

        public sys_MenuGroupModel GetModel(int id)
        {
            // Null when no menu group has this ID.
            return DbHelperSQL.ToList<sys_MenuGroupModel>(MenuGroupTable("ID", id).Tables[0]).FirstOrDefault();
        }

        public string MenuGroupExec(string Type, sys_MenuGroupModel model)
        {
            // Unknown Type values return 0.
            return DbHelperSQL.Exec(Type, "sys_MenuGroup", model);
        }
    }
}
