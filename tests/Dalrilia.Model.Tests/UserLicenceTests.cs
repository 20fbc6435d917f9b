/*
 * Checks the seeded users and groups, logging in and out, the licence and update checks, and the
 * seeded languages. These tests run against the shared database. Logging in is done by setting
 * UserMaintenance.CurrentUser, which also sets the user's IsInUse flag, so every test must leave
 * no one logged in and no flag set. Otherwise a later test in the collection would find Admin
 * already in use.
 */
using System;
using System.Linq;
using Dalrilia.Common;
using Dalrilia.Update;
using Xunit;

namespace Dalrilia.Model.Tests
{
  [Collection("Database")]
  public class UserLicenceTests
  {
    [Fact]
    public void UsersBelongToTheSeededGroupAndLogInAndOut()
    {
      // The first seeded group is the one the Admin user belongs to.
      UserGroup admins = ForecastTreeRoot.UserGroupCollection[0];
      User admin = ForecastTreeRoot.UserCollection.Single(u => u.Name == "Admin");
      Assert.Equal(UserType.Admin, admin.UserType);
      Assert.Equal(admins.NodeId, admin.Membership[0].UserGroup.NodeId);

      // This assignment is the login: it sets both HasLoggedIn and the user's IsInUse flag.
      UserMaintenance.CurrentUser = admin;
      Assert.True(UserMaintenance.HasLoggedIn && admin.IsInUse);
      var forecast = new StandardForecast((ForecastEntity)null);
      // A new forecast takes the Guid of the logged-in user as its owner.
      Assert.Equal(admin.Guid, forecast.Owner);
      UserMaintenance.UserLogOut();
      Assert.False(UserMaintenance.HasLoggedIn || admin.IsInUse);

      Database.DropCaches();
      // The reloaded user shows that logging out also cleared the stored in-use flag.
      User reread = ForecastTreeRoot.UserCollection.Single(u => u.Name == "Admin");
      Assert.False(reread.IsInUse);
      Assert.True(UserMaintenance.UserExists(admin.Guid));

      // The copy read before the reload stands for another process logging Admin in: it marks the
      // row in use, and this process refuses the user.
      admin.IsInUse = true;
      // The refusal also leaves no one logged in, as the next assertion checks.
      Assert.Throws<Dalrilia.DataAccessLayer.UserAlreadyInUseException>(() => UserMaintenance.CurrentUser = reread);
      Assert.False(UserMaintenance.HasLoggedIn);
      // The flag is cleared again so that later tests can still log Admin in.
      admin.IsInUse = false;
    }

    [Fact]
    public void TheLicenceCheckRefusesEverything()
    {
      // A nonzero result is a failed check, and the assertions after it show that every licensed
      // feature is refused.
      Assert.NotEqual(0, SoftwareMaintenance.CheckLicense());
      Assert.False(SoftwareMaintenance.CanNewForecast(NodeType.FORECAST));
      Assert.False(SoftwareMaintenance.CanNewForecast(NodeType.DBCONSOLIDATION));
      Assert.False(SoftwareMaintenance.CanAddUser());
      Assert.Empty(SoftwareMaintenance.AddOns);
      Assert.Empty(SoftwareMaintenance.SoftwareIntegrationTypes);
      Assert.False(SoftwareMaintenance.hasUserAdminAddOn || SoftwareMaintenance.IsNetworkLicense);
    }

    [Fact]
    public void TheUpdateCheckFindsNoUpdateAndPlansTheNextOne()
    {
      UserMaintenance.UserLogOut();
      // With no one logged in, the update check returns 0 instead of an update status.
      Assert.Equal(0, SoftwareMaintenance.CheckForUpdate(true, false));

      UserMaintenance.CurrentUser = ForecastTreeRoot.UserCollection.Single(u => u.Name == "User1");
      try
      {
        Assert.Equal((int)UpdateDalriliaStatus.UP_TO_DATE, SoftwareMaintenance.CheckForUpdate(true, false));
        // The check stores the tick count of the next automatic check, which must lie in the
        // future.
        Assert.True(long.Parse(F5_Registry.Read("NextAutoUpdate").ToString()) > DateTime.Now.Ticks);
        Assert.Equal(0, SoftwareMaintenance.CheckForUpdate(false, false));
      }
      finally
      {
        // The logout runs even when an assertion fails, so User1 is never left logged in.
        UserMaintenance.UserLogOut();
      }
    }

    [Fact]
    public void LanguagesAreSeededAndLabelsAreReadable()
    {
      Assert.Equal(new[] { "en-GB", "en-US", "zh-Hant", "zh-Hans" }, ForecastTreeRoot.LanguageCollection.Select(l => l.WindowsName));
      var forecast = new StandardForecast((ForecastEntity)null);
      // A new forecast uses the en-GB language as its default.
      Assert.Equal("en-GB", forecast.Local);
      Assert.Equal("en-GB", forecast.Settings.Language.WindowsName);
      Assert.Equal("Profit And Loss Record", forecast.Records.First(n => n.Entity is ProfitAndLossRecord).ForecastEntity.EnglishLabel);
    }
  }
}
