/*
 * Reads and changes function entries by delegating every call to a fresh sys_FunctionServices
 * object. The class holds no state, and each method returns the service's result unchanged.
 */
using System.Data;
using System.Collections.Generic;
using JYModel;
using JYDAL;

namespace JYBLL
{
    public class sys_FunctionManager
    {
		#region 根据数据类型提取数据 
		/// 根据数据类型提取数据
		public DataSet FunctionTable(string Type, int id)
		{
			return new sys_FunctionServices().FunctionTable(Type, id);
		}
		#endregion

		#region 根据GroupID查询栏目
		///<summary>
		///查询传入字段的数据
		///</summary>
		public List<sys_FunctionModel> GetModels(int id)
		{
			// Returns a list for id, whereas GetModel returns one model. Neither checks id before
			// forwarding it.
			return new sys_FunctionServices().GetModels(id);
		}
		#endregion	

		#region 根据GroupID查询栏目
		///<summary>
		///根据GroupID'查询传入字段的数据
		///</summary>
		public sys_FunctionModel GetModel(int id)
		{
			return new sys_FunctionServices().GetModel( id);
		}
        #endregion

        #region 栏目数据的更改
        /// <summary>
        /// 栏目数据的更改
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public string FunctionExec(string Type, sys_FunctionModel model)
        {
            // Type and model go through unchanged, and the string reply is the service's own.
            return new sys_FunctionServices().FunctionExec(Type, model);
        }
        #endregion
    }
}
