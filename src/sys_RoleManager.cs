/*
 * Reads role data and links group IDs to function IDs through a new sys_RoleServices instance per
 * call, returning its results unchanged.
 */
using System.Data;
using JYModel;
using JYDAL;

namespace JYBLL
{
   public class sys_RoleManager
    {
        #region 根据数据类型提取数据
		/// 根据数据类型提取数据
		public DataSet RoleTable(string Type, int ID)
		{
			return new sys_RoleServices().RoleTable(Type, ID);
		}
		#endregion

		#region 组ID与栏目ID对应
		/// 组ID与栏目ID对应
		public string RoleExec(string Type, int GroupID, int FunctionID)
		{
        return new sys_RoleServices().RoleExec(Type,GroupID,FunctionID);
		}
        #endregion
    }
}
