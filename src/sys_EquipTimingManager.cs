/*
 * Reads and changes equipment schedule data. Each call is delegated to a new
 * sys_EquipTimingServices object, and the class keeps no state between calls.
 */
using System.Data;
using System.Collections.Generic;
using JYModel;
using JYDAL;

namespace JYBLL
{
    public  class sys_EquipTimingManager
    {
        #region  查询设备信息表中各字段的数据
		///<summary>
        ///查询传入字段的数据,在下拉列表中可调用此方法
		///</summary>
		public  DataSet EquipTimingTable(string Type,int id)
		{
		// Returns the raw DataSet form, which the summary marks for drop-down lists.
		// GetEquipTimingModel takes the same Type and id but returns typed models.
		return new sys_EquipTimingServices().EquipTimingTable(Type,id);
		}
		#endregion
		#region  查询设备中的时间表
		///<summary>
        ///查询设备对应的时间表
		///</summary>
		public  List<sys_EquipTimingModel> GetEquipTimingModel(string Type,int id)
		{
		return new sys_EquipTimingServices().GetEquipTimingModel(Type,id);
		}
        #endregion

        #region 更改时间表
        /// <summary>
        /// 更改时间表
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public  string EquipTimingExec(string Type, sys_EquipTimingModel model)
        {
            // Type and model go to the service as given, and its string reply comes back
            // unchanged.
            return new sys_EquipTimingServices().EquipTimingExec(Type, model);
        }
        #endregion
    }
}
