/*
 * Gives callers equipment readings and inserts without calling the data-access layer directly.
 * Every method builds a fresh sys_EquipDataServices object and returns its answer unchanged. The
 * class holds no fields, so calls share no state here and can be made in any order. Any checking,
 * querying or error handling happens in the service.
 */
using System;
using System.Data;
using JYModel;
using JYDAL;

namespace JYBLL
{
    public class sys_EquipDataManager
    {

        #region  设备信息记录表中提取数据
        /// <summary>
        /// 设备信息记录中提取数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet DataLastExec(string type, int id)
        {
            // Type and id go through untouched, so an empty or unknown type is left for the
            // service to handle.
            return new sys_EquipDataServices().DataLastExec(type, id);
        }
        #endregion
        #region   根据类型提取最新的数据
        /// <summary>
        /// 根据类型提取最新的数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet DataCalc(string type, int id)
        {
            // This overload takes no time. The call is passed straight on, so the result is
            // exactly what the service returns for this type and id.
            return new sys_EquipDataServices().DataCalc(type, id);
        }

        /// <summary>
        /// 根据类型提取最新的数据
        /// </summary>
        /// <param name="type">传入选择的类型如：主轴转速，能耗等</param>
        /// <param name="id">设备的id</param>
        /// <param name="dtime">传入时间</param>
        /// <returns></returns>
        public DataSet DataCalc(string type, int id, DateTime dtime)
        {
            // dtime is forwarded as given; no range, rounding or default is applied here.
            return new sys_EquipDataServices().DataCalc(type, id, dtime);
        }

        #endregion

        #region 根据时间段查询数据
        /// <summary>
        /// 根据时间段查询数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <param name="starttime"></param>
        /// <param name="stoptime"></param>
        /// <returns></returns>
        public DataSet EquipDataTimeExec(string type, int id, DateTime starttime, DateTime stoptime)
        {
            // Neither bound is checked or reordered, so a starttime later than stoptime reaches
            // the service as is.
            return new sys_EquipDataServices().EquipDataTimeExec(type, id, starttime, stoptime);
        }
        #endregion

        #region  插入设备数据
        /// <summary>
        /// 插入设备数据
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public string InsertDataExec(int Type, sys_EquipDataModel model)
        {
            // Type is an int here, unlike the string type taken by the read methods, and the
            // returned string is whatever the service gives back.
            return new sys_EquipDataServices().InsertDataExec(Type, model);
        }
        #endregion
    }
}
