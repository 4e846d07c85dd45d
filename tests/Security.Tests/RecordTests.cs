using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   // The business-component records (users, membership, roles, authentication types, connection
   // configs) and the procedures that save them, on the shipped database.
   public class RecordTests : IClassFixture<FreshDatabase>
   {
      private const string AdminRepository = "92b783a2-2a50-4261-8ba7-684fb780967d";
      private const string AdminGuid = "3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b";
      private readonly IGxContext context = new GxContext();

      internal static string Messages(GxSilentTrnSdt record)
      {
         string text = "";
         foreach (SdtMessages_Message message in record.GetMessages())
            text += message.gxTpr_Id + ":" + message.gxTpr_Description + "|";
         return text;
      }

      private SdtUser NewUser(string guid)
      {
         SdtUser user = new SdtUser(context);
         user.gxTpr_Userguid = guid;
         user.gxTpr_Username = "bob";
         user.gxTpr_Usernamespace = "gamadmin";
         user.gxTpr_Userauttypename = "local";
         return user;
      }

      [Fact]
      public void UserSavedLoadsBackSignsInAndDeletes()
      {
         string guid = new gamgenerateguid(context).executeUdp();
         SdtUser user = NewUser(guid);
         user.gxTpr_Username = "Ann";
         user.gxTpr_Userisact = true;
         user.gxTpr_Userpwdencryption = "sh5";
         user.gxTpr_Userpwd = new gamhash(context).executeUdp("sh5", guid.Trim() + "secret1");
         SdtUser_Attribute attribute = new SdtUser_Attribute(context);
         attribute.gxTpr_Userattid = "color";
         attribute.gxTpr_Userattval = "blue";
         attribute.gxTpr_Userattismv = true;
         SdtUser_Attribute_MultiValue value = new SdtUser_Attribute_MultiValue(context);
         value.gxTpr_Userattmvid = "1";
         value.gxTpr_Userattmvval = "green";
         attribute.gxTpr_Multivalue.Add(value, 0);
         user.gxTpr_Attribute.Add(attribute, 0);
         user.Save();
         Assert.True(user.Success(), Messages(user));
         SdtUserRepository membership = new SdtUserRepository(context);
         membership.gxTpr_Userguid = guid;
         membership.gxTpr_Repid = 1;
         membership.gxTpr_Userrepsecpolid = 1;
         membership.Save();
         Assert.True(membership.Success(), Messages(membership));
         context.CommitDataStores("RecordTests");

         SdtUser loaded = new SdtUser(context);
         loaded.Load(guid);
         Assert.Equal("gamadmin\\local\\ann", loaded.gxTpr_Userlogin.Trim());
         SdtUser_Attribute read = (SdtUser_Attribute)loaded.gxTpr_Attribute.Item(1);
         Assert.Equal("blue", read.gxTpr_Userattval.Trim());
         Assert.Equal("green", ((SdtUser_Attribute_MultiValue)read.gxTpr_Multivalue.Item(1)).gxTpr_Userattmvval.Trim());
         Assert.Equal(">>> Success", StartTests.Run("ann", "secret1"));

         // The user's attribute and membership rows refer to it, so they go first.
         membership.Load(guid, 1);
         membership.Delete();
         Assert.True(membership.Success(), Messages(membership));
         loaded.Load(guid);
         ((SdtUser_Attribute)loaded.gxTpr_Attribute.Item(1)).gxTpr_Mode = "DLT";
         loaded.Save();
         Assert.True(loaded.Success(), Messages(loaded));
         loaded.Delete();
         Assert.True(loaded.Success(), Messages(loaded));
         context.CommitDataStores("RecordTests");
         loaded.Load(guid);
         Assert.False(loaded.Success());
      }

      [Fact]
      public void UserSavedBlockedRecordsWhenItWasBlocked()
      {
         string guid = new gamgenerateguid(context).executeUdp();
         SdtUser user = NewUser(guid);
         user.gxTpr_Username = "Blocked";
         user.gxTpr_Userisblk = true;
         user.Save();
         Assert.True(user.Success(), Messages(user));
         context.CommitDataStores("RecordTests");

         SdtUser loaded = new SdtUser(context);
         loaded.Load(guid);
         Assert.True(loaded.gxTpr_Userisblk);
         Assert.InRange(loaded.gxTpr_Userblklastdate, System.DateTime.Now.AddMinutes(-1), System.DateTime.Now.AddMinutes(1));
         loaded.Delete();
         Assert.True(loaded.Success(), Messages(loaded));
         context.CommitDataStores("RecordTests");
      }

      [Fact]
      public void ExternalSignInCreatesUserWithMembership()
      {
         SdtCacheRepository repository = HostConnection.Repository(context);
         SdtUserSDT user = new SdtUserSDT(context);
         user.gxTpr_Name = "Eve";
         user.gxTpr_Email = "eve@example.com";
         user.gxTpr_Authenticationtypename = "local";
         SdtUserAttributeSDT attribute = new SdtUserAttributeSDT(context);
         attribute.gxTpr_Id = "team";
         attribute.gxTpr_Value = "red";
         user.gxTpr_Attributes.Add(attribute, 0);
         SdtValidRequiredDataParSDT required = new SdtValidRequiredDataParSDT(context);
         string guid = "";
         bool ok, complete;
         SdtGAMAuthenticationUserExecuteEventsSDT events;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamupdateorcreateuseringam(context).execute(repository, true, "Eve", false, false, (SdtCacheRepository_Authentication)repository.gxTpr_Authentications.Item(1), false, "local", new SdtGAMExternalAuthenticationOutputSDT(context), ref required, ref guid, ref user, out ok, out complete, out events, out errors);
         Assert.True(ok);
         Assert.Equal(0, errors.Count);
         SdtUser loaded = new SdtUser(context);
         loaded.Load(user.gxTpr_Guid);
         Assert.Equal("eve@example.com", loaded.gxTpr_Useremail.Trim());
         Assert.Equal("red", ((SdtUser_Attribute)loaded.gxTpr_Attribute.Item(1)).gxTpr_Userattval.Trim());
         SdtUserRepository membership;
         new userrepositoryloader(context).execute(user.gxTpr_Guid, 1, out membership);
         Assert.Equal(user.gxTpr_Guid, membership.gxTpr_Userguid.Trim());
         string found;
         bool exists;
         new gamexistuseremail(context).execute(repository, "local", " EVE@example.com ", out found, out exists);
         Assert.Equal(user.gxTpr_Guid, found.Trim());
      }

      [Fact]
      public void RoleAddedByExternalIdIsReadBackAndDeleted()
      {
         SdtRole role = new SdtRole(context);
         role.gxTpr_Repid = 1;
         role.gxTpr_Rolename = "Editors";
         role.gxTpr_Roleextid = "editors";
         role.Save();
         Assert.True(role.Success(), Messages(role));
         context.CommitDataStores("RecordTests");
         SdtCacheRepository repository = HostConnection.Repository(context);
         bool hasMainRole = false;
         long mainRoleId = 0;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamauthenticationadduserrole(context).execute(repository, AdminGuid, "editors", ref hasMainRole, ref mainRoleId, out errors);
         Assert.Equal(0, errors.Count);
         context.CommitDataStores("RecordTests");

         GXBaseCollection<SdtRoleSDT> roles;
         new gamusergivenidgetroles(context).execute(repository, AdminGuid, false, out roles, out errors);
         Assert.Equal("Editors", ((SdtRoleSDT)roles.Item(1)).gxTpr_Name.Trim());
         SdtUserMemRole member = new SdtUserMemRole(context);
         member.Load(AdminGuid, 1, role.gxTpr_Roleid);
         Assert.Equal("Editors", member.gxTpr_Usermemrolerolename.Trim());
         member.Delete();
         Assert.True(member.Success(), Messages(member));
         context.CommitDataStores("RecordTests");
         member.Load(AdminGuid, 1, role.gxTpr_Roleid);
         Assert.False(member.Success());
      }

      [Fact]
      public void AuthenticationTypeSavedLoadsBackAndDeletes()
      {
         SdtAuthenticationType type = new SdtAuthenticationType(context);
         type.gxTpr_Repid = 1;
         type.gxTpr_Auttypename = "google";
         type.gxTpr_Auttypetype = "Google";
         type.gxTpr_Auttypefunc = "OnlyAuthentication";
         SdtAuthenticationType_Property property = new SdtAuthenticationType_Property(context);
         property.gxTpr_Auttypepropid = "ClientId";
         property.gxTpr_Auttypeproptoken = "t";
         property.gxTpr_Auttypepropvalue = "abc";
         type.gxTpr_Prop.Add(property, 0);
         SdtAuthenticationType_Language language = new SdtAuthenticationType_Language(context);
         language.gxTpr_Auttypelngid = "es";
         language.gxTpr_Auttypenamelng = "Google ES";
         type.gxTpr_Lng.Add(language, 0);
         type.Save();
         Assert.True(type.Success(), Messages(type));
         context.CommitDataStores("RecordTests");

         SdtAuthenticationType loaded = new SdtAuthenticationType(context);
         loaded.Load(1, "google");
         Assert.Equal("Google", loaded.gxTpr_Auttypetype.Trim());
         Assert.Equal("abc", ((SdtAuthenticationType_Property)loaded.gxTpr_Prop.Item(1)).gxTpr_Auttypepropvalue.Trim());
         Assert.Equal("Google ES", ((SdtAuthenticationType_Language)loaded.gxTpr_Lng.Item(1)).gxTpr_Auttypenamelng.Trim());
         loaded.Delete();
         Assert.True(loaded.Success(), Messages(loaded));
         context.CommitDataStores("RecordTests");
         loaded.Load(1, "google");
         Assert.False(loaded.Success());
      }

      [Fact]
      public void ConnectionConfigSavedOnceLoadsBackAndDeletes()
      {
         SdtSysConnectionConfigSDT config = new SdtSysConnectionConfigSDT(context);
         config.gxTpr_Sysconncfgkey = " key1 ";
         config.gxTpr_Sysconncfgrep = AdminRepository;
         config.gxTpr_Sysconncfgname = "main";
         config.gxTpr_Sysconncfguser = "svc";
         config.gxTpr_Sysconncfgjson = "{\"Type\":\"LAN\"}";
         bool ok;
         GXBaseCollection<SdtErrorSDT> errors;
         new savesysconnectionconfig(context).execute(config, out ok, out errors);
         Assert.True(ok);
         context.CommitDataStores("RecordTests");
         config.gxTpr_Sysconncfgkey = "key1";
         new savesysconnectionconfig(context).execute(config, out ok, out errors);
         Assert.Equal(392, ((SdtErrorSDT)errors.Item(1)).gxTpr_Code);

         SdtSysConnectionConfig loaded = new SdtSysConnectionConfig(context);
         loaded.Load("key1", AdminRepository, "main");
         Assert.Equal("svc", loaded.gxTpr_Sysconncfguser.Trim());
         Assert.Equal("{\"Type\":\"LAN\"}", loaded.gxTpr_Sysconncfgjson);
         loaded.Delete();
         Assert.True(loaded.Success(), Messages(loaded));
         context.CommitDataStores("RecordTests");
         loaded.Load("key1", AdminRepository, "main");
         Assert.False(loaded.Success());
      }

      [Fact]
      public void ConnectionConfigWithLeadingBlankKeyDoesNotOverwriteTheStoredOne()
      {
         SdtSysConnectionConfigSDT config = new SdtSysConnectionConfigSDT(context);
         config.gxTpr_Sysconncfgkey = "key2";
         config.gxTpr_Sysconncfgrep = AdminRepository;
         config.gxTpr_Sysconncfgname = "main";
         config.gxTpr_Sysconncfguser = "svc";
         bool ok;
         GXBaseCollection<SdtErrorSDT> errors;
         new savesysconnectionconfig(context).execute(config, out ok, out errors);
         Assert.True(ok);
         context.CommitDataStores("RecordTests");
         config.gxTpr_Sysconncfgkey = " key2";
         config.gxTpr_Sysconncfguser = "other";
         new savesysconnectionconfig(context).execute(config, out ok, out errors);
         Assert.False(ok);
         SdtSysConnectionConfig loaded = new SdtSysConnectionConfig(context);
         loaded.Load("key2", AdminRepository, "main");
         Assert.Equal("svc", loaded.gxTpr_Sysconncfguser.Trim());
      }

      [Fact]
      public void RecordsSavedTwiceWhileSignedInAreUpdated()
      {
         bool ok;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamconnectasadministrator(context).execute("admin", "admin123", true, out ok, out errors);
         Assert.True(ok);
         SdtUser user = NewUser("");
         user.gxTpr_Username = "twice";
         user.Save();
         user.gxTpr_Userfirstname = "Tw";
         user.Save();
         Assert.True(user.Success(), Messages(user));
         SdtUserRepository membership = new SdtUserRepository(context);
         membership.gxTpr_Userguid = user.gxTpr_Userguid;
         membership.gxTpr_Repid = 1;
         membership.Save();
         membership.gxTpr_Userrepsecpolid = 1;
         membership.Save();
         Assert.True(membership.Success(), Messages(membership));
         SdtRole role = new SdtRole(context);
         role.gxTpr_Repid = 1;
         role.gxTpr_Rolename = "Twice";
         role.Save();
         role.gxTpr_Roledsc = "Twice";
         role.Save();
         Assert.True(role.Success(), Messages(role));
         SdtSecurityPolicy policy = new SdtSecurityPolicy(context);
         policy.gxTpr_Repid = 1;
         policy.gxTpr_Secpolname = "Twice";
         policy.Save();
         policy.gxTpr_Secpolsestimeout = 60;
         policy.Save();
         Assert.True(policy.Success(), Messages(policy));
         SdtUserMemRole member = new SdtUserMemRole(context);
         member.gxTpr_Userguid = user.gxTpr_Userguid;
         member.gxTpr_Repid = 1;
         member.gxTpr_Usermemroleroleid = role.gxTpr_Roleid;
         member.Save();
         member.Save();
         Assert.True(member.Success(), Messages(member));
         SdtAuthenticationType type = new SdtAuthenticationType(context);
         type.gxTpr_Repid = 1;
         type.gxTpr_Auttypename = "apple";
         type.gxTpr_Auttypetype = "AppleID";
         type.gxTpr_Auttypefunc = "OnlyAuthentication";
         type.Save();
         type.gxTpr_Auttypedsc = "Apple";
         type.Save();
         Assert.True(type.Success(), Messages(type));
         context.CommitDataStores("RecordTests");
      }

      [Fact]
      public void CheckReportsOutOfRangeWithoutWriting()
      {
         string guid = new gamgenerateguid(context).executeUdp();
         SdtUser user = NewUser(guid);
         user.gxTpr_Usergender = "X";
         user.gxTpr_Userpwdencryption = "md5";
         user.Check();
         Assert.Equal("OutOfRange:User Gender is out of range.|OutOfRange:User Pwd Encryption is out of range.|", Messages(user));
         SdtAuthenticationType type = new SdtAuthenticationType(context);
         type.gxTpr_Repid = 1;
         type.gxTpr_Auttypename = "ldap";
         type.gxTpr_Auttypetype = "LDAP";
         type.gxTpr_Auttypefunc = "AuthenticationAndRoles";
         type.Check();
         Assert.Equal("OutOfRange:Authentication Type is out of range.|", Messages(type));
         user.gxTpr_Usergender = "F";
         user.gxTpr_Userpwdencryption = "sh5";
         user.Check();
         Assert.True(user.Success(), Messages(user));
         SdtUser loaded = new SdtUser(context);
         loaded.Load(guid);
         Assert.Equal("PrimaryKeyNotFound", ((SdtMessages_Message)loaded.GetMessages().Item(1)).gxTpr_Id);
      }

      [Fact]
      public void CheckReportsMissingForeignKeys()
      {
         SdtUser user = NewUser(new gamgenerateguid(context).executeUdp());
         user.gxTpr_Countryid = "ZZ";
         user.Check();
         Assert.Equal("ForeignKeyNotFound:There is no matching Country.|", Messages(user));
         SdtUserRepository membership = new SdtUserRepository(context);
         membership.gxTpr_Userguid = "no-such-user";
         membership.gxTpr_Repid = 99;
         membership.Check();
         Assert.Equal("ForeignKeyNotFound:There is no matching User.|ForeignKeyNotFound:There is no matching Repository.|", Messages(membership));
         SdtUserMemRole member = new SdtUserMemRole(context);
         member.gxTpr_Userguid = AdminGuid;
         member.gxTpr_Repid = 1;
         member.gxTpr_Usermemroleroleid = 999;
         member.Check();
         Assert.Equal("ForeignKeyNotFound:There is no matching User member Role.|", Messages(member));
      }

      [Fact]
      public void DuplicateKeysAreRefused()
      {
         SdtUser user = NewUser(AdminGuid);
         user.Check();
         Assert.Equal("DuplicatePrimaryKey:The record already exists.|", Messages(user));
         SdtAuthenticationType type = new SdtAuthenticationType(context);
         type.gxTpr_Repid = 1;
         type.gxTpr_Auttypename = "local";
         type.gxTpr_Auttypetype = "GAMLocal";
         type.gxTpr_Auttypefunc = "AuthenticationAndRoles";
         type.Save();
         Assert.Equal("DuplicatePrimaryKey:The record already exists.|", Messages(type));
         SdtUserRepository membership = new SdtUserRepository(context);
         membership.gxTpr_Userguid = AdminGuid;
         membership.gxTpr_Repid = 1;
         membership.Save();
         Assert.Equal("DuplicatePrimaryKey:The record already exists.|", Messages(membership));
      }
   }
}
