// Stand-in for the missing runtime: the business-component base (GXHttpHandler), the web
// session, the HTTP client (through System.Net) and the current web request/response.
// Written from the callers in src/ and the comments beside them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Configuration;
namespace GeneXus.Http {
  public class GXHttpHandler {
    public IGxContext context { get; set; }
    public bool IsMain { get; set; }
    // The context's message list (the business components swap it while loading).
    public msglist GX_msglist { get { return context.GX_msglist; } }

    public virtual void initialize() { }
    public virtual void cleanup() { }
    public virtual void webExecute() { }
    protected virtual void createObjects() { }

    // The index-th (0-based) of the parameters passed to LoadKey.
    public object getParm(object[] parms, int index) { return parms[index]; }
    // Writes out what the handler has produced so far (its status lines).
    public void flushBuffer() { Console.Out.Flush(); }
  }

  public interface IGxSession {
    string Get(string key);
    void Set(string key, string value);
    void Remove(string key);
    void Renew();
  }

  // The web session when there is no web request: values kept with the context. A key never set reads as "".
  class GxMemorySession : IGxSession {
    readonly Dictionary<string, string> values = new Dictionary<string, string>();
    public string Get(string key) { lock (values) { string v; return values.TryGetValue(key, out v) ? v : ""; } }
    public void Set(string key, string value) { lock (values) values[key] = value ?? ""; }
    public void Remove(string key) { lock (values) values.Remove(key); }
    // Renew discards every value held (gamdeletewebsessionandcookie).
    public void Renew() { lock (values) values.Clear(); }
  }

  // The session of the current web request.
  class GxWebSession : IGxSession {
    readonly HttpSessionState session;
    public GxWebSession(HttpSessionState session) { this.session = session; }
    public string Get(string key) { return session[key] as string ?? ""; }
    public void Set(string key, string value) { session[key] = value; }
    public void Remove(string key) { session.Remove(key); }
    public void Renew() { session.Clear(); }
  }
}
namespace GeneXus.Http.Client {
  // HTTP calls through System.Net. A host the code names can be pointed elsewhere (e.g. at a
  // stand-in on this machine) with the appSettings key "HttpHostMap:<host>" = "http://127.0.0.1:<port>".
  public class GxHttpClient {
    readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
    readonly List<KeyValuePair<string, string>> variables = new List<KeyValuePair<string, string>>();
    int authMethod = -1;
    string authUser, authPassword;
    string body = "";

    public GxHttpClient(IGxContext context) { }

    public string Host { get; set; } = "";
    // 0 = the scheme's default port.
    public int Port { get; set; }
    // 1 = https.
    public int Secure { get; set; }
    public string BaseURL { get; set; } = "";
    // The response's HTTP status; 0 when no response came.
    public short StatusCode { get; private set; }
    // 0 when a response came; 1 when the call failed, ErrDescription tells why.
    public short ErrCode { get; private set; }
    public string ErrDescription { get; private set; } = "";

    public void AddHeader(string name, string value) { headers.Add(new KeyValuePair<string, string>(name, value ?? "")); }
    // Form variables: the urlencoded body of a POST/PUT/PATCH, the query of other methods.
    public void AddVariable(string name, string value) { variables.Add(new KeyValuePair<string, string>(name, value ?? "")); }
    // method 0 = Basic (sent with the request), 1 = Digest, 2 = NTLM, 3 = Negotiate (sent when the server asks).
    public void AddAuthentication(int method, string realm, string user, string password) {
      authMethod = method;
      authUser = user;
      authPassword = password;
    }

