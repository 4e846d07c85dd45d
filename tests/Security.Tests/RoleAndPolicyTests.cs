using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   // The role and security-policy records (role_bc, securitypolicy_bc) and the API procedures on them.
   public class RoleAndPolicyTests : IClassFixture<FreshDatabase>
   {
      private const string AdminGuid = "3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b";
      private readonly IGxContext context = new GxContext();

      [Fact]
      public void RoleSavedLoadsBackAndDeletes()
      {
         SdtRole role = new SdtRole(context);
         role.gxTpr_Repid = 1;
         role.gxTpr_Rolename = "Auditors";
         role.gxTpr_Roledsc = "Read only";
         role.gxTpr_Rolesecpolid = 1;
         SdtRole_Language language = new SdtRole_Language(context);
         language.gxTpr_Rolelngid = "es";
         language.gxTpr_Rolenamelng = "Auditores";
         role.gxTpr_Lng.Add(language, 0);
         SdtRole_Property property = new SdtRole_Property(context);
         property.gxTpr_Rolepropid = "level";
         property.gxTpr_Roleproptoken = "t";
         property.gxTpr_Rolepropvalue = "3";
         role.gxTpr_Prop.Add(property, 0);
         role.Save();
         Assert.True(role.Success(), RecordTests.Messages(role));
         Assert.NotEqual(0, role.gxTpr_Roleid);
         context.CommitDataStores("RoleAndPolicyTests");

         SdtRole loaded = new SdtRole(context);
         loaded.Load(1, role.gxTpr_Roleid);
         Assert.True(loaded.Success(), RecordTests.Messages(loaded));
         Assert.Equal("Auditors", loaded.gxTpr_Rolename.Trim());
         Assert.Equal("Read only", loaded.gxTpr_Roledsc.Trim());
         Assert.Equal(36, loaded.gxTpr_Roleguid.Trim().Length);
         Assert.Equal("Auditores", ((SdtRole_Language)loaded.gxTpr_Lng.Item(1)).gxTpr_Rolenamelng.Trim());
         Assert.Equal("3", ((SdtRole_Property)loaded.gxTpr_Prop.Item(1)).gxTpr_Rolepropvalue.Trim());
         loaded.Delete();
         Assert.True(loaded.Success(), RecordTests.Messages(loaded));
         context.CommitDataStores("RoleAndPolicyTests");
         loaded.Load(1, role.gxTpr_Roleid);
         Assert.False(loaded.Success());
      }

      [Fact]
      public void SecurityPolicySavedLoadsBackAndDeletes()
      {
         SdtSecurityPolicy policy = new SdtSecurityPolicy(context);
         policy.gxTpr_Repid = 1;
         policy.gxTpr_Secpolname = "Strict";
         policy.gxTpr_Secpolactsesperuser = 2;
         policy.gxTpr_Secpolminlenpwd = 10;
         SdtSecurityPolicy_Language language = new SdtSecurityPolicy_Language(context);
         language.gxTpr_Secpollngid = "es";
         language.gxTpr_Secpolnamelng = "Estricta";
         policy.gxTpr_Lng.Add(language, 0);
         SdtSecurityPolicy_Property property = new SdtSecurityPolicy_Property(context);
         property.gxTpr_Secpolpropid = "lock";
         property.gxTpr_Secpolproptoken = "t";
         property.gxTpr_Secpolpropvalue = "5";
         policy.gxTpr_Prop.Add(property, 0);
         policy.Save();
         Assert.True(policy.Success(), RecordTests.Messages(policy));
         // The shipped policy 1 is numbered too, so a new one gets the next number.
         Assert.True(policy.gxTpr_Secpolid > 1);
         context.CommitDataStores("RoleAndPolicyTests");

         SdtSecurityPolicy loaded = new SdtSecurityPolicy(context);
         loaded.Load(1, policy.gxTpr_Secpolid);
         Assert.True(loaded.Success(), RecordTests.Messages(loaded));
         Assert.Equal("Strict", loaded.gxTpr_Secpolname.Trim());
         Assert.Equal(2, loaded.gxTpr_Secpolactsesperuser);
         Assert.Equal(10, loaded.gxTpr_Secpolminlenpwd);
         Assert.Equal("Estricta", ((SdtSecurityPolicy_Language)loaded.gxTpr_Lng.Item(1)).gxTpr_Secpolnamelng.Trim());
         Assert.Equal("5", ((SdtSecurityPolicy_Property)loaded.gxTpr_Prop.Item(1)).gxTpr_Secpolpropvalue.Trim());
         loaded.Delete();
         Assert.True(loaded.Success(), RecordTests.Messages(loaded));
         context.CommitDataStores("RoleAndPolicyTests");
         loaded.Load(1, policy.gxTpr_Secpolid);
         Assert.False(loaded.Success());
      }

      [Fact]
      public void RoleCheckReportsUnknownPolicyTakenGuidAndMissingName()
      {
         SdtRole first = new SdtRole(context);
         first.gxTpr_Repid = 1;
         first.gxTpr_Rolename = "Owners";
         first.Save();
         Assert.True(first.Success(), RecordTests.Messages(first));
         // Check rolls the data stores back, so the first role is committed before.
         context.CommitDataStores("RoleAndPolicyTests");
         SdtRole role = new SdtRole(context);
         role.gxTpr_Repid = 1;
         role.gxTpr_Roleguid = first.gxTpr_Roleguid;
         role.gxTpr_Rolesecpolid = 99;
         role.Check();
         Assert.Equal("ForeignKeyNotFound:There is no matching Role Security Policy.|" +
            ":A record with the same Repository, GUID already exists.|:The role name is required.|", RecordTests.Messages(role));
      }

      [Fact]
      public void RoleHeldByAUserIsNotDeleted()
      {
         SdtRole role = new SdtRole(context);
         role.gxTpr_Repid = 1;
         role.gxTpr_Rolename = "Keepers";
         role.Save();
         SdtUserMemRole member = new SdtUserMemRole(context);
         member.gxTpr_Userguid = AdminGuid;
         member.gxTpr_Repid = 1;
         member.gxTpr_Usermemroleroleid = role.gxTpr_Roleid;
         member.Save();
         Assert.True(member.Success(), RecordTests.Messages(member));
         context.CommitDataStores("RoleAndPolicyTests");

         SdtRole loaded = new SdtRole(context);
         loaded.Load(1, role.gxTpr_Roleid);
         loaded.Delete();
         Assert.Equal("CannotDeleteReferencedRecord:The record cannot be deleted: User member role refers to it.|", RecordTests.Messages(loaded));
         loaded.Load(1, role.gxTpr_Roleid);
         Assert.True(loaded.Success(), RecordTests.Messages(loaded));
      }

      [Fact]
      public void SecurityPolicyCheckReportsUnknownRepositorySessionsOutOfRangeAndMissingName()
      {
         SdtSecurityPolicy policy = new SdtSecurityPolicy(context);
         policy.gxTpr_Repid = 77;
         policy.gxTpr_Secpolactsesperuser = 4;
         policy.Check();
         Assert.Equal("ForeignKeyNotFound:There is no matching Repository.|" +
            "OutOfRange:Allow multiple concurrent session (only web) is out of range.|:The security policy name is required.|", RecordTests.Messages(policy));
      }

      [Fact]
      public void ShippedPolicySavesUnchanged()
      {
         SdtSecurityPolicy policy = new SdtSecurityPolicy(context);
         policy.Load(1, 1);
         policy.Save();
         Assert.True(policy.Success(), RecordTests.Messages(policy));
         context.CommitDataStores("RoleAndPolicyTests");
      }

      [Fact]
      public void PolicyOfTheRepositoryAndItsUsersIsNotDeleted()
      {
         SdtSecurityPolicy policy = new SdtSecurityPolicy(context);
         policy.Load(1, 1);
         policy.Delete();
         Assert.Equal("CannotDeleteReferencedRecord:The record cannot be deleted: Repository refers to it.|" +
            "CannotDeleteReferencedRecord:The record cannot be deleted: User Repository refers to it.|", RecordTests.Messages(policy));
         policy.Load(1, 1);
         Assert.True(policy.Success(), RecordTests.Messages(policy));
      }

      [Fact]
      public void SecurityPolicyApiNeedsAConnectionThenInsertsAndDisplays()
      {
         SdtSecurityPolicySDT policy = new SdtSecurityPolicySDT(context);
         policy.gxTpr_Name = "Api";
         policy.gxTpr_Allowmultipleconcurrentwebsessions = 1;
         policy.gxTpr_Minimumlengthpassword = 6;
         GXBaseCollection<SdtErrorSDT> errors;
         new securitypolicyapi(context).execute("Insert", policy, out errors);
         Assert.Equal(30, ((SdtErrorSDT)errors.Item(1)).gxTpr_Code);

         SdtCacheRepository repository = HostConnection.Connect(context);
         try
         {
            new securitypolicyapi(context).execute("Insert", policy, out errors);
            Assert.Equal(0, errors.Count);
            context.CommitDataStores("RoleAndPolicyTests");
            SdtSecurityPolicySDT shown = new SdtSecurityPolicySDT(context);
            shown.gxTpr_Id = policy.gxTpr_Id;
            new securitypolicyapi(context).execute("Display", shown, out errors);
            Assert.Equal(0, errors.Count);
            Assert.Equal("Api", shown.gxTpr_Name.Trim());
            Assert.Equal(6, shown.gxTpr_Minimumlengthpassword);
            Assert.Equal(policy.gxTpr_Guid, shown.gxTpr_Guid.Trim());
         }
         finally
         {
            HostConnection.Disconnect(context, repository);
         }
      }

      [Fact]
      public void UserApiHoldsToThePasswordPolicyThenInsertsAUserWhoSignsIn()
      {
         SdtSecurityPolicy policy = new SdtSecurityPolicy(context);
         policy.gxTpr_Repid = 1;
         policy.gxTpr_Secpolname = "Six";
         policy.gxTpr_Secpolminlenpwd = 6;
         policy.Save();
         SdtRole role = new SdtRole(context);
         role.gxTpr_Repid = 1;
         role.gxTpr_Rolename = "Clerks";
         role.Save();
         Assert.True(role.Success(), RecordTests.Messages(role));
         context.CommitDataStores("RoleAndPolicyTests");

         SdtCacheRepository repository = HostConnection.Connect(context);
         try
         {
            SdtUserSDT user = new SdtUserSDT(context);
            user.gxTpr_Name = "Carol";
            user.gxTpr_Email = "carol@example.com";
            user.gxTpr_Password = "abc";
            user.gxTpr_Securitypolicyid = policy.gxTpr_Secpolid;
            user.gxTpr_Defaultroleid = role.gxTpr_Roleid;
            GXBaseCollection<SdtErrorSDT> errors;
            new userapi(context).execute("Insert", user, out errors);
            Assert.Equal(141, ((SdtErrorSDT)errors.Item(1)).gxTpr_Code);
            user.gxTpr_Password = "secret12";
            new userapi(context).execute("Insert", user, out errors);
            Assert.Equal(0, errors.Count);
            context.CommitDataStores("RoleAndPolicyTests");

            SdtUserSDT shown = new SdtUserSDT(context);
            shown.gxTpr_Guid = user.gxTpr_Guid;
            new userapi(context).execute("Display", shown, out errors);
            Assert.Equal(0, errors.Count);
            Assert.Equal("gamadmin\\local\\carol", shown.gxTpr_Login.Trim());
            Assert.Equal(policy.gxTpr_Secpolid, shown.gxTpr_Securitypolicyid);
            Assert.Equal(role.gxTpr_Roleid, shown.gxTpr_Defaultroleid);
            SdtUserMemRole member = new SdtUserMemRole(context);
            member.Load(user.gxTpr_Guid, 1, role.gxTpr_Roleid);
            Assert.True(member.Success(), RecordTests.Messages(member));

            Assert.Equal(">>> Success", StartTests.Run("carol", "secret12"));
         }
         finally
         {
            HostConnection.Disconnect(context, repository);
         }
      }

      [Fact]
      public void UserApiUpdateToANewDefaultRoleAddsItsMembership()
      {
         SdtRole role = new SdtRole(context);
         role.gxTpr_Repid = 1;
         role.gxTpr_Rolename = "Tellers";
         role.Save();
         Assert.True(role.Success(), RecordTests.Messages(role));
         context.CommitDataStores("RoleAndPolicyTests");

         SdtCacheRepository repository = HostConnection.Connect(context);
         try
         {
            SdtUserSDT user = new SdtUserSDT(context);
            user.gxTpr_Name = "Dave";
            user.gxTpr_Email = "dave@example.com";
            user.gxTpr_Password = "secret12";
            GXBaseCollection<SdtErrorSDT> errors;
            new userapi(context).execute("Insert", user, out errors);
            Assert.Equal(0, errors.Count);
            context.CommitDataStores("RoleAndPolicyTests");

            user.gxTpr_Defaultroleid = role.gxTpr_Roleid;
            new userapi(context).execute("Update", user, out errors);
            Assert.Equal(0, errors.Count);
            context.CommitDataStores("RoleAndPolicyTests");
            SdtUserMemRole member = new SdtUserMemRole(context);
            member.Load(user.gxTpr_Guid, 1, role.gxTpr_Roleid);
            Assert.True(member.Success(), RecordTests.Messages(member));
         }
         finally
         {
            HostConnection.Disconnect(context, repository);
         }
      }
   }
}
