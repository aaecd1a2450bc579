/*
 * Reads and changes equipment records by forwarding each call to a new sys_EquipServices instance.
 * Each result is returned unchanged, and nothing is stored between calls.
 */
using System.Data;
using System.Collections.Generic;
using JYModel;
using JYDAL;


namespace JYBLL
{
    public class sys_EquipManager
    {
        #region 根据数据类型提取数据 
		/// 根据数据类型提取数据
		public DataSet EquipTable(string Type, int id)
		{
			return new sys_EquipServices().EquipTable(Type, id);
		}
		#endregion

		#region 根据传入id提取数据 
		/// 根据传入id提取数据	
		public DataSet EquipTeamTable(int id)
		{
			// Takes only an id, with no Type as EquipTable has. The id goes through unchecked.
			return new sys_EquipServices().EquipTeamTable(id);
		}
		#endregion

		#region 根据数据ID查询
		///<summary>
		///查询传入字段的数据
		///</summary>
		public List<sys_EquipModel> GetEquipModels(int id)
		{
			return new sys_EquipServices().GetEquipModels(id);
		}
		#endregion

		#region 根据唯一值id查询
		///<summary>
		///根据ID查询传入字段的数据
		///</summary>
		public sys_EquipModel GetEquipModel(int id)
		{
			return new sys_EquipServices().GetEquipModel(id);
		}
        #endregion

        #region  设备信息的更改
        /// <summary>
        /// 设备信息的更改
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public  string EquipExec(string Type, sys_EquipModel model)
        {
            // Type and model are handed on as given, and the service's string reply is returned
            // directly.
            return new sys_EquipServices().EquipExec(Type, model);
        }
        #endregion
    }
}
