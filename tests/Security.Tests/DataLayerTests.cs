using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   // The cursors run their SQL on the database: a dynamic SELECT, and writes a later read sees.
   public class DataLayerTests : IClassFixture<FreshDatabase>
   {
      private readonly IGxContext context = new GxContext();

      private string SaveUser(string name, bool deleted)
      {
         SdtUser user = new SdtUser(context);
         user.gxTpr_Userguid = new gamgenerateguid(context).executeUdp();
         user.gxTpr_Username = name;
         user.gxTpr_Usernamespace = "gamadmin";
         user.gxTpr_Userauttypename = "local";
         user.gxTpr_Userisact = true;
         user.gxTpr_Userisdlt = deleted;
         user.Save();
         Assert.True(user.Success());
         context.CommitDataStores("DataLayerTests");
         return user.gxTpr_Userguid;
      }

      [Fact]
      public void UserByLoginFindsTheSavedUserAndNotADeletedOne()
      {
         string guid = SaveUser("carol", false);
         SaveUser("dave", true);
         SdtUserSDT user;
         GXBaseCollection<SdtErrorSDT> errors;
         SdtCacheRepository repository = HostConnection.Connect(context);
         try
         {
            new usergetbylogin(context).execute("local", "Carol", out user, out errors);
            Assert.Empty(errors);
            Assert.Equal(guid, user.gxTpr_Guid);
            new usergetbylogin(context).execute("local", "dave", out user, out errors);
            Assert.Equal("", user.gxTpr_Guid);
         }
         finally
         {
            HostConnection.Disconnect(context, repository);
         }
      }

      [Fact]
      public void SetMainRoleWritesTheRowALaterReadSees()
      {
         SdtCacheRepository repository = HostConnection.Repository(context);
         GXBaseCollection<SdtErrorSDT> errors;
         new gamsetusermainrole(context).execute(repository, "3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b", 7, out errors);
         Assert.Empty(errors);
         SdtUserRepository membership;
         new userrepositoryloader(context).execute("3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b", 1, out membership);
         Assert.Equal(7, membership.gxTpr_Userrepmainroleid);
      }
   }
}
