/*
 * Fetches help text as a DataSet by creating a new sys_HelpService for the call and returning its
 * result directly.
 */
using System.Data;
using JYDAL;
namespace JYBLL
{
    public class sys_HelpManager
    {
        #region
        /// <summary>
        /// 帮助信息提取
        /// </summary>
        /// <returns></returns>
        public DataSet HelpTable()
        {
            return new sys_HelpService().HelpTable();
        }
        #endregion

    }
}
