using System;
using System.IO;
using System.Web;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Security.API;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
using Security.StandIn;
using Xunit;

namespace Security.Tests
{
   // Starts the sign-in stand-in and, through a configuration file of its own, points the provider
   // hosts the code names at it.
   public class SignInStandIn : IDisposable
   {
      public readonly SignInService Service = new SignInService();
      private readonly string config = Path.Combine(Path.GetTempPath(), "security-signin-" + Guid.NewGuid().ToString("N") + ".config");

      public SignInStandIn()
      {
         string map = "";
         foreach (string host in new[] { "accounts.google.com", "www.googleapis.com", "graph.facebook.com", "appleid.apple.com", "api.weixin.qq.com", "api.twitter.com" })
            map += "<add key=\"HttpHostMap:" + host + "\" value=\"" + Service.Url + "\"/>";
         File.WriteAllText(config, "<configuration><appSettings>" + map + "</appSettings></configuration>");
         Config.ConfigFileName = config;
      }

      public void Dispose()
      {
         Config.ConfigFileName = null;
         File.Delete(config);
         Service.Dispose();
      }
   }

   // The authentication class a site names in a Custom type's settings: it answers the version 1.0
   // login with the user the login names, or status 3 (wrong password) for the password "denied".
   public class CustomSignIn
   {
      public string Login(string input)
      {
         JObject login = JObject.Parse(input);
         string user = (string)login["Gamusrlogin"];
         if ((string)login["Gamusrpwd"] == "denied")
            return "{\"WSStatus\":3}";
         return "{\"WSStatus\":1,\"User\":{\"Code\":\"ext-" + user + "\",\"Email\":\"" + user + "@example.com\",\"FirstName\":\"" + user + "\"}}";
      }
   }

   // Sign-in through the other authentication types, against the sign-in stand-in: the redirect to
   // the provider, its return with a code, and the types that sign in without redirecting.
   public class ExternalSignInTests : IClassFixture<FreshDatabase>, IClassFixture<SignInStandIn>
   {
      private readonly IGxContext context = new GxContext();
      private readonly string url;

      public ExternalSignInTests(FreshDatabase database, SignInStandIn standIn)
      {
         url = standIn.Service.Url;
         AddTypes();
      }

      // Adds the type with its settings ("Id=value", or "Id|token=value") once.
      private void AddType(string name, string type, params string[] properties)
      {
         SdtAuthenticationType authenticationType = new SdtAuthenticationType(context);
         authenticationType.Load(1, name);
         if (authenticationType.gxTpr_Auttypetype != "")
            return;
         authenticationType.gxTpr_Repid = 1;
         authenticationType.gxTpr_Auttypename = name;
         authenticationType.gxTpr_Auttypetype = type;
         authenticationType.gxTpr_Auttypedsc = name;
         authenticationType.gxTpr_Auttypefunc = "OnlyAuthentication";
         authenticationType.gxTpr_Auttypeisena = true;
         foreach (string property in properties)
         {
            string[] idValue = property.Split(new[] { '=' }, 2);
            string[] idToken = idValue[0].Split('|');
            SdtAuthenticationType_Property row = new SdtAuthenticationType_Property(context);
            row.gxTpr_Auttypepropid = idToken[0];
            row.gxTpr_Auttypeproptoken = idToken.Length > 1 ? idToken[1] : "*";
            row.gxTpr_Auttypepropvalue = idValue[1];
            authenticationType.gxTpr_Prop.Add(row, 0);
         }
         authenticationType.Save();
         Assert.True(authenticationType.Success());
         context.CommitDataStores("ExternalSignInTests");
      }

