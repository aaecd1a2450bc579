/*
 * Reads and changes menu-group data by forwarding each call to a new sys_MenuGroupServices object
 * and returning whatever it yields. Results come as a DataSet, a model list or a single model. No
 * state is shared between calls.
 */
using System.Data;
using System.Collections.Generic;
using JYModel;
using JYDAL;


namespace JYBLL
{
    public class sys_MenuGroupManager
    {
        #region 根据数据类型提取数据 
        /// <summary>
        /// 根据数据类型提取数据
        /// </summary>
        public DataSet MenuGroupTable(string Type, int id)
        {
            return new sys_MenuGroupServices().MenuGroupTable(Type, id);
        }
		#endregion

		#region 根据ID查询
		///<summary>
		///查询传入字段的数据
		///</summary>
		public List<sys_MenuGroupModel> GetModels(int id)
		{
			return new sys_MenuGroupServices().GetModels(id);
		}
		#endregion

		#region 根据ID查询
		///<summary>
		///根据ID查询传入字段的数据
		///</summary>
		public sys_MenuGroupModel GetModel(int id)
		{
			return new sys_MenuGroupServices().GetModel(id);
		}
        #endregion

        #region 根据不同的方式对数据进行修改
        /// <summary>
        /// 根据不同的方式对数据进行修改
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public  string MenuGroupExec(string Type, sys_MenuGroupModel model)
        {
            // Type is passed as given, so the choice of how the model is changed rests with the
            // service. Its string reply is returned directly.
            return new sys_MenuGroupServices().MenuGroupExec(Type, model);
        }
        #endregion
    }
}
