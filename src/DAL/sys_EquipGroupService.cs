/*
 * Equipment groups in sys_EquipGroup.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JYModel;

namespace JYDAL
{
    public class sys_EquipGroupService
    {
        public DataSet EquipGroupTable(string Type, int id)
        {
            return DbHelperSQL.Table("sys_EquipGroup", Type, id);
        }

        public List<sys_EquipGroupModel> GetModels(int id)
        {
            // Id 0 lists every group; any other id gives a list of at most the one group with that
            // ID.
            return DbHelperSQL.ToList<sys_EquipGroupModel>(EquipGroupTable(id == 0 ? "All" : "ID", id).Tables[0]);
        }

        public sys_EquipGroupModel GetModel(int id)
        {
            // Null when no group has this ID.
            return DbHelperSQL.ToList<sys_EquipGroupModel>(EquipGroupTable("ID", id).Tables[0]).FirstOrDefault();
        }

        public string EquipGroupExec(string Type, sys_EquipGroupModel model)
        {
            // Add ignores model.ID; Update and Delete match on it; any other Type changes nothing
            // and returns 0.
            return DbHelperSQL.Exec(Type, "sys_EquipGroup", model);
        }
    }
}