      // The types the tests sign in with; the addresses the code doesn't fix are the stand-in's.
      private void AddTypes()
      {
         AddType("google", "Google", "ClientId=google-client", "ClientSecret=google-secret", "SiteURL=http://localhost/app", "VersionPath=v2");
         AddType("facebook", "Facebook", "ClientId=facebook-client", "ClientSecret=facebook-secret", "SiteURL=http://localhost/app", "VersionPath=v2.8");
         AddType("oauth", "Oauth20", "ClientId|client_id=oauth-client", "ClientSecret|client_secret=oauth-secret",
            "RedirectURL|redirect_uri=http://localhost/app/callback", "RedirectURL-IsCustom=true",
            "Authorize-URL=" + url + "/authorize", "Authorize-Parameters=response_type client_id redirect_uri state",
            "Authorize-ResponseType|response_type=code", "Authorize-State|state=", "AuthorizeResp-AccessCode|code=",
            "Token-URL=" + url + "/token", "Token-Method=POST", "Token-Parameters=grant_type code client_id client_secret redirect_uri",
            "Token-GrantType|grant_type=authorization_code", "TokenRes-AccessToken|access_token=", "TokenRes-TokenType|token_type=",
            "TokenRes-ErrorDescription|error_description=", "UserInfo-URL=" + url + "/userinfo", "UserInfo-Method=GET",
            "UserInfoRes-UserExternalId|id=", "UserInfoRes-UserEmail|email=", "UserInfoRes-UserFirstName|given_name=");
         AddType("remote", "GAMRemote", "ClientId=remote-client", "ClientSecret=remote-secret", "SiteURL=http://localhost/app", "RemoteServerURL=" + url);
         AddType("apple", "AppleID", "ClientId=apple-client", "ClientSecret=apple-secret", "SiteURL=http://localhost/app");
         AddType("twitter", "Twitter", "ConsumerKey=twitter-key", "ConsumerSecret=twitter-secret", "CallbackURL=http://localhost/app");
         AddType("wechat", "WeChat", "ClientId=wechat-client", "ClientSecret=wechat-secret", "SiteURL=http://localhost/app", "VersionPath=sns");
         AddType("remoterest", "GAMRemoteRest", "ClientId=rest-client", "ClientSecret=rest-secret", "VersionPath=v2.0", "RemoteServerURL=" + url);
         AddType("custom", "Custom", "Version=GAM10", "ClassName=Security.Tests.CustomSignIn", "Method=Login");
         AddType("webservice", "ExternalWebService", "Version=GAM20", "Server.Name=127.0.0.1", "Server.Port=" + new Uri(url).Port, "Server.BaseURL=/ws", "Name=login");
      }

      private GXBaseCollection<SdtErrorSDT> SignIn(string typeName, string user, string password, out SdtUserSDT signedIn)
      {
         SdtGAMAuthenticationLoginParSDT parameters = new SdtGAMAuthenticationLoginParSDT(context);
         parameters.gxTpr_Userauthtypename = typeName;
         parameters.gxTpr_Username = user;
         parameters.gxTpr_Userpassword = password;
         SdtCacheRepository_Authentication type, type2FA;
         SdtSecurityPolicySDT policy;
         string redirect;
         SdtGAMExternalAuthenticationOutputSDT output;
         SdtGAMAuthenticationUserExecuteEventsSDT events;
         return new gamauthenticationlogin(context).executeUdp(HostConnection.Repository(context), "", ref parameters, out type, out type2FA, out signedIn, out policy, out redirect, out output, out events);
      }

      // Signs in twice with a type that needs no redirect: the first sign-in creates the local user,
      // the second finds the same one.
      private SdtUserSDT SignInTwice(string typeName, string user)
      {
         SdtUserSDT first, second;
         Assert.Equal("[]", SignIn(typeName, user, "secret", out first).ToJSonString(false));
         Assert.NotEqual("", first.gxTpr_Guid);
         Assert.Equal("[]", SignIn(typeName, user, "secret", out second).ToJSonString(false));
         Assert.Equal(first.gxTpr_Guid, second.gxTpr_Guid);
         return second;
      }

      // The sign-in of a type that redirects: the provider URL the browser is sent to.
      private string Redirect(string typeName)
      {
         SdtUserSDT user;
         Assert.Equal(0, SignIn(typeName, "", "", out user).Count);
         return context.wjLoc;
      }

