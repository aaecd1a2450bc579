/*
 * Reads and changes resource-group data through sys_EquipGroupService. Every method creates a new
 * service object and returns its result as is. Callers pick the shape they need: a DataSet, a list
 * of models or a single model. No fields are kept, so calls are independent.
 */
using System.Data;
using System.Collections.Generic;
using JYModel;
using JYDAL;

namespace JYBLL
{
    public  class sys_EquipGroupManager
    {
        #region 根据数据类型提取数据 
		/// <summary>
		/// 根据数据类型提取数据
        /// </summary>
		/// <param name="Type"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public DataSet EquipGroupTable(string Type, int id)  
        {
            return new sys_EquipGroupService().EquipGroupTable(Type, id);
        }
		#endregion

		#region 根据资源组中的ID查询
		///<summary>
		///查询传入字段的数据
		///</summary>
		public List<sys_EquipGroupModel> GetModels(int id)
		{
			// Returns a list for id, while GetModel below returns one model. Both forward id
			// untouched.
			return new sys_EquipGroupService().GetModels(id);
		}
		#endregion
		#region 根据资源组中的ID查询
		///<summary>
		///根据ID查询传入字段的数据
		///</summary>
		public  sys_EquipGroupModel GetModel(int id)
		{
			return new sys_EquipGroupService().GetModel(id);
		}
        #endregion

        #region 资源组数据的更改
        /// <summary>
        /// 资源组数据的更改
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public  string EquipGroupExec(string Type, sys_EquipGroupModel model)
        {
            return new sys_EquipGroupService().EquipGroupExec(Type, model);
        }
        #endregion
    }
}
