/*
 * Equipment timings in sys_EquipTiming, each for the equipment EquipID.
 */
using System.Collections.Generic;
using System.Data;
using JYModel;

namespace JYDAL
{
    public class sys_EquipTimingServices
    {
        public DataSet EquipTimingTable(string Type, int id)
        {
            // Type "Equip" matches on EquipID, so id then means an equipment ID; "All" and "ID"
            // work as in the other tables, and any other Type gives no rows.
            return DbHelperSQL.Table("sys_EquipTiming", Type, id, " OR (@Type='Equip' AND EquipID=@ID)");
        }

        public List<sys_EquipTimingModel> GetEquipTimingModel(string Type, int id)
        {
            // Type passes through unchanged; there is no id-0 shortcut here.
            return DbHelperSQL.ToList<sys_EquipTimingModel>(EquipTimingTable(Type, id).Tables[0]);
        }

        public string EquipTimingExec(string Type, sys_EquipTimingModel model)
        {
            return DbHelperSQL.Exec(Type, "sys_EquipTiming", model);
        }
    }
}