      private static string Query(string address, string name)
      {
         return HttpUtility.ParseQueryString(new Uri(address).Query)[name] ?? "";
      }

      private static SdtErrorSDT First(GXBaseCollection<SdtErrorSDT> errors)
      {
         Assert.Equal(1, errors.Count);
         return (SdtErrorSDT)errors.Item(1);
      }

      private delegate void Step(short step, SdtCacheRepository repository, SdtCacheRepository_Authentication type,
         ref SdtLoginTmpParSDT loginTmp, ref SdtGAMExternalAuthenticatinInputSDT input, ref SdtValidRequiredDataParSDT required,
         ref SdtUserSDT user, ref SdtSessionSDT session, out string redirect, out SdtGAMExternalAuthenticationOutputSDT output,
         out GXBaseCollection<SdtErrorSDT> errors);

      // The return from the provider with the state and code (Twitter's: the request token and the
      // verifier), as the host's callback joins the classes: the login kept under the state, the
      // type's return step (3), then the user found or created as gamauthenticationlogin stores a
      // user that signed in without redirecting, but as external input (no name was typed; the
      // provider's data name the user).
      private GXBaseCollection<SdtErrorSDT> Callback(Step step, string state, string code, out SdtUserSDT user, out bool existed, string token = "")
      {
         SdtCacheRepository repository = null;
         SdtLoginTmpParSDT loginTmp = new SdtLoginTmpParSDT(context);
         loginTmp.gxTpr_Gamtokenstate = state;
         GXBaseCollection<SdtErrorSDT> errors = new gamlogintmpapi(context).executeUdp("gem", ref repository, ref loginTmp);
         Assert.Equal(0, errors.Count);
         string typeName = loginTmp.gxTpr_Authenticationtypename, master, guid, redirect;
         SdtCacheRepository_Authentication type;
         bool valid, ok, complete;
         new gamvalidrepositoryauthenticationtype(context).execute(repository, false, out master, ref typeName, out type, out valid);
         SdtGAMExternalAuthenticatinInputSDT input = new SdtGAMExternalAuthenticatinInputSDT(context);
         input.gxTpr_Parm_state = state;
         input.gxTpr_Parm_accesscode = code;
         input.gxTpr_Parm_oauthtoken = token;
         input.gxTpr_Parm_oauthverifier = code;
         SdtValidRequiredDataParSDT required = new SdtValidRequiredDataParSDT(context);
         SdtSessionSDT session = new SdtSessionSDT(context);
         SdtGAMExternalAuthenticationOutputSDT output;
         SdtGAMAuthenticationUserExecuteEventsSDT events;
         user = new SdtUserSDT(context);
         existed = false;
         step(3, repository, type, ref loginTmp, ref input, ref required, ref user, ref session, out redirect, out output, out errors);
         if (errors.Count > 0)
            return errors;
         user.gxTpr_Name = user.gxTpr_Name.Trim().ToLower();
         user.gxTpr_Email = user.gxTpr_Email.Trim().ToLower();
         new gamsearchuserbyexternalidemail(context).execute(repository, ref user, type.gxTpr_Type, type.gxTpr_Name, false, ref typeName, out guid, out existed, out errors);
         if (errors.Count > 0)
            return errors;
         user.gxTpr_Namespace = repository.gxTpr_Namespace;
         user.gxTpr_Authenticationtypename = typeName;
         user.gxTpr_Isactive = true;
         user.gxTpr_Passwordneverexpires = true;
         new gamupdateorcreateuseringam(context).execute(repository, true, "", existed, false, type, false, typeName, output, ref required, ref guid, ref user, out ok, out complete, out events, out errors);
         return errors;
      }

