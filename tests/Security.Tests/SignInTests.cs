using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Mono.Data.Sqlite;
using Xunit;

namespace Security.Tests
{
   // Sign-in, sessions, tokens and one-time passwords, called as the host application calls them.
   public class SignInTests : IClassFixture<FreshDatabase>
   {
      const string RepositoryGuid = "92b783a2-2a50-4261-8ba7-684fb780967d";
      const string AdminGuid = "3e6f1a2b-7c4d-4e5f-8a9b-0c1d2e3f4a5b";
      readonly IGxContext context = new GxContext();
      SdtSecurityPolicySDT policy;   // of the last sign-in

      GXBaseCollection<SdtErrorSDT> SignIn(SdtCacheRepository repository, SdtGAMAuthenticationLoginParSDT par, out SdtUserSDT user, out SdtGAMExternalAuthenticationOutputSDT output)
      {
         SdtCacheRepository_Authentication type, type2fa;
         string url;
         SdtGAMAuthenticationUserExecuteEventsSDT events;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamauthenticationlogin(context).execute(repository, "", ref par, out type, out type2fa, out user, out policy, out url, out output, out events, out errors);
         return errors;
      }

      GXBaseCollection<SdtErrorSDT> SignInLocal(SdtCacheRepository repository, string name, string password, out SdtUserSDT user)
      {
         SdtGAMAuthenticationLoginParSDT par = new SdtGAMAuthenticationLoginParSDT(context);
         par.gxTpr_Userauthtypename = "local";
         par.gxTpr_Username = name;
         par.gxTpr_Userpassword = password;
         par.gxTpr_Sessiontype = 1;
         SdtGAMExternalAuthenticationOutputSDT output;
         return SignIn(repository, par, out user, out output);
      }

      // The web session of the signed-in user, saved to the database (gamsessionapi LOGIN).
      SdtSessionSDT StartSession(SdtCacheRepository repository, SdtUserSDT user)
      {
         SdtAPISessionParSDT par = new SdtAPISessionParSDT(context);
         par.gxTpr_Mode = "LOGIN";
         par.gxTpr_Type = 1;
         par.gxTpr_User = user;
         SdtSessionSDT session = new SdtSessionSDT(context);
         GXBaseCollection<SdtErrorSDT> errors;
         new gamsessionapi(context).execute(repository, par, ref session, out errors);
         Assert.Equal(0, errors.Count);
         return session;
      }

      // Reads a session by its token as another request would: a new context with no web session.
      static GXBaseCollection<SdtErrorSDT> ReadByToken(string token, out SdtSessionSDT session)
      {
         GxContext request = new GxContext();
         SdtCacheRepository repository = HostConnection.Repository(request);
         GXBaseCollection<SdtErrorSDT> errors;
         SdtAPISessionParSDT par = new SdtAPISessionParSDT(request);
         par.gxTpr_Mode = "CHKGIVTOKEN";
         par.gxTpr_Accesstoken = token;
         new gamsessionapiread(request).execute(repository, par, out session, out errors);
         return errors;
      }

