/*
 * Equipment in sys_Equip, each in the equipment group GroupID.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JYModel;

namespace JYDAL
{
    public class sys_EquipServices
    {
        public DataSet EquipTable(string Type, int id)
        {
            return DbHelperSQL.Table("sys_Equip", Type, id);
        }

        public DataSet EquipTeamTable(int id)
        {
            // All equipment of equipment group id, by GroupID; an empty table when there is none.
            return DbHelperSQL.Query("SELECT * FROM sys_Equip WHERE GroupID=@id", new { id });
        }

        public List<sys_EquipModel> GetEquipModels(int id)
        {
            // Id 0 lists all equipment; any other id gives at most the one with that ID.
            return DbHelperSQL.ToList<sys_EquipModel>(EquipTable(id == 0 ? "All" : "ID", id).Tables[0]);
        }

        public sys_EquipModel GetEquipModel(int id)
        {
            // Null when no row has this ID.
            return DbHelperSQL.ToList<sys_EquipModel>(EquipTable("ID", id).Tables[0]).FirstOrDefault();
        }

        public string EquipExec(string Type, sys_EquipModel model)
        {
            // Returns the changed row count as text, or SQLite's error message.
            return DbHelperSQL.Exec(Type, "sys_Equip", model);
        }
    }
}
