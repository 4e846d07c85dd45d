using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   public class RecordTests : IClassFixture<FreshDatabase>
   {
      private readonly IGxContext context = new GxContext();

      private static string Messages(GxSilentTrnSdt record)
      {
         string text = "";
         foreach (SdtMessages_Message m in record.GetMessages()) text += m.gxTpr_Id + ":" + m.gxTpr_Description + "|";
         return text;
      }

      [Fact]
      public void UserSavedLoadsBackSignsInAndDeletes()
      {
         SdtUser user = new SdtUser(context);
         string guid = new gamgenerateguid(context).executeUdp();
         user.gxTpr_Userguid = guid;
         user.gxTpr_Username = "Ann";
         user.gxTpr_Usernamespace = "gamadmin";
         user.gxTpr_Userauttypename = "local";
         user.gxTpr_Useremail = "ann@example.com";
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
         context.CommitDataStores("RecordTests");

         SdtUser loaded = new SdtUser(context);
         loaded.Load(guid);
         Assert.True(loaded.Success(), Messages(loaded));
         Assert.Equal("ann", loaded.gxTpr_Username.Trim());
         Assert.Equal("gamadmin\\local\\ann", loaded.gxTpr_Userlogin.Trim());
         Assert.Equal(1, loaded.gxTpr_Attribute.Count);
         SdtUser_Attribute read = (SdtUser_Attribute)loaded.gxTpr_Attribute.Item(1);
         Assert.Equal("blue", read.gxTpr_Userattval.Trim());
         Assert.Equal("green", ((SdtUser_Attribute_MultiValue)read.gxTpr_Multivalue.Item(1)).gxTpr_Userattmvval.Trim());

         SdtUserRepository membership = new SdtUserRepository(context);
         membership.gxTpr_Userguid = guid;
         membership.gxTpr_Repid = 1;
         membership.gxTpr_Userrepsecpolid = 1;
         membership.Save();
         Assert.True(membership.Success(), Messages(membership));
         context.CommitDataStores("RecordTests");
         StringWriter output = new StringWriter();
         TextWriter console = Console.Out;
         Console.SetOut(output);
         try { new lanvibex().execute("ann", "secret1"); } finally { Console.SetOut(console); }
         Assert.Equal(">>> Success", output.ToString().Trim());

         membership.Load(guid, 1);
         Assert.Equal(1, membership.gxTpr_Userrepsecpolid);
         membership.Delete();
         Assert.True(membership.Success(), Messages(membership));
         loaded.Load(guid);
         ((SdtUser_Attribute)loaded.gxTpr_Attribute.Item(1)).gxTpr_Mode = "DLT";
         loaded.Save();
         Assert.True(loaded.Success(), Messages(loaded));
         Assert.Equal(0, loaded.gxTpr_Attribute.Count);
         loaded.Delete();
         Assert.True(loaded.Success(), Messages(loaded));
         context.CommitDataStores("RecordTests");
         loaded.Load(guid);
         Assert.False(loaded.Success());
      }
   

      [Fact]
      public void RoleMembershipSavedLoadsBackAndDeletes()
      {
         SdtRole role = new SdtRole(context);
         role.gxTpr_Repid = 1;
         role.gxTpr_Rolename = "Editors";
         role.Save();
         Assert.True(role.Success(), Messages(role));
         SdtUserMemRole member = new SdtUserMemRole(context);
         member.gxTpr_Userguid = "3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b";
         member.gxTpr_Repid = 1;
         member.gxTpr_Usermemroleroleid = role.gxTpr_Roleid;
         member.Save();
         Assert.True(member.Success(), Messages(member));
         context.CommitDataStores("RecordTests");

         SdtUserMemRole loaded = new SdtUserMemRole(context);
         loaded.Load("3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b", 1, role.gxTpr_Roleid);
         Assert.True(loaded.Success(), Messages(loaded));
         Assert.Equal("Editors", loaded.gxTpr_Usermemrolerolename.Trim());
         loaded.Delete();
         Assert.True(loaded.Success(), Messages(loaded));
         context.CommitDataStores("RecordTests");
         loaded.Load("3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b", 1, role.gxTpr_Roleid);
         Assert.False(loaded.Success());
      }
   

      [Fact]
      public void AuthenticationTypeSavedLoadsBackAndDeletes()
      {
         SdtAuthenticationType type = new SdtAuthenticationType(context);
         type.gxTpr_Repid = 1;
         type.gxTpr_Auttypename = "google";
         type.gxTpr_Auttypetype = "Google";
         type.gxTpr_Auttypefunc = "OnlyAuthentication";
         type.gxTpr_Auttypeisena = true;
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
         Assert.True(loaded.Success(), Messages(loaded));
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
      public void ConnectionConfigSavedLoadsBackAndDeletes()
      {
         SdtSysConnectionConfig config = new SdtSysConnectionConfig(context);
         config.gxTpr_Sysconncfgkey = "key1";
         config.gxTpr_Sysconncfgrep = "92b783a2-2a50-4261-8ba7-684fb780967d";
         config.gxTpr_Sysconncfgname = "main";
         config.gxTpr_Sysconncfguser = "svc";
         config.gxTpr_Sysconncfgjson = "{\"a\":1}";
         config.Save();
         Assert.True(config.Success(), Messages(config));
         context.CommitDataStores("RecordTests");

         SdtSysConnectionConfig loaded = new SdtSysConnectionConfig(context);
         loaded.Load("key1", "92b783a2-2a50-4261-8ba7-684fb780967d", "main");
         Assert.True(loaded.Success(), Messages(loaded));
         Assert.Equal("svc", loaded.gxTpr_Sysconncfguser.Trim());
         Assert.Equal("{\"a\":1}", loaded.gxTpr_Sysconncfgjson);
         loaded.Delete();
         Assert.True(loaded.Success(), Messages(loaded));
         context.CommitDataStores("RecordTests");
         loaded.Load("key1", "92b783a2-2a50-4261-8ba7-684fb780967d", "main");
         Assert.False(loaded.Success());
      }
   }
}
