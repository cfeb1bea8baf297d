/*
 * Tests SharedInformation. It checks the data root and user setting paths with and without
 * PathUserSetting, the flags set by DbType, and that the typed members are the same objects the
 * base class exposes.
 */
using System;
using hanyo_upd_tool_2017.DataAccess;
using hanyo_upd_tool_2017.Errors;
using hanyo_upd_tool_2017.MyApplication;
using Norroto.SCat.Core.MyApplication;
using Xunit;

namespace hanyo_upd_tool_2017.Tests
{
public class SharedInformationTests
{
    [Fact]
    public void AppDataRootFollowsPathUserSetting()
    {
        var info = new SharedInformation();
        string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        // By default the root lies under the local application data folder, and the setting path
        // adds UserSetting to it.
        Assert.Equal(local + @"\YamatoSystem\SmartCat2", info.GetAppDataRoot());
        Assert.Equal(local + @"\YamatoSystem\SmartCat2\UserSetting", info.GetUserSettingPath());

        info.PathUserSetting = @"/data\setting\\";
        // Trailing backslashes are trimmed and everything else is kept, so "/data\setting\\"
        // becomes "/data\setting".
        Assert.Equal(@"/data\setting", info.GetAppDataRoot());
        Assert.Equal(@"/data\setting\UserSetting", info.GetUserSettingPath());
    }

    [Theory]
    [InlineData("1", true, false)]
    [InlineData("2", false, true)]
    [InlineData("", false, false)]
    public void DbTypeSelectsDatabase(string dbType, bool postgres, bool oracle)
    {
        var info = new SharedInformation{DbType = dbType};
        Assert.Equal(postgres, info.IsPostgres);
        Assert.Equal(oracle, info.IsOracle);
    }

    [Fact]
    public void TypedMembersReachTheBase()
    {
        var info = new SharedInformation{MyPostgres = new MyPostgresManager(), MyExHandler = new ExceptionHandlerEx()};
        SharedInformationBase shared = info;
        // Setting MyPostgres also sets the base MyDatabase to that same instance.
        Assert.Same(info.MyPostgres, shared.MyDatabase);
        Assert.Same(info.MyExHandler, shared.MyExHandler);
    }
}

}
