// Stand-in for the outside sign-in providers (Google, Facebook, Twitter, Apple, WeChat, OAuth 2.0
// servers, a remote sign-in server and the external login web service): a plain HTTP listener on
// 127.0.0.1 that answers the calls the external authentication classes make. The tests start it on
// a free port, the README's command on the port Security.exe.config names; the program never does.
// Provider hosts reach it through the appSettings "HttpHostMap:<host>" = Url; the other types name
// Url in their settings.
// It keeps no accounts: an authorization code, an OAuth verifier or a user name names the user, the
// access token is "token-<user>", and the user's data are made from the name. The code, verifier or
// password "denied" is refused with the error body the providers send. The id token of the user
// "unverified" marks the e-mail as not verified.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Security.StandIn
{
   public class SignInService : IDisposable
   {
      const string Refused = "denied";
      const string Unverified = "unverified";
      readonly HttpListener listener = new HttpListener();

      // The address to point settings at, e.g. "http://127.0.0.1:40123".
      public string Url { get; private set; }

      // Listens on the port given, or on a free one.
      public SignInService( int port = 0 )
      {
         if ( port == 0 )
         {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
         }
         Url = "http://127.0.0.1:" + port;
         listener.Prefixes.Add(Url + "/");
         listener.Start();
         new Thread(Serve) { IsBackground = true }.Start();
      }

      public void Dispose( )
      {
         listener.Close();
      }

      void Serve( )
      {
         while ( listener.IsListening )
         {
            HttpListenerContext call;
            try { call = listener.GetContext(); }
            catch ( Exception ) { return; }
            int status = 200;
            string reply;
            try { reply = Answer(call.Request, ref status); }
            catch ( Exception e ) { status = 500; reply = e.Message; }
            byte[] body = Encoding.UTF8.GetBytes(reply);
            call.Response.StatusCode = status;
            call.Response.ContentType = "application/json; charset=utf-8";
            call.Response.ContentLength64 = body.Length;
            call.Response.OutputStream.Write(body, 0, body.Length);
            call.Response.Close();
         }
      }

      string Answer( HttpListenerRequest request, ref int status )
      {
         string text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
         string path = request.Url.AbsolutePath.ToLowerInvariant();
         if ( text.TrimStart().StartsWith("{") )
            return WebServiceLogin(JObject.Parse(text));
         NameValueCollection values = HttpUtility.ParseQueryString(request.Url.Query);
         values.Add(HttpUtility.ParseQueryString(text));
         string authorization = request.Headers["Authorization"] ?? "";
         if ( authorization.StartsWith("OAuth ") )
            foreach ( string pair in authorization.Substring(6).Split(',') )
               values.Add(pair.Trim().Split('=')[0], Uri.UnescapeDataString(pair.Trim().Split('=')[1].Trim('"')));
         bool graph = request.HttpMethod == "GET" && (path.EndsWith("/oauth/access_token") || path == "/me");
         if ( path.EndsWith("/request_token") )
         {
            // Twitter's request token, made from the state in the return address.
            string state = HttpUtility.ParseQueryString(new Uri(values["oauth_callback"]).Query)["state"];
            return "oauth_token=request-" + state + "&oauth_token_secret=secret-" + state + "&oauth_callback_confirmed=true";
         }
         if ( path.EndsWith("/token") || path.EndsWith("/access_token") )
         {
            // Authorization code, Twitter's verifier, remote password or refresh grant.
            string user = values["code"] ?? values["oauth_verifier"] ?? "";
            if ( values["grant_type"] == "password" )
               user = values["password"] == Refused ? Refused : values["username"] ?? "";
            else if ( values["grant_type"] == "refresh_token" )
               user = (values["refresh_token"] ?? "").Replace("refresh-", "");
            if ( user == "" || user == Refused )
               return Error(graph, ref status);
            if ( values["oauth_verifier"] != null )
               return "oauth_token=token-" + user + "&oauth_token_secret=secret-" + user + "&screen_name=" + user;
            return new JObject {
               { "access_token", "token-" + user }, { "token_type", "Bearer" }, { "expires_in", 3600 },
               { "refresh_token", "refresh-" + user }, { "scope", values["scope"] ?? "" },
               { "user_guid", Guid(user) }, { "openid", "ext-" + user },
               { "id_token", IdToken(user) } }.ToString(Formatting.None);
         }
         if ( path.EndsWith("/userinfo") || path == "/me" || path.EndsWith("/verify_credentials.json") )
         {
            string token = values["access_token"] ?? values["oauth_token"] ?? authorization.Substring(authorization.LastIndexOf(' ') + 1);
            if ( !token.StartsWith("token-") )
               return Error(graph, ref status);
            return Person(token.Substring(6)).ToString(Formatting.None);
         }
         status = 404;
         return "";
      }

      // The user the name stands for, with the fields each provider's profile reply carries.
      static JObject Person( string user )
      {
         string first = user.Substring(0, 1).ToUpperInvariant() + user.Substring(1);
         return new JObject {
            { "id", "ext-" + user }, { "sub", "ext-" + user }, { "external_id", "ext-" + user },
            { "openid", "ext-" + user }, { "unionid", "ext-" + user }, { "guid", Guid(user) },
            { "id_str", "ext-" + user }, { "screen_name", user },
            { "username", user }, { "nickname", first + " Example" }, { "email", user + "@example.com" },
            { "verified_email", true }, { "email_verified", true }, { "given_name", first },
            { "family_name", "Example" }, { "first_name", first }, { "last_name", "Example" },
            { "locale", "en" }, { "language", "en" } };
      }

      // OAuth 2.0 (error, error_description), the remote server's two forms (error_code,
      // error_message; code, message) and Twitter's (errors) in one body; for the Graph calls,
      // Facebook's nested error.
      static string Error( bool graph, ref int status )
      {
         status = 401;
         string message = "The sign-in was refused";
         if ( graph )
            return new JObject { { "error", new JObject { { "message", message }, { "type", "OAuthException" } } } }.ToString(Formatting.None);
         return new JObject { { "error", "access_denied" }, { "error_description", message }, { "error_code", 11 },
            { "error_message", message }, { "code", 11 }, { "message", message },
            { "errors", new JArray { new JObject { { "code", 11 }, { "message", message } } } } }.ToString(Formatting.None);
      }

      // The external login web service, version 1.0 (GAMUsrLogin) or 2.0 (Login).
      static string WebServiceLogin( JObject input )
      {
         Func<string, string> field = name => (string)input.GetValue(name, StringComparison.OrdinalIgnoreCase);
         bool v10 = field("GAMUsrLogin") != null;
         string user = v10 ? field("GAMUsrLogin") : field("Login");
         string password = v10 ? field("GAMUsrPwd") : field("Password");
         if ( password == Refused )
            return new JObject { { "WSStatus", 3 }, { "WSMessage", "Wrong password" } }.ToString(Formatting.None);
         JObject person = Person(user);
         return new JObject { { "WSStatus", 1 }, { "WSMessage", "" }, { "User", new JObject {
            { "Code", person["id"] }, { "Email", person["email"] }, { "FirstName", person["first_name"] },
            { "LastName", person["last_name"] }, { "Roles", new JArray() } } } }.ToString(Formatting.None);
      }

      static string Guid( string user )
      {
         using ( MD5 md5 = MD5.Create() )
            return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(user))).ToString();
      }

      // An unsigned JWT whose claims name the user (Apple reads its payload).
      static string IdToken( string user )
      {
         Func<JObject, string> part = o => Convert.ToBase64String(Encoding.UTF8.GetBytes(o.ToString(Formatting.None))).TrimEnd('=');
         return part(new JObject { { "alg", "none" } }) + "." + part(new JObject { { "sub", "ext-" + user }, { "email", user + "@example.com" },
            { "email_verified", user != Unverified } }) + ".";
      }
   }
}
