// Stand-in for the runtime's OAuth 1.0 helper (Twitter's sign-in): signs its requests (HMAC-SHA1)
// and sends them through GxHttpClient, so "HttpHostMap:api.twitter.com" points them elsewhere.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Http.Client;
namespace GeneXus.Security.API
{
   public class SdtGXOAuthHelper : GxUserType
   {
      public SdtGXOAuthHelper( IGxContext context ) : base(context)
      {
         initialize( );
      }

      private void initialize( )
      {
         gxTpr_Accesstoken = "";
         gxTpr_Accessverifier = "";
         gxTpr_Callbackurl = "";
         gxTpr_Consumerkey = "";
         gxTpr_Consumersecret = "";
         gxTpr_Oauthtoken = "";
         gxTpr_Oauthverifier = "";
      }

      public string gxTpr_Accesstoken { get; set; }
      public string gxTpr_Accessverifier { get; set; }
      public string gxTpr_Callbackurl { get; set; }
      public string gxTpr_Consumerkey { get; set; }
      public string gxTpr_Consumersecret { get; set; }
      public string gxTpr_Oauthtoken { get; set; }
      public string gxTpr_Oauthverifier { get; set; }

      private const string OAuthHost = "https://api.twitter.com";
      // The secret of each request token, kept until its access-token request: the return is
      // handled by another helper.
      private static readonly ConcurrentDictionary<string, string> tokenSecrets = new ConcurrentDictionary<string, string>();

      public string getrequesttoken( )
      {
         string response = OAuthRequest("POST", OAuthHost + "/oauth/request_token", "", "", new string[] {"oauth_callback", gxTpr_Callbackurl});
         gxTpr_Oauthtoken = ResponseValue(response, "oauth_token");
         tokenSecrets[gxTpr_Oauthtoken] = ResponseValue(response, "oauth_token_secret");
         return response ;
      }

      public string getauthenticateurl( )
      {
         return OAuthHost + "/oauth/authenticate?oauth_token=" + Uri.EscapeDataString(gxTpr_Oauthtoken) ;
      }

      public string getoauthaccesstoken( )
      {
         string tokenSecret;
         tokenSecrets.TryRemove(gxTpr_Oauthtoken, out tokenSecret);
         string response = OAuthRequest("POST", OAuthHost + "/oauth/access_token", gxTpr_Oauthtoken, tokenSecret, new string[] {"oauth_verifier", gxTpr_Oauthverifier});
         gxTpr_Accesstoken = ResponseValue(response, "oauth_token");
         gxTpr_Accessverifier = ResponseValue(response, "oauth_token_secret");
         return gxTpr_Accesstoken ;
      }

      public string getoauthapiheader( string method ,
                                       string url ,
                                       string parameters )
      {
         return AuthorizationHeader(method, url, parameters, gxTpr_Accesstoken, gxTpr_Accessverifier, new string[0]) ;
      }

      public string getuserdata( )
      {
         string url = OAuthHost + "/1.1/account/verify_credentials.json";
         return Send("GET", url, getoauthapiheader("GET", url, "")) ;
      }

      private string OAuthRequest( string method ,
                                   string url ,
                                   string token ,
                                   string secret ,
                                   string[] extra )
      {
         return Send(method, url, AuthorizationHeader(method, url, "", token, secret, extra)) ;
      }

      // The response body; "" when no response came.
      private string Send( string method ,
                           string url ,
                           string authorization )
      {
         GxHttpClient client = new GxHttpClient(context);
         client.AddHeader("Authorization", authorization);
         client.Execute(method, url);
         return client.ToString() ;
      }

      private static string ResponseValue( string response ,
                                           string name )
      {
         foreach ( string pair in response.Split('&') )
         {
            int eq = pair.IndexOf('=');
            if ( ( eq > 0 ) && ( pair.Substring(0, eq) == name ) )
            {
               return Uri.UnescapeDataString(pair.Substring(eq+1)) ;
            }
         }
         return "" ;
      }

      /* OAuth 1.0a (RFC 5849): HMAC-SHA1 over method, base URL and the sorted parameters
         (oauth_* values, the URL query and the form parameters). */
      private string AuthorizationHeader( string method ,
                                          string url ,
                                          string parameters ,
                                          string token ,
                                          string secret ,
                                          string[] extra )
      {
         SortedDictionary<string, string> oauth = new SortedDictionary<string, string>(StringComparer.Ordinal);
         oauth["oauth_consumer_key"] = gxTpr_Consumerkey;
         oauth["oauth_nonce"] = Guid.NewGuid().ToString("N");
         oauth["oauth_signature_method"] = "HMAC-SHA1";
         oauth["oauth_timestamp"] = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
         oauth["oauth_version"] = "1.0";
         if ( ! String.IsNullOrEmpty(token) )
         {
            oauth["oauth_token"] = token;
         }
         for ( int i = 0 ; i + 1 < extra.Length ; i += 2 )
         {
            oauth[extra[i]] = extra[i+1];
         }
         List<string> pairs = new List<string>();
         foreach ( KeyValuePair<string, string> p in oauth )
         {
            pairs.Add(Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value));
         }
         Uri uri = new Uri(url);
         string query = uri.Query.TrimStart('?');
         foreach ( string part in (query + "&" + parameters).Split(new char[] {'&'}, StringSplitOptions.RemoveEmptyEntries) )
         {
            int eq = part.IndexOf('=');
            string name = Uri.UnescapeDataString((eq < 0) ? part : part.Substring(0, eq));
            string value = (eq < 0) ? "" : Uri.UnescapeDataString(part.Substring(eq+1).Replace('+', ' '));
            pairs.Add(Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value));
         }
         pairs.Sort(StringComparer.Ordinal);
         string baseUrl = uri.GetLeftPart(UriPartial.Path);
         string signatureBase = method.ToUpperInvariant() + "&" + Uri.EscapeDataString(baseUrl) + "&" + Uri.EscapeDataString(String.Join("&", pairs));
         string key = Uri.EscapeDataString(gxTpr_Consumersecret) + "&" + Uri.EscapeDataString(secret ?? "");
         using ( HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(key)) )
         {
            oauth["oauth_signature"] = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBase)));
         }
         List<string> header = new List<string>();
         foreach ( KeyValuePair<string, string> p in oauth )
         {
            header.Add(Uri.EscapeDataString(p.Key) + "=\"" + Uri.EscapeDataString(p.Value) + "\"");
         }
         return "OAuth " + String.Join(", ", header) ;
      }
   }
}
