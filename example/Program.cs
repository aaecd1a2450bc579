/*
 * The host: makes the database from schema.sql when it is new, then goes through the managers.
 */
using System;
using System.Data;
using System.IO;
using JYBLL;
using JYDAL;
using JYModel;

AppDomain.CurrentDomain.SetData("DataDirectory", AppContext.BaseDirectory);
// A database with no sys_User entry in sqlite_master counts as new, and schema.sql then runs as
// one Exec call whose returned text is not checked.
if (DbHelperSQL.Query("SELECT name FROM sqlite_master WHERE name='sys_User'").Tables[0].Rows.Count == 0)
    DbHelperSQL.Exec(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), null);

void Print(string title, DataTable table)
{
    Console.WriteLine(title);
    foreach (DataRow row in table.Rows)
        Console.WriteLine("  " + string.Join(", ", row.ItemArray));
}

var menus = new sys_MenuGroupManager();
var functions = new sys_FunctionManager();
var users = new sys_UserManager();
menus.MenuGroupExec("Add", new sys_MenuGroupModel { GroupName = "设备管理" });
// Index 0 lists every menu group and [^1] takes the last one, taken as the group just added.
int menu = menus.GetModels(0)[^1].ID;
functions.FunctionExec("Add", new sys_FunctionModel { GroupID = menu, FunctionName = "设备数据", Url = "EquipData.aspx" });
// Grants the new function to user group 1, the group admin joins below.
new sys_RoleManager().RoleExec("Add", 1, functions.GetModels(menu)[^1].ID);
Console.WriteLine("add user admin: " + users.UserExec("Add", new sys_UserModel { UserName = "admin", Password = "123", GroupID = 1 }));
int user = Convert.ToInt32(users.UserNameTable("Name", "admin").Rows[0]["ID"]);
// One line per function granted to admin's group.
Print("functions of admin:", users.UserDataSet("ID", user).Tables[0]);
Console.WriteLine("change password: " + users.ChangePassword(user, "admin", "456"));

var groups = new sys_EquipGroupManager();
var equips = new sys_EquipManager();
var data = new sys_EquipDataManager();
groups.EquipGroupExec("Add", new sys_EquipGroupModel { GroupName = "一车间" });
int group = groups.GetModels(0)[^1].ID;
equips.EquipExec("Add", new sys_EquipModel { EquipName = "CNC-1", GroupID = group });
equips.EquipExec("Add", new sys_EquipModel { EquipName = "CNC-2", GroupID = group });
// [^2] is the next-to-last equipment, CNC-1, since CNC-2 was added after it.
int equip = equips.GetEquipModels(0)[^2].ID;
var now = DateTime.Now;
new sys_EquipTimingManager().EquipTimingExec("Add", new sys_EquipTimingModel { EquipID = equip, StartTime = now.AddHours(-8), StopTime = now });
for (int h = 3; h > 0; h--)
{
    data.InsertDataExec(1, new sys_EquipDataModel { EquipID = equip, DataValue = 1200 + h, DataTime = now.AddHours(-h) });
    data.InsertDataExec(2, new sys_EquipDataModel { EquipID = equip, DataValue = 5.5 * h, DataTime = now.AddHours(-h) });
}
// Type ID 1 is read back as 主轴转速; its newest reading is the one from an hour ago, 1201.
Print("latest 主轴转速 of CNC-1:", data.DataLastExec("主轴转速", equip).Tables[0]);
// The window starts 150 minutes back, so it holds the readings from two hours and one hour ago, 11
// and 5.5, oldest first.
Print("能耗 of CNC-1 in the last 150 minutes:", data.EquipDataTimeExec("能耗", equip, now.AddMinutes(-150), now).Tables[0]);
Print("help:", new sys_HelpManager().HelpTable().Tables[0]);
