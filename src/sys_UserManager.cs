/*
 * Handles user lookups, updates and password changes by forwarding each call to a new
 * sys_UserServices object. Each result is returned unchanged, and the class keeps no state.
 */
using System.Data;
using System.Collections.Generic;
using JYModel;
using JYDAL;
namespace JYBLL
{
    public class sys_UserManager
    {
        #region 根据数据类型提取数据
		public DataTable UserTable(string Type, int UserID)
		{
			return new sys_UserServices().UserTable(Type, UserID);
		}
		#endregion
		#region 根据数据ID查询
		public List<sys_UserModel> GetModels(int id)
		{
			return new sys_UserServices().GetModels(id);
		}
		#endregion
		#region 根据数据的唯一值查询
		public sys_UserModel GetModel(int id)
		{
			return new sys_UserServices().GetModel(id);
		}
		#endregion
		#region 根据传入的不同方式对数据进行修改
		public string UserExec(string Type, sys_UserModel model)
		{
			return new sys_UserServices().UserExec(Type, model);
		}
		#endregion
		#region  更改密码
		/// <summary>
		/// ID, UserName and pwd are forwarded exactly as given. Nothing here checks or transforms
		/// the password before it reaches the service.
		/// </summary>
		public string ChangePassword(int ID, string UserName, string pwd)
		{
			return new sys_UserServices().ChangePassword(ID, UserName, pwd);
		}
		#endregion
		#region  根据用户的唯一值查询
		/// <summary>
		/// Looks up by a user name string instead of the numeric id that UserTable takes.
		/// </summary>
		public DataTable UserNameTable(string Type, string UserName)
		{
			return new sys_UserServices().UserNameTable(Type,UserName);
		}
		#endregion
		#region  提取role,user相连接的表
		// 提取role,user相连接的表
		public DataSet UserDataSet(string Type, int UserID)
		{
			return new sys_UserServices().UserDataSet(Type, UserID);
		}
        #endregion

 
    }
}
