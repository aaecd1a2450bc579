/*
 * Every job through the JYBLL managers, each test on a fresh database made from db/schema.sql.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using JYBLL;
using JYDAL;
using JYModel;
using Xunit;

public class ManagerTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so these fields and the constructor's database
    /// are fresh every time.
    /// </summary>
    readonly sys_UserManager users = new();
    readonly sys_RoleManager roles = new();
    readonly sys_FunctionManager functions = new();
    readonly sys_EquipManager equips = new();
    readonly sys_EquipDataManager data = new();
    /// <summary>
    /// A fixed start for readings and timings, so expected values do not depend on the clock.
    /// </summary>
    readonly DateTime t0 = new(2026, 1, 1, 8, 0, 0);

    public ManagerTests()
    {
        // Points the shared static connection string at a new, empty temp file, which SQLite opens
        // as an empty database.
        DbHelperSQL.ConnectionString = "Data Source=" + Path.GetTempFileName();
        // schema.sql is read from the working directory.
        DbHelperSQL.Exec(File.ReadAllText("schema.sql"), null);
    }

    /// <summary>
    /// Asserts that the insert changed one row, then finds the new ID by name among all users.
    /// </summary>
    int AddUser(string name, int group = 1)
    {
        Assert.Equal("1", users.UserExec("Add", new sys_UserModel { UserName = name, Password = "p", GroupID = group }));
        return users.GetModels(0).Single(u => u.UserName == name).ID;
    }

    [Fact]
    public void UserLookups()
    {
        AddUser("a");
        int id = AddUser("b", 2);
        // Type "All" ignores the id and returns both users.
        Assert.Equal(2, users.UserTable("All", 0).Rows.Count);
        Assert.Equal("b", users.UserTable("ID", id).Rows[0]["UserName"]);
        Assert.Equal(2, users.GetModel(id).GroupID);
        Assert.Equal("b", users.GetModels(id).Single().UserName);
        // No user 99, so null rather than a throw.
        Assert.Null(users.GetModel(99));
        Assert.Equal(id, Convert.ToInt32(users.UserNameTable("Name", "b").Rows[0]["ID"]));
    }

    [Fact]
    public void AddUpdateDeleteUser()
    {
        int id = AddUser("a");
        // Update rewrites every column but ID.
        Assert.Equal("1", users.UserExec("Update", new sys_UserModel { ID = id, UserName = "c", Password = "q", GroupID = 3 }));
        var user = users.GetModel(id);
        Assert.Equal(("c", "q", 3), (user.UserName, user.Password, user.GroupID));
        Assert.Equal("1", users.UserExec("Delete", new sys_UserModel { ID = id }));
        // Delete matched the ID, leaving the table empty.
        Assert.Empty(users.GetModels(0));
    }

    [Fact]
    public void ErrorsAreAnswersNotThrows()
    {
        AddUser("a");
        // The duplicate name comes back as SQLite's UNIQUE error text instead of an exception.
        Assert.Contains("UNIQUE", users.UserExec("Add", new sys_UserModel { UserName = "a" }));
        // An unknown Type builds no SQL, and Exec answers 0 without touching the database.
        Assert.Equal("0", users.UserExec("Copy", new sys_UserModel { UserName = "b" }));
        // RoleExec knows no Update.
        Assert.Equal("0", roles.RoleExec("Update", 1, 1));
        Assert.Single(users.GetModels(0));
    }

    [Fact]
    public void ChangePasswordNeedsMatchingName()
    {
        int id = AddUser("a");
        // A wrong name matches no row, so 0 rows change.
        Assert.Equal("0", users.ChangePassword(id, "x", "new"));
        Assert.Equal("p", users.GetModel(id).Password);
        Assert.Equal("1", users.ChangePassword(id, "a", "new"));
        Assert.Equal("new", users.GetModel(id).Password);
    }

    [Fact]
    public void UserSeesFunctionsGrantedToItsGroup()
    {
        // In the fresh database these functions get IDs 1, 2 and 3.
        foreach (var name in new[] { "f1", "f2", "f3" })
            functions.FunctionExec("Add", new sys_FunctionModel { GroupID = 1, FunctionName = name });
        // Group 5 gets f1 and f2; group 6 gets f3.
        roles.RoleExec("Add", 5, 1);
        roles.RoleExec("Add", 5, 2);
        roles.RoleExec("Add", 6, 3);
        int id = AddUser("a", 5);
        AddUser("b", 6);
        var rows = users.UserDataSet("ID", id).Tables[0].Rows.Cast<DataRow>();
        // Sorted because the query sets no order.
        Assert.Equal(new object[] { "f1", "f2" }, rows.Select(r => r["FunctionName"]).Order());
        Assert.All(rows, r => Assert.Equal("a", r["UserName"]));
        // Two rows for a and one for b.
        Assert.Equal(3, users.UserDataSet("All", 0).Tables[0].Rows.Count);
    }

    [Fact]
    public void GrantAndRevoke()
    {
        functions.FunctionExec("Add", new sys_FunctionModel { GroupID = 1, FunctionName = "f1" });
        Assert.Equal("1", roles.RoleExec("Add", 5, 1));
        // The join adds the function's name to the grant row.
        Assert.Equal("f1", roles.RoleTable("Group", 5).Tables[0].Rows[0]["FunctionName"]);
        // Delete removes the grant by its group and function pair.
        Assert.Equal("1", roles.RoleExec("Delete", 5, 1));
        Assert.Equal(0, roles.RoleTable("Group", 5).Tables[0].Rows.Count);
    }

    [Fact]
    public void MenuGroups()
    {
        var groups = new sys_MenuGroupManager();
        groups.MenuGroupExec("Add", new sys_MenuGroupModel { GroupName = "a" });
        groups.MenuGroupExec("Add", new sys_MenuGroupModel { GroupName = "b" });
        // ID 2 is group b in the fresh database.
        Assert.Equal("1", groups.MenuGroupExec("Update", new sys_MenuGroupModel { ID = 2, GroupName = "c" }));
        Assert.Equal("c", groups.GetModel(2).GroupName);
        Assert.Equal(2, groups.MenuGroupTable("All", 0).Tables[0].Rows.Count);
        // Table answers an unknown Type with no rows.
        Assert.Equal(0, groups.MenuGroupTable("Name", 1).Tables[0].Rows.Count);
    }

    [Fact]
    public void FunctionsByGroup()
    {
        functions.FunctionExec("Add", new sys_FunctionModel { GroupID = 1, FunctionName = "f1" });
        functions.FunctionExec("Add", new sys_FunctionModel { GroupID = 2, FunctionName = "f2" });
        functions.FunctionExec("Add", new sys_FunctionModel { GroupID = 2, FunctionName = "f3" });
        // Expects insertion order, as the query has no ORDER BY.
        Assert.Equal(new[] { "f2", "f3" }, functions.GetModels(2).Select(f => f.FunctionName));
        Assert.Equal(3, functions.GetModels(0).Count);
        Assert.Equal("f1", functions.GetModel(1).FunctionName);
        Assert.Equal(2, functions.FunctionTable("Group", 2).Tables[0].Rows.Count);
    }

    [Fact]
    public void Help()
    {
        // HelpTable only reads, so the row goes in through DbHelperSQL directly.
        DbHelperSQL.Exec("INSERT INTO sys_Help(Title,Content) VALUES(@Title,@Content)", new { Title = "t", Content = "c" });
        Assert.Equal("c", new sys_HelpManager().HelpTable().Tables[0].Rows[0]["Content"]);
    }

    [Fact]
    public void EquipmentGroups()
    {
        var groups = new sys_EquipGroupManager();
        groups.EquipGroupExec("Add", new sys_EquipGroupModel { GroupName = "a" });
        groups.EquipGroupExec("Add", new sys_EquipGroupModel { GroupName = "b" });
        // A nonzero id filters to that one group.
        Assert.Equal("b", groups.GetModels(2).Single().GroupName);
        Assert.Equal("1", groups.EquipGroupExec("Delete", new sys_EquipGroupModel { ID = 1 }));
        // The deleted group is gone, so null.
        Assert.Null(groups.GetModel(1));
        Assert.Equal(1, groups.EquipGroupTable("All", 0).Tables[0].Rows.Count);
    }

    [Fact]
    public void EquipmentAndTeams()
    {
        equips.EquipExec("Add", new sys_EquipModel { EquipName = "e1", GroupID = 1 });
        equips.EquipExec("Add", new sys_EquipModel { EquipName = "e2", GroupID = 2 });
        // Only e2 is in equipment group 2.
        Assert.Equal("e2", equips.EquipTeamTable(2).Tables[0].Rows.Cast<DataRow>().Single()["EquipName"]);
        Assert.Equal(2, equips.GetEquipModels(0).Count);
        Assert.Equal(1, equips.GetEquipModel(1).GroupID);
        Assert.Equal("e1", equips.EquipTable("ID", 1).Tables[0].Rows[0]["EquipName"]);
    }

    [Fact]
    public void TimingsByEquipment()
    {
        var timings = new sys_EquipTimingManager();
        timings.EquipTimingExec("Add", new sys_EquipTimingModel { EquipID = 1, StartTime = t0, StopTime = t0.AddHours(8) });
        timings.EquipTimingExec("Add", new sys_EquipTimingModel { EquipID = 2, StartTime = t0, StopTime = t0 });
        // "Equip" filters on EquipID, so only the first timing matches.
        var timing = timings.GetEquipTimingModel("Equip", 1).Single();
        Assert.Equal((t0, t0.AddHours(8)), (timing.StartTime, timing.StopTime));
        Assert.Equal(1, timings.EquipTimingTable("Equip", 2).Tables[0].Rows.Count);
    }

    /// <summary>
    /// Equipment 1 gets type 1 readings 100, 101 and 102 at t0, t0 + 1 h and t0 + 2 h, and one type
    /// 2 reading of 7 at t0 + 1 h.
    /// </summary>
    void AddReadings()
    {
        equips.EquipExec("Add", new sys_EquipModel { EquipName = "e1", GroupID = 1 });
        for (int h = 0; h < 3; h++)
            Assert.Equal("1", data.InsertDataExec(1, new sys_EquipDataModel { EquipID = 1, DataValue = 100 + h, DataTime = t0.AddHours(h) }));
        data.InsertDataExec(2, new sys_EquipDataModel { EquipID = 1, DataValue = 7, DataTime = t0.AddHours(1) });
    }

    [Fact]
    public void LatestReading()
    {
        AddReadings();
        var last = data.DataLastExec("主轴转速", 1).Tables[0].Rows[0];
        // The latest type 1 reading is 102 at t0 + 2 h, and EquipName comes from the joined
        // equipment row.
        Assert.Equal((102.0, "e1"), (last["DataValue"], last["EquipName"]));
        Assert.Equal(7.0, data.DataLastExec("能耗", 1).Tables[0].Rows[0]["DataValue"]);
        // Without a time, DataCalc takes the newest reading up to now.
        Assert.Equal(102.0, data.DataCalc("主轴转速", 1).Tables[0].Rows[0]["DataValue"]);
        // At t0 + 90 min the newest earlier reading is the one at t0 + 1 h, 101.
        Assert.Equal(101.0, data.DataCalc("主轴转速", 1, t0.AddMinutes(90)).Tables[0].Rows[0]["DataValue"]);
        // An unknown type name gives an empty table.
        Assert.Equal(0, data.DataLastExec("温度", 1).Tables[0].Rows.Count);
    }

    [Fact]
    public void ReadingsInPeriod()
    {
        AddReadings();
        // From t0 + 30 min to t0 + 2 h, both ends included: the readings at t0 + 1 h and t0 + 2 h.
        var rows = data.EquipDataTimeExec("主轴转速", 1, t0.AddMinutes(30), t0.AddHours(2)).Tables[0].Rows;
        Assert.Equal(new object[] { 101.0, 102.0 }, rows.Cast<DataRow>().Select(r => r["DataValue"]));
    }
}
