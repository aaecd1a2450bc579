/*
 * Help rows in sys_Help.
 */
using System.Data;

namespace JYDAL
{
    public class sys_HelpService
    {
        public DataSet HelpTable()
        {
            // Every help row, with no filter or order.
            return DbHelperSQL.Query("SELECT * FROM sys_Help");
        }
    }
}
