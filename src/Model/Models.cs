/*
 * The models: one auto-property class per table, each property named as its column, so that
 * DbHelperSQL.ToList fills them and DbHelperSQL.Exec binds them as @Name parameters.
 */
using System;

namespace JYModel
{
    public class sys_UserModel
    {
        /// <summary>
        /// SQLite returns integers as 64-bit values, which DbHelperSQL.ToList converts to int. Exec
        /// leaves ID out of the columns it writes and matches Update and Delete on it.
        /// </summary>
        public int ID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// User group, matched against sys_Role.GroupID to find the user's functions.
        /// </summary>
        public int GroupID { get; set; }
    }

    public class sys_MenuGroupModel
    {
        public int ID { get; set; }
        public string GroupName { get; set; }
    }

    public class sys_FunctionModel
    {
        public int ID { get; set; }
        /// <summary>
        /// Menu group of this function.
        /// </summary>
        public int GroupID { get; set; }
        public string FunctionName { get; set; }
        public string Url { get; set; }
    }

    public class sys_EquipGroupModel
    {
        public int ID { get; set; }
        public string GroupName { get; set; }
    }

    public class sys_EquipModel
    {
        public int ID { get; set; }
        public string EquipName { get; set; }
        public int GroupID { get; set; }
    }

    public class sys_EquipTimingModel
    {
        public int ID { get; set; }
        public int EquipID { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }
    }

    public class sys_EquipDataModel
    {
        public int ID { get; set; }
        public int EquipID { get; set; }
        /// <summary>
        /// InsertDataExec takes the type as its own argument and ignores this value.
        /// </summary>
        public int DataType { get; set; }
        /// <summary>
        /// Read back as a double, so 102 comes out as 102.0.
        /// </summary>
        public double DataValue { get; set; }
        public DateTime DataTime { get; set; }
    }
}