    // path is a full URL, or a path on Secure/Host/Port/BaseURL. The variables are sent once.
    public void Execute(string method, string path) {
      method = method.Trim().ToUpperInvariant();
      string url = path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || path.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
        ? path
        : (Secure == 1 ? "https://" : "http://") + Host + (Port > 0 ? ":" + Port : "") + "/" + (BaseURL.Trim('/') + "/" + path.TrimStart('/')).TrimStart('/');
      StringBuilder form = new StringBuilder();
      foreach (KeyValuePair<string, string> v in variables)
        form.Append(form.Length > 0 ? "&" : "").Append(Uri.EscapeDataString(v.Key)).Append('=').Append(Uri.EscapeDataString(v.Value));
      variables.Clear();
      bool formBody = method == "POST" || method == "PUT" || method == "PATCH";
      if (!formBody && form.Length > 0) url += (url.IndexOf('?') >= 0 ? "&" : "?") + form;
      Uri uri = new Uri(url);
      string mapped = Config.AppSetting("HttpHostMap:" + uri.Host);
      if (!string.IsNullOrEmpty(mapped)) uri = new Uri(mapped.TrimEnd('/') + uri.PathAndQuery);

      StatusCode = 0;
      ErrCode = 0;
      ErrDescription = "";
      body = "";
      try {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
        request.Method = method;
        foreach (KeyValuePair<string, string> h in headers) {
          switch (h.Key.ToLowerInvariant()) {
            case "content-type": request.ContentType = h.Value; break;
            case "accept": request.Accept = h.Value; break;
            case "user-agent": request.UserAgent = h.Value; break;
            default: request.Headers[h.Key] = h.Value; break;
          }
        }
        if (authMethod == 0)
          request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(authUser + ":" + authPassword));
        else if (authMethod > 0)
          request.Credentials = new CredentialCache { { uri, authMethod == 1 ? "Digest" : authMethod == 2 ? "NTLM" : "Negotiate", new NetworkCredential(authUser, authPassword) } };
        if (formBody) {
          if (request.ContentType == null) request.ContentType = "application/x-www-form-urlencoded";
          byte[] data = Encoding.UTF8.GetBytes(form.ToString());
          using (Stream stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
        }
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) ReadResponse(response);
      }
      catch (WebException e) when (e.Response is HttpWebResponse) {
        using (HttpWebResponse response = (HttpWebResponse)e.Response) ReadResponse(response);
      }
      catch (WebException e) {
        ErrCode = 1;
        ErrDescription = e.Message;
      }
    }

    void ReadResponse(HttpWebResponse response) {
      StatusCode = (short)response.StatusCode;
      Encoding encoding = Encoding.UTF8;
      try { if (!string.IsNullOrEmpty(response.CharacterSet)) encoding = Encoding.GetEncoding(response.CharacterSet); }
      catch (ArgumentException) { }
      using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding)) body = reader.ReadToEnd();
    }

    // The body of the last response.
    public override string ToString() { return body; }
  }
}
namespace GeneXus.Http.Server {
  public class GxHttpCookie {
    public string Name { get; set; } = "";
    public string CurrentValue { get; set; } = "";
    // DateTime.MinValue = not set: the cookie lasts for the browser session.
    public DateTime ExpirationDate { get; set; } = DateTime.MinValue;
    public string Path { get; set; } = "/";
    public bool HttpOnly { get; set; }
    public bool Secure { get; set; }
  }

  // The current web request; outside one: empty texts, port 80, not secure.
  public class GxHttpRequest {
    public GxHttpRequest(IGxContext context) { }
    static HttpRequest Request { get { return HttpContext.Current == null ? null : HttpContext.Current.Request; } }

    // The application's virtual directory, ending in "/" (e.g. "/app/").
    public string ScriptPath { get { return Request == null ? "" : Request.ApplicationPath.TrimEnd('/') + "/"; } }
    // The requested page's path (e.g. "/app/login.aspx").
    public string ScriptName { get { return Request == null ? "" : Request.Path; } }
    public string QueryString { get { return Request == null ? "" : Request.Url.Query.TrimStart('?'); } }
    public string Method { get { return Request == null ? "" : Request.HttpMethod; } }
    public string ServerHost { get { return Request == null ? "" : Request.Url.Host; } }
    public int ServerPort { get { return Request == null ? 80 : Request.Url.Port; } }
    public short Secure { get { return (short)(Request != null && Request.IsSecureConnection ? 1 : 0); } }
    public string BaseURL { get { return Request == null ? "" : Request.Url.GetLeftPart(UriPartial.Authority) + ScriptPath; } }
    public string GetHeader(string name) { return Request == null ? "" : Request.Headers[name] ?? ""; }
    // A form or query value of the request.
    public string GetValue(string name) { return Request == null ? "" : Request.Params[name] ?? ""; }
  }

  public class GxHttpResponse {
    readonly GxContext context;
    public GxHttpResponse(IGxContext context) { this.context = (GxContext)context; }
    // 0 when the cookie was written.
    public short SetCookie(GxHttpCookie cookie) {
      return context.PutCookie(cookie.Name, cookie.CurrentValue, cookie.Path,
        cookie.ExpirationDate == DateTime.MinValue ? (DateTime?)null : cookie.ExpirationDate, "", cookie.Secure, cookie.HttpOnly);
    }
  }
}