      // Redirects twice and returns with the code: the URL carries the client id and the state the
      // login was kept under; the first return creates the local user, the second finds it.
      private SdtUserSDT RedirectAndReturnTwice(string typeName, Step step, string clientIdName, string clientId, string code)
      {
         string guid = "";
         SdtUserSDT user = null;
         for (int i = 0; i < 2; i++)
         {
            string address = Redirect(typeName);
            Assert.Equal(clientId, Query(address, clientIdName));
            bool existed;
            Assert.Equal("[]", Callback(step, Query(address, "state"), code, out user, out existed).ToJSonString(false));
            Assert.Equal(i == 1, existed);
            Assert.NotEqual("", user.gxTpr_Guid);
            Assert.Equal(i == 0 ? user.gxTpr_Guid : guid, user.gxTpr_Guid);
            guid = user.gxTpr_Guid;
         }
         return user;
      }

      private SdtErrorSDT RefusedReturn(string typeName, Step step)
      {
         SdtUserSDT user;
         bool existed;
         return First(Callback(step, Query(Redirect(typeName), "state"), "denied", out user, out existed));
      }

      [Fact]
      public void GoogleSignsInThroughTheRedirect()
      {
         SdtUserSDT user = RedirectAndReturnTwice("google", new gamexternalauthenticationgoogle(context).execute, "client_id", "google-client", "ann");
         Assert.Equal("ext-ann", user.gxTpr_Externalid);
         Assert.Equal("ann@example.com", user.gxTpr_Name);
      }

      [Fact]
      public void GoogleRefusedCodeEndsInError202WithTheProvidersDescription()
      {
         SdtErrorSDT error = RefusedReturn("google", new gamexternalauthenticationgoogle(context).execute);
         Assert.Equal(202, error.gxTpr_Code);
         Assert.Contains("The sign-in was refused", error.gxTpr_Message);
      }

      [Fact]
      public void FacebookSignsInThroughTheRedirect()
      {
         SdtUserSDT user = RedirectAndReturnTwice("facebook", new gamexternalauthenticationfacebook(context).execute, "client_id", "facebook-client", "bob");
         Assert.Equal("ext-bob", user.gxTpr_Externalid);
         Assert.Equal("bob@example.com", user.gxTpr_Email);
      }

      [Fact]
      public void FacebookRefusedCodeEndsInError91WithTheProvidersMessage()
      {
         SdtErrorSDT error = RefusedReturn("facebook", new gamexternalauthenticationfacebook(context).execute);
         Assert.Equal(91, error.gxTpr_Code);
         Assert.Contains("The sign-in was refused", error.gxTpr_Message);
      }

      [Fact]
      public void Oauth20SignsInThroughTheRedirect()
      {
         SdtUserSDT user = RedirectAndReturnTwice("oauth", new gamexternalauthenticationoauth20(context).execute, "client_id", "oauth-client", "cid");
         Assert.Equal("ext-cid", user.gxTpr_Externalid);
         Assert.Equal("cid@example.com", user.gxTpr_Email);
      }

      [Fact]
      public void Oauth20RefusedCodeEndsInError280WithTheProvidersDescription()
      {
         SdtErrorSDT error = RefusedReturn("oauth", new gamexternalauthenticationoauth20(context).execute);
         Assert.Equal(280, error.gxTpr_Code);
         Assert.Contains("The sign-in was refused", error.gxTpr_Message);
      }

      [Fact]
      public void RemoteServerSignsInThroughTheRedirect()
      {
         SdtUserSDT user = RedirectAndReturnTwice("remote", new gamexternalauthenticationgamremote(context).execute, "client_id", "remote-client", "dan");
         Assert.Equal("ext-dan", user.gxTpr_Externalid);
         Assert.Equal("dan", user.gxTpr_Name);
      }

      [Fact]
      public void RemoteServerRefusalEndsInTheServersError()
      {
         SdtErrorSDT error = RefusedReturn("remote", new gamexternalauthenticationgamremote(context).execute);
         Assert.Equal(11, error.gxTpr_Code);
         Assert.Equal("The sign-in was refused", error.gxTpr_Message);
      }