      // Rows no class of the program writes (API keys, event subscriptions), as an administrator
      // would add them.
      void Insert(string sql, params object[] values)
      {
         context.CommitDataStores("SignInTests");
         using (SqliteConnection connection = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("SECURITY_DB") + ";DefaultTimeout=10"))
         {
            connection.Open();
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
               foreach (object value in values)
                  command.Parameters.Add(new SqliteParameter { Value = value });
               command.ExecuteNonQuery();
            }
         }
      }

      // An active subscription of a handler of this assembly to a repository event. Subscriptions
      // are cached per event, so the cache is dropped for the new row to be read.
      void Subscribe(string id, string eventName, Type handler, string method)
      {
         Insert("INSERT INTO EventSuscription (RepId, EveSusId, EveSusStatus, EveSusEntity, EveSusFileName, EveSusClassName, EveSusMethodName, EveSusDsc) " +
            "VALUES (1, ?, 's', ?, 'Security.Tests', ?, ?, ?)", id, eventName, handler.FullName, method, id + " by test");
         new gamclearcacheinternal(context).execute(HostConnection.Repository(context));
      }

      internal static long Code(GXBaseCollection<SdtErrorSDT> errors)
      {
         return errors.Count == 0 ? 0 : ((SdtErrorSDT)errors.Item(1)).gxTpr_Code;
      }

      [Fact]
      public void LocalUserSignsInWithTheRepositorysSecurityPolicy()
      {
         SdtUserSDT user;
         Assert.Equal(0, SignInLocal(HostConnection.Repository(context), "Admin", "admin123", out user).Count);
         Assert.Equal(AdminGuid, user.gxTpr_Guid);
         Assert.Equal("gamadmin\\local\\admin", user.gxTpr_Login);
         Assert.Equal(1, policy.gxTpr_Id);
         Assert.Equal(1800, policy.gxTpr_Websessiontimeout);
      }

      [Fact]
      public void FailedSignInIsReportedToItsSubscriptionWithTheTypeAndUser()
      {
         SdtCacheRepository repository = HostConnection.Connect(context);
         try
         {
            Subscribe("loginfailed", "repository-loginfailed", typeof(FailedSignIn), "Keep");
            SdtUserSDT user;
            Assert.Equal(11, Code(SignInLocal(repository, "admin", "wrong", out user)));
            SdtSessionSDT session = new SdtSessionSDT(context);
            session.FromJSonString(FailedSignIn.Input, null);
            Assert.Equal("local", session.gxTpr_Authenticationtypename);
            Assert.Equal(AdminGuid, session.gxTpr_User.gxTpr_Guid);
         }
         finally
         {
            HostConnection.Disconnect(context, repository);
         }
      }

      [Fact]
      public void SessionIsReadBackByItsTokenAndEnded()
      {
         SdtCacheRepository repository = HostConnection.Repository(context);
         SdtUserSDT user;
         SignInLocal(repository, "admin", "admin123", out user);
         string token = StartSession(repository, user).gxTpr_Token;
         Assert.StartsWith(RepositoryGuid + "!", token);

         SdtSessionSDT session;
         Assert.Equal(0, ReadByToken(token, out session).Count);
         Assert.Equal("admin", session.gxTpr_User.gxTpr_Name);
         Assert.Equal("A", session.gxTpr_Status);

         SdtAPISessionParSDT finish = new SdtAPISessionParSDT(context);
         finish.gxTpr_Mode = "FINISH";
         GXBaseCollection<SdtErrorSDT> errors;
         new gamsessionapi(context).execute(repository, finish, ref session, out errors);
         Assert.Equal(0, errors.Count);
         Assert.Equal(21, Code(ReadByToken(token, out session)));
      }

      // An OAuth session (type 3) of the administrator for the host's application 7, under a
      // policy that allows one renewal and gives tokens the given lifetime in minutes.
      SdtSessionSDT OAuthSession(int tokenExpire, out SdtCacheRepository repository)
      {
         SdtSecurityPolicy record = new SdtSecurityPolicy(context);
         record.Load(1, 1);
         record.gxTpr_Secpoloauthtokenexpire = tokenExpire;
         record.gxTpr_Secpoloauthtokenmaxrenew = 1;
         record.Save();
         repository = HostConnection.Repository(context);
         repository.gxTpr_Allowoauthaccess = true;
         SdtUserSDT user;
         SignInLocal(repository, "admin", "admin123", out user);
         SdtAPISessionParSDT par = new SdtAPISessionParSDT(context);
         par.gxTpr_Mode = "LOGIN";
         par.gxTpr_Type = 3;
         par.gxTpr_Applicationid = 7;
         par.gxTpr_Loginoauthonestep = true;
         par.gxTpr_User = user;
         SdtSessionSDT session = new SdtSessionSDT(context);
         GXBaseCollection<SdtErrorSDT> errors;
         new gamsessionapi(context).execute(repository, par, ref session, out errors);
         Assert.Equal(0, errors.Count);
         return session;
      }

      // Renews the session with its refresh token (gamsessionapi REFRESHTOK).
      GXBaseCollection<SdtErrorSDT> Refresh(SdtCacheRepository repository, ref SdtSessionSDT session)
      {
         SdtAPISessionParSDT par = new SdtAPISessionParSDT(context);
         par.gxTpr_Mode = "REFRESHTOK";
         par.gxTpr_Type = 3;
         par.gxTpr_Applicationid = 7;
         par.gxTpr_Refreshtoken = session.gxTpr_Refreshtoken;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamsessionapi(context).execute(repository, par, ref session, out errors);
         return errors;
      }

      [Fact]
      public void RenewedTokenSessionIsNotEnded()
      {
         SdtCacheRepository repository;
         SdtSessionSDT session = OAuthSession(60, out repository);
         Assert.Equal(0, Refresh(repository, ref session).Count);
         Assert.False(session.gxTpr_Isended);
      }

      [Fact]
      public void RefusedTokenRenewalRevokesTheOldSession()
      {
         // No token lifetime: the token has no expiry, so its renewal is refused.
         SdtCacheRepository repository;
         SdtSessionSDT session = OAuthSession(0, out repository);
         string token = session.gxTpr_Token;
         Assert.Equal(103, Code(Refresh(repository, ref session)));
         Assert.Equal(102, Code(ReadByToken(token, out session)));
      }

      // A host's web request from the given address (context.GetRemoteAddress).
      class Request : SimpleWorkerRequest
      {
         readonly string address;
         public Request(string address) : base("", "", TextWriter.Null) { this.address = address; }
         public override string GetRemoteAddress() { return address; }
         public override string GetAppPath() { return "/"; }
      }

      [Fact]
      public void UnderPolicyTwoASignInFromAnotherAddressEndsTheUsersEarlierSession()
      {
         SdtSecurityPolicy record = new SdtSecurityPolicy(context);
         record.Load(1, 1);
         record.gxTpr_Secpolactsesperuser = 2;
         record.Save();
         SdtCacheRepository repository = HostConnection.Repository(context);
         SdtUserSDT user;
         SignInLocal(repository, "admin", "admin123", out user);
         SdtSessionSDT session;
         try
         {
            HttpContext.Current = new HttpContext(new Request("127.0.0.2"));
            string first = StartSession(repository, user).gxTpr_Token;
            Assert.Equal(0, ReadByToken(first, out session).Count);
            // Each test object has its own context, so its own web session: another browser.
            HttpContext.Current = new HttpContext(new Request("127.0.0.1"));
            string second = new SignInTests().StartSession(repository, user).gxTpr_Token;
            Assert.Equal(21, Code(ReadByToken(first, out session)));
            new SignInTests().StartSession(repository, user);
            Assert.Equal(0, ReadByToken(second, out session).Count);
         }
         finally
         {
            HttpContext.Current = null;
         }
      }

      [Fact]
      public void SessionKeptOnlyOnItsAddressIsGotThereAndRefusedElsewhere()
      {
         SdtCacheRepository repository = HostConnection.Repository(context);
         repository.gxTpr_Sessionexpiresonipchange = true;
         SdtUserSDT user;
         SignInLocal(repository, "admin", "admin123", out user);
         SdtAPISessionParSDT par = new SdtAPISessionParSDT(context);
         par.gxTpr_Mode = "GET";
         SdtSessionSDT session = new SdtSessionSDT(context);
         GXBaseCollection<SdtErrorSDT> errors;
         try
         {
            HttpContext.Current = new HttpContext(new Request("127.0.0.2"));
            StartSession(repository, user);
            new gamsessionapi(context).execute(repository, par, ref session, out errors);
            Assert.Equal(0, Code(errors));
            HttpContext.Current = new HttpContext(new Request("127.0.0.3"));
            new gamsessionapi(context).execute(repository, par, ref session, out errors);
            Assert.Equal(119, Code(errors));
         }
         finally
         {
            HttpContext.Current = null;
         }
      }

      [Fact]
      public void IdleSessionExpiresAndIsEnded()
      {
         SdtCacheRepository repository = HostConnection.Repository(context);
         SdtUserSDT user;
         SignInLocal(repository, "admin", "admin123", out user);
         string token = StartSession(repository, user).gxTpr_Token;
         SdtSessionSDT session;
         ReadByToken(token, out session);
         session.gxTpr_Lastaccess = DateTime.Now.AddMinutes(-1 - session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout);
         bool updated, expired, expiredNow;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamvalidsessionexpired(context).execute(repository, false, false, "A", ref session, out updated, out expired, out expiredNow, out errors);
         Assert.True(expired);
         Assert.Equal(13, Code(errors));
         Assert.Equal(13, Code(ReadByToken(token, out session)));
      }

      [Fact]
      public void ExternalAndSpecialTokensSplitAndJoin()
      {
         string external = new string('a', 1000) + new string('b', 1500);
         string part2;
         string part3 = new gamexternaltokendecompose(context).executeUdp(external, out part2);
         Assert.Equal(1000, part2.Length);
         Assert.Equal(external, new gamexternaltokencompose(context).executeUdp(part2, part3));

         string sso = new gamgenerateexternaltokenssorestserver(context).executeUdp(HostConnection.Repository(context), "tok", "", "SSORT!srv!1");
         Assert.Equal("tok@SSORT!srv!1", sso);
         string server, special;
         GxSimpleCollection<string> parts;
         Assert.True(new gamspecialtokenisssorest(context).executeUdp(sso, out server, out special, out parts));
         Assert.Equal("tok", server);
         Assert.Equal("srv", parts.Item(2));
      }

      [Fact]
      public void BlockedUserIsRefusedUntilTheUnblockTimeoutHasPassed()
      {
         SdtCacheRepository repository = HostConnection.Repository(context);
         SdtUserSDT user;
         SignInLocal(repository, "admin", "admin123", out user);
         SdtAPISessionParSDT par = new SdtAPISessionParSDT(context);
         par.gxTpr_Mode = "LOGINFAILED";
         par.gxTpr_Type = 1;
         par.gxTpr_User = user;
         SdtSessionSDT session = new SdtSessionSDT(context);
         GXBaseCollection<SdtErrorSDT> errors;
         for (int i = 0; i < repository.gxTpr_Loginattemptstolockuser; i++)
            new gamsessionapi(context).execute(repository, par, ref session, out errors);
         SdtUser admin = new SdtUser(context);
         admin.Load(AdminGuid);
         admin.gxTpr_Userblklastdate = DateTime.Now.AddMinutes(1 - repository.gxTpr_Gamunblockusertimeout);
         admin.Save();
         context.CommitDataStores("SignInTests");
         Assert.Equal(10, Code(SignInLocal(repository, "admin", "admin123", out user)));

         admin.gxTpr_Userblklastdate = DateTime.Now.AddMinutes(-1 - repository.gxTpr_Gamunblockusertimeout);
         admin.Save();
         context.CommitDataStores("SignInTests");
         Assert.Equal(0, SignInLocal(repository, "admin", "admin123", out user).Count);
         Assert.False(user.gxTpr_Isblocked);
         admin.Load(AdminGuid);
         Assert.False(admin.gxTpr_Userisblk);
      }

      // The "apikey" type, and a key for the user's application 7 as the host passes it.
      SdtGAMAuthenticationLoginParSDT ApiKeyLogin(string guid, out SdtCacheRepository repository)
      {
         SdtAuthenticationType type = new SdtAuthenticationType(context);
         type.Load(1, "apikey");
         if (!type.Success())
         {
            type = new SdtAuthenticationType(context);
            type.gxTpr_Repid = 1;
            type.gxTpr_Auttypename = "apikey";
            type.gxTpr_Auttypetype = "APIkey";
            type.gxTpr_Auttypefunc = "AuthenticationAndRoles";
            type.gxTpr_Auttypeisena = true;
            type.Save();
         }
         repository = HostConnection.Repository(context);
         // The key: the user's GUID and a secret, encrypted with the repository key; the row keeps
         // its hash. No class of the program issues keys, so the runtime's Encrypt64 makes it here.
         string key = new gamurlencode(context).executeUdp(GeneXus.Encryption.Crypto.Encrypt64(guid + "!secret", repository.gxTpr_Key));
         Insert("INSERT INTO UserApp (RepId, UserGUID, UserAppAppId, UserAppApiKeyStatus, UserAppApiKey) VALUES (1, ?, 7, 1, ?)",
            guid, new gamhash(context).executeUdp("sh5", guid + guid + "!secret"));

         SdtGAMAuthenticationLoginParSDT par = new SdtGAMAuthenticationLoginParSDT(context);
         par.gxTpr_Userauthtypename = "apikey";
         par.gxTpr_Apikey = key;
         par.gxTpr_Restauthentication = true;
         par.gxTpr_Application.gxTpr_Id = 7;
         par.gxTpr_Application.gxTpr_Apikeyenable = true;
         return par;
      }

      [Fact]
      public void ApiKeySignsInItsUser()
      {
         SdtCacheRepository repository;
         SdtGAMAuthenticationLoginParSDT par = ApiKeyLogin(AdminGuid, out repository);
         SdtUserSDT user;
         SdtGAMExternalAuthenticationOutputSDT output;
         Assert.Equal(0, SignIn(repository, par, out user, out output).Count);
         Assert.Equal("admin", user.gxTpr_Name);
      }

      [Fact]
      public void BlockedUserSigningInWithItsApiKeyStaysBlocked()
      {
         SdtUser blocked = new SdtUser(context);
         blocked.gxTpr_Userguid = new gamgenerateguid(context).executeUdp();
         blocked.gxTpr_Username = "keyholder";
         blocked.gxTpr_Usernamespace = "gamadmin";
         blocked.gxTpr_Userauttypename = "local";
         blocked.gxTpr_Userisact = true;
         blocked.gxTpr_Userisblk = true;
         blocked.Save();
         SdtUserRepository membership = new SdtUserRepository(context);
         membership.gxTpr_Userguid = blocked.gxTpr_Userguid;
         membership.gxTpr_Repid = 1;
         membership.gxTpr_Userrepsecpolid = 1;
         membership.Save();
         context.CommitDataStores("SignInTests");
         blocked.Load(blocked.gxTpr_Userguid);
         DateTime since = blocked.gxTpr_Userblklastdate;

         SdtCacheRepository repository;
         SdtGAMAuthenticationLoginParSDT par = ApiKeyLogin(blocked.gxTpr_Userguid, out repository);
         SdtUserSDT user;
         SdtGAMExternalAuthenticationOutputSDT output;
         Assert.Equal(10, Code(SignIn(repository, par, out user, out output)));
         blocked.Load(blocked.gxTpr_Userguid);
         Assert.True(blocked.gxTpr_Userisblk);
         Assert.Equal(since, blocked.gxTpr_Userblklastdate);
      }

      // One-time passwords of the type "otp" (for local users), sent through the event subscription
      // "otp-send", which calls OtpMail.Send. The user is looked up through the repository's
      // connection (HostConnection).
      SdtCacheRepository OtpType()
      {
         SdtAuthenticationType type = new SdtAuthenticationType(context);
         type.Load(1, "otp");
         if (!type.Success())
         {
            type = new SdtAuthenticationType(context);
            type.gxTpr_Repid = 1;
            type.gxTpr_Auttypename = "otp";
            type.gxTpr_Auttypetype = "OTP";
            type.gxTpr_Auttypefunc = "AuthenticationAndRoles";
            type.gxTpr_Auttypeisena = true;
            foreach (string[] p in new[] { new[] { "Impersonate", "local" }, new[] { "AutogeneratedCodeLength", "6" },
               new[] { "GenerateCodeOnlyNumbers", "true" }, new[] { "CodeExpirationTimeout", "300" }, new[] { "EventSendCode", "otp-send" } })
            {
               SdtAuthenticationType_Property property = new SdtAuthenticationType_Property(context);
               property.gxTpr_Auttypepropid = p[0];
               property.gxTpr_Auttypeproptoken = "*";
               property.gxTpr_Auttypepropvalue = p[1];
               type.gxTpr_Prop.Add(property, 0);
            }
            type.Save();
            Subscribe("otp-send", "user-otp-sendcode", typeof(OtpMail), "Send");
         }
         return HostConnection.Connect(context);
      }

      // The administrator signs in with the "otp" type: step 1 asks for a code, step 2 gives it.
      GXBaseCollection<SdtErrorSDT> SignInOtp(SdtCacheRepository repository, short step, string code, out SdtUserSDT user, out SdtOneTimePasswordSDT password)
      {
         SdtGAMAuthenticationLoginParSDT par = new SdtGAMAuthenticationLoginParSDT(context);
         par.gxTpr_Userauthtypename = "otp";
         par.gxTpr_Username = "admin";
         par.gxTpr_Userpassword = code;
         par.gxTpr_Otpstep = step;
         par.gxTpr_Sessiontype = 1;
         SdtGAMExternalAuthenticationOutputSDT output;
         GXBaseCollection<SdtErrorSDT> errors = SignIn(repository, par, out user, out output);
         password = output.gxTpr_Onetimepassword;
         return errors;
      }

      // The session for a one-time password (gamsessionapi OTPGENERATE, then OTPVALID).
      GXBaseCollection<SdtErrorSDT> OtpSession(SdtCacheRepository repository, string mode, SdtUserSDT user, SdtOneTimePasswordSDT password, out SdtSessionSDT session)
      {
         SdtAPISessionParSDT par = new SdtAPISessionParSDT(context);
         par.gxTpr_Mode = mode;
         par.gxTpr_Type = 1;
         par.gxTpr_Authenticationtype = "OTP";
         par.gxTpr_Authenticationtypename = "otp";
         par.gxTpr_User = user;
         par.gxTpr_Onetimepassword = password;
         session = new SdtSessionSDT(context);
         GXBaseCollection<SdtErrorSDT> errors;
         new gamsessionapi(context).execute(repository, par, ref session, out errors);
         return errors;
      }

      // Step 1 and the session that keeps the code's hash, as the host joins them.
      string SendCode(SdtCacheRepository repository)
      {
         OtpMail.Code = "";
         SdtUserSDT user;
         SdtOneTimePasswordSDT password;
         Assert.Equal(0, SignInOtp(repository, 1, "", out user, out password).Count);
         Assert.Matches("^[0-9]{6}$", OtpMail.Code);
         Assert.NotEqual(OtpMail.Code, password.gxTpr_Code);
         SdtSessionSDT session;
         Assert.Equal(400, Code(OtpSession(repository, "OTPGENERATE", user, password, out session)));
         Assert.Equal("T", session.gxTpr_Status);
         return OtpMail.Code;
      }

      [Fact]
      public void OneTimeCodeIsSentAndAcceptedOnce()
      {
         SdtCacheRepository repository = OtpType();
         try
         {
            string code = SendCode(repository);
            SdtUserSDT user;
            SdtOneTimePasswordSDT password;
            Assert.Equal(0, SignInOtp(repository, 2, code, out user, out password).Count);
            Assert.StartsWith(RepositoryGuid + "!", password.gxTpr_Sessiontoken);
            SdtSessionSDT session;
            Assert.Equal(0, OtpSession(repository, "OTPVALID", user, password, out session).Count);
            Assert.Equal("admin", session.gxTpr_User.gxTpr_Name);
            Assert.Equal(455, Code(SignInOtp(repository, 2, code, out user, out password)));
         }
         finally
         {
            HostConnection.Disconnect(context, repository);
         }
      }

      [Fact]
      public void WrongOneTimeCodeIsRefusedAndCounted()
      {
         SdtCacheRepository repository = OtpType();
         try
         {
            string code = SendCode(repository);
            SdtUser record = new SdtUser(context);
            record.Load(AdminGuid);
            short failed = record.gxTpr_Userotpfailedattempts;
            SdtUserSDT user;
            SdtOneTimePasswordSDT password;
            Assert.Equal(455, Code(SignInOtp(repository, 2, code == "000000" ? "111111" : "000000", out user, out password)));
            Assert.False(password.gxTpr_Isuserok);
            record.Load(AdminGuid);
            Assert.Equal(failed + 1, record.gxTpr_Userotpfailedattempts);
         }
         finally
         {
            HostConnection.Disconnect(context, repository);
         }
      }
   }

   // The handler of the "repository-loginfailed" subscription: keeps the session record it is given.
   public static class FailedSignIn
   {
      public static string Input = "";

      public static string Keep(string eventName, string input)
      {
         Input = input;
         return "";
      }
   }

   // The handler of the "user-otp-sendcode" subscription: keeps the code it is asked to send.
   public static class OtpMail
   {
      public static string Code = "";

      public static string Send(string eventName, string input)
      {
         SdtOTPEventSubscriptionSDT sent = new SdtOTPEventSubscriptionSDT(new GxContext());
         sent.FromJSonString(input, null);
         Code = sent.gxTpr_Otpcode;
         return "";
      }
   }
}