      [Fact]
      public void RemoteRestSignsInWithNameAndPassword()
      {
         SdtUserSDT user = SignInTwice("remoterest", "eve");
         Assert.Equal("ext-eve", user.gxTpr_Externalid);
      }

      [Fact]
      public void RemoteRestRefusalEndsInTheServersError()
      {
         SdtUserSDT user;
         SdtErrorSDT error = First(SignIn("remoterest", "eve", "denied", out user));
         Assert.Equal(11, error.gxTpr_Code);
         Assert.Equal("The sign-in was refused", error.gxTpr_Message);
      }

      [Fact]
      public void CustomClassSignsIn()
      {
         SdtUserSDT user = SignInTwice("custom", "fay");
         Assert.Equal("ext-fay", user.gxTpr_Externalid);
      }

      [Fact]
      public void CustomClassWrongPasswordEndsInError11()
      {
         SdtUserSDT user;
         Assert.Equal(11, First(SignIn("custom", "fay", "denied", out user)).gxTpr_Code);
      }

      [Fact]
      public void WebServiceSignsIn()
      {
         SdtUserSDT user = SignInTwice("webservice", "gus");
         Assert.Equal("ext-gus", user.gxTpr_Externalid);
      }

      [Fact]
      public void WebServiceWrongPasswordEndsInError11()
      {
         SdtUserSDT user;
         Assert.Equal(11, First(SignIn("webservice", "gus", "denied", out user)).gxTpr_Code);
      }

      // Apple sends the user's name only in the form it posts to the site's return address, which
      // no test makes: the user is known by the id token's subject and e-mail.
      [Fact]
      public void AppleSignsInThroughTheRedirect()
      {
         SdtUserSDT user = RedirectAndReturnTwice("apple", new gamexternalauthenticationapple(context).execute, "client_id", "apple-client", "hal");
         Assert.Equal("ext-hal", user.gxTpr_Externalid);
         Assert.Equal("hal@example.com", user.gxTpr_Email);
      }

      [Fact]
      public void AppleReturnWithAnUnverifiedEmailEndsInError206()
      {
         SdtUserSDT user;
         bool existed;
         SdtErrorSDT error = First(Callback(new gamexternalauthenticationapple(context).execute, Query(Redirect("apple"), "state"), "unverified", out user, out existed));
         Assert.Equal(206, error.gxTpr_Code);
      }

      // The redirect carries the request token, which the stand-in makes from the state in the
      // return address; the return names it with the verifier.
      private GXBaseCollection<SdtErrorSDT> TwitterReturn(string verifier, out SdtUserSDT user, out bool existed)
      {
         string token = Query(Redirect("twitter"), "oauth_token");
         Assert.StartsWith("request-TWTSTD", token);
         return Callback(new gamexternalauthenticationtwitter(context).execute, token.Substring(8), verifier, out user, out existed, token);
      }

      [Fact]
      public void TwitterSignsInThroughTheRedirectAndARefusalEndsInError97()
      {
         SdtUserSDT first, second;
         bool existed;
         Assert.Equal("[]", TwitterReturn("jay", out first, out existed).ToJSonString(false));
         Assert.False(existed);
         Assert.Equal("[]", TwitterReturn("jay", out second, out existed).ToJSonString(false));
         Assert.True(existed);
         Assert.Equal(first.gxTpr_Guid, second.gxTpr_Guid);
         Assert.Equal("ext-jay", second.gxTpr_Externalid);
         SdtErrorSDT error = First(TwitterReturn("denied", out second, out existed));
         Assert.Equal(97, error.gxTpr_Code);
         Assert.Contains("The sign-in was refused", error.gxTpr_Message);
      }

      [Fact]
      public void WeChatSignsInThroughTheRedirect()
      {
         SdtUserSDT user = RedirectAndReturnTwice("wechat", new gamexternalauthenticationwechat(context).execute, "appid", "wechat-client", "ivy");
         Assert.Equal("ext-ivy", user.gxTpr_Externalid);
      }
   }
}
