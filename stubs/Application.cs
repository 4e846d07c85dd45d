// Stand-in for the missing runtime: the application context (GxContext/IGxContext), its date
// conversions, the message list, the command-line configuration and the process exit code.
// Written from the callers in src/ and the comments beside them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
namespace GX {
  public static class GXRuntime {
    // The exit code a main program returns (lanvibex.executeCmdLine).
    public static int ExitCode { get; set; }
  }
}
namespace GeneXus.Application {
  public interface IGxContext {
    msglist GX_msglist { get; set; }
    int Gx_err { get; set; }
    int nUserReturn { get; set; }
    string wjLoc { get; set; }
    int wjLocDisableFrm { get; set; }
    LocalUtil localUtil { get; }
    void StatusMessage(string message);
    string GetMessage(string id, string language);
    string GetMessage(string id, object[] args);
    IGxDataStore GetDataStore(string name);
    void CommitDataStores(string callerName);
    void CommitDataStores(string callerName, IDataStoreProvider provider);
    void RollbackDataStores(string callerName);
    void RollbackDataStores(string callerName, IDataStoreProvider provider);
    void CloseConnections();
    IGxSession GetSession();
    string GetCookie(string name);
    short SetCookie(string name, string value, string path, DateTime expires, string domain, int secure);
    string GetRemoteAddress();
    short GetBrowserType();
    string GetPhysicalPath();
    string GetLanguageProperty(string name);
    int GetSoapErr();
    string GetSoapErrMsg();
    void SetSoapErr(int code, string message);
    IGxContext UtlClone();
    void SetDefaultTheme(string theme);
    void SetDefaultTheme(string theme, bool isDefault);
    void SetSubmitInitialConfig(IGxContext context);
  }

  public class GxContext : IGxContext {
    // Texts of the runtime messages the code asks for by id; "%1".."%n" take the arguments.
    static readonly Dictionary<string, string> Messages = new Dictionary<string, string> {
      { "GXM_noupdate", "The record already exists." },
      { "GXM_unexp", "An unexpected error occurred." },
      { "GXM_lock", "The %1 record is in use by another user." },
      { "GXM_getbeforeupd", "The record must be read before it is updated." },
      { "GXM_recdeleted", "The record was deleted." },
      { "GXM_del", "The record cannot be deleted: %1 refers to it." },
      { "GXM_waschg", "The %1 record was changed by another user." },
      { "GXM_keynfound", "The record was not found." },
      { "GXM_sucadded", "The data was added." },
      { "GXM_sucupdated", "The data was updated." },
      { "GXM_sucdeleted", "The data was deleted." },
      { "GXM_1004", "A record with the same %1 already exists." },
      { "GXSPC_ForeignKeyNotFound", "There is no matching %1." },
      { "GXSPC_OutOfRange", "%1 is out of range." },
    };
    // The context's language is English: month/day/year dates, 12-hour times.
    static readonly Dictionary<string, string> LanguageProperties = new Dictionary<string, string> {
      { "date_fmt", "MDY" }, { "time_fmt", "12" }, { "Culture", "en-US" },
    };

    // Web session and cookies outside a web request; shared with clones and submitted work.
    GxMemorySession session = new GxMemorySession();
    Dictionary<string, string> cookies = new Dictionary<string, string>();
    int soapErr;
    string soapErrMsg = "";

    public static bool IsHttpContext { get { return HttpContext.Current != null; } }

    public msglist GX_msglist { get; set; } = new msglist();
    public int Gx_err { get; set; }
    public int nUserReturn { get; set; }
    public string wjLoc { get; set; } = "";
    public int wjLocDisableFrm { get; set; }
    public LocalUtil localUtil { get; } = new LocalUtil();

    public void StatusMessage(string message) { Console.WriteLine(message); }

    public string GetMessage(string id, string language) {
      string text;
      return Messages.TryGetValue(id, out text) ? text : id;
    }
    public string GetMessage(string id, object[] args) { return StringUtil.Format(GetMessage(id, ""), args); }

    public IGxDataStore GetDataStore(string name) { return DataStoreUtil.GetDataStore(this, name); }
    public void CommitDataStores(string callerName) { DataStoreUtil.Commit(this); }
    public void CommitDataStores(string callerName, IDataStoreProvider provider) { DataStoreUtil.Commit(this); }
    public void RollbackDataStores(string callerName) { DataStoreUtil.Rollback(this); }
    public void RollbackDataStores(string callerName, IDataStoreProvider provider) { DataStoreUtil.Rollback(this); }
    public void CloseConnections() { DataStoreUtil.Close(this); }

    public IGxSession GetSession() {
      HttpContext http = HttpContext.Current;
      if (http != null && http.Session != null) return new GxWebSession(http.Session);
      return session;
    }

    public string GetCookie(string name) {
      HttpContext http = HttpContext.Current;
      if (http != null) {
        // A cookie written earlier in this request wins over the one the browser sent.
        if (Array.IndexOf(http.Response.Cookies.AllKeys, name) >= 0) return http.Response.Cookies[name].Value ?? "";
        HttpCookie sent = http.Request.Cookies[name];
        return sent == null ? "" : sent.Value ?? "";
      }
      lock (cookies) {
        string value;
        return cookies.TryGetValue(name, out value) ? value : "";
      }
    }

    // An empty expiry date (DateTime.MinValue) clears the cookie (gamdeletecookieintegratedsecuritybydomain).
    public short SetCookie(string name, string value, string path, DateTime expires, string domain, int secure) {
      return PutCookie(name, value, path, expires == DateTime.MinValue ? new DateTime(1970, 1, 1) : expires, domain, secure == 1, false);
    }

    // Writes a cookie to the response, or to the context's own store outside a web request.
    // A null expiry keeps the cookie for the browser session; a past one removes it. 0 = done.
    internal short PutCookie(string name, string value, string path, DateTime? expires, string domain, bool secure, bool httpOnly) {
      HttpContext http = HttpContext.Current;
      if (http != null) {
        HttpCookie cookie = new HttpCookie(name, value) { Path = string.IsNullOrEmpty(path) ? "/" : path, Secure = secure, HttpOnly = httpOnly };
        if (!string.IsNullOrEmpty(domain)) cookie.Domain = domain;
        if (expires.HasValue) cookie.Expires = expires.Value;
        http.Response.Cookies.Set(cookie);
        return 0;
      }
      lock (cookies) {
        if (expires.HasValue && expires.Value <= DateTime.Now) cookies.Remove(name);
        else cookies[name] = value ?? "";
      }
      return 0;
    }

    // The caller's address; behind a proxy the forwarded list "client, proxy1, ..." (gamreturncurrentipaddress).
    public string GetRemoteAddress() {
      HttpContext http = HttpContext.Current;
      if (http == null) return "";
      return http.Request.Headers["X-Forwarded-For"] ?? http.Request.UserHostAddress ?? "";
    }

    // Browser codes: 0 unknown or no web request, 1 Edge, 2 Opera, 3 Chrome, 4 Firefox, 5 Safari, 6 Internet Explorer.
    static readonly string[][] Browsers = {
      new[] { "Edg/", "Edge/" }, new[] { "OPR/", "Opera" }, new[] { "Chrome/" }, new[] { "Firefox/" },
      new[] { "Safari/" }, new[] { "MSIE", "Trident/" },
    };
    public short GetBrowserType() {
      HttpContext http = HttpContext.Current;
      string agent = http == null ? null : http.Request.UserAgent;
      if (agent == null) return 0;
      for (int i = 0; i < Browsers.Length; i++)
        foreach (string mark in Browsers[i])
          if (agent.IndexOf(mark, StringComparison.Ordinal) >= 0) return (short)(i + 1);
      return 0;
    }

    public string GetPhysicalPath() {
      return HttpContext.Current != null ? HttpRuntime.AppDomainAppPath : AppDomain.CurrentDomain.BaseDirectory;
    }

    public string GetLanguageProperty(string name) {
      string value;
      return LanguageProperties.TryGetValue(name, out value) ? value : "";
    }

    // The last web-service call's fault: 0 when none (GAMExternalAuthenticationWebService).
    public int GetSoapErr() { return soapErr; }
    public string GetSoapErrMsg() { return soapErrMsg; }
    public void SetSoapErr(int code, string message) { soapErr = code; soapErrMsg = message ?? ""; }

    // A new context with its own data stores and messages, sharing the session and cookies.
    public IGxContext UtlClone() {
      GxContext clone = new GxContext();
      clone.ShareSettings(this);
      return clone;
    }
    // No page is drawn here, so the theme has no effect.
    public void SetDefaultTheme(string theme) { }
    public void SetDefaultTheme(string theme, bool isDefault) { }
    // Submitted work runs on its own context but sees the submitter's session and cookies.
    public void SetSubmitInitialConfig(IGxContext context) { ShareSettings((GxContext)context); }

    void ShareSettings(GxContext other) {
      session = other.session;
      cookies = other.cookies;
    }
  }

  // Date and time conversions (context.localUtil). Date format codes, as the code passes them and
  // DateTimeUtil.MapDateTimeFormat gives them: 1 and 6 month/day/year, 2 and 7 day/month/year,
  // 3 and 8 year/month/day (any other: month/day/year).
  public class LocalUtil {
    static int Order(int format) {
      int order = format % 5;
      return order == 2 || order == 3 ? order : 1;
    }

    // dateDigits 8 = two-digit year, 10 = four-digit year, 0 = no date; timeDigits 2 = hh,
    // 5 = hh:mm, 8 = hh:mm:ss, 0 = no time; ampm 1 = 12-hour clock with AM/PM.
    public string TToC(DateTime value, int dateDigits, int timeDigits, int ampm, int dateFormat, string dateSep, string timeSep, string dateTimeSep) {
      if (value == DateTime.MinValue) return "";
      string date = "";
      if (dateDigits > 0) {
        string y = dateDigits >= 10 ? value.Year.ToString("0000") : (value.Year % 100).ToString("00");
        string m = value.Month.ToString("00"), d = value.Day.ToString("00");
        int order = Order(dateFormat);
        date = order == 2 ? d + dateSep + m + dateSep + y : order == 3 ? y + dateSep + m + dateSep + d : m + dateSep + d + dateSep + y;
      }
      string time = "";
      if (timeDigits > 0) {
        int hour = value.Hour;
        string suffix = "";
        if (ampm == 1) {
          suffix = hour < 12 ? " AM" : " PM";
          hour = hour % 12 == 0 ? 12 : hour % 12;
        }
        time = hour.ToString("00");
        if (timeDigits >= 5) time += timeSep + value.Minute.ToString("00");
        if (timeDigits >= 8) time += timeSep + value.Second.ToString("00");
        time += suffix;
      }
      return date.Length > 0 && time.Length > 0 ? date + dateTimeSep + time : date + time;
    }

    // Text to date; text that is no date gives the empty date (DateTime.MinValue).
    public DateTime CToD(string text, int dateFormat) { return CToT(text, dateFormat).Date; }

    // Text "date[ hh:mm[:ss][ AM|PM]]" to date-time; text that is no date gives DateTime.MinValue.
    public DateTime CToT(string text, int dateFormat) {
      string[] parts = (text ?? "").Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
      if (parts.Length == 0) return DateTime.MinValue;
      string[] dmy = parts[0].Split('/', '-', '.');
      int a, b, c;
      if (dmy.Length != 3 || !int.TryParse(dmy[0], out a) || !int.TryParse(dmy[1], out b) || !int.TryParse(dmy[2], out c))
        return DateTime.MinValue;
      int order = Order(dateFormat);
      int year = order == 3 ? a : c, month = order == 2 ? b : order == 3 ? b : a, day = order == 2 ? a : order == 3 ? c : b;
      if (year < 100) year = CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(year);
      int hour = 0, minute = 0, second = 0;
      if (parts.Length > 1) {
        string time = parts[1].Trim().ToUpperInvariant();
        bool pm = time.EndsWith("PM"), am = time.EndsWith("AM");
        if (pm || am) time = time.Substring(0, time.Length - 2).Trim();
        string[] hms = time.Split(':');
        if (!int.TryParse(hms[0], out hour) || (hms.Length > 1 && !int.TryParse(hms[1], out minute)) || (hms.Length > 2 && !int.TryParse(hms[2], out second)))
          return DateTime.MinValue;
        if (pm && hour < 12) hour += 12;
        if (am && hour == 12) hour = 0;
      }
      return YMDHMSToT(year, month, day, hour, minute, second);
    }

    public DateTime YMDHMSToT(int year, int month, int day, int hour, int minute, int second) {
      try { return new DateTime(year, month, day, hour, minute, second); }
      catch (ArgumentOutOfRangeException) { return DateTime.MinValue; }
    }

    public DateTime YMDToD(int year, int month, int day) { return YMDHMSToT(year, month, day, 0, 0, 0); }
  }

  // The messages a transaction or procedure reports: text, id (e.g. "DuplicatePrimaryKey"),
  // type (1 = error, 0 = information) and the attribute it refers to. Items are numbered from 1.
  public class msglist {
    class Item { public string Text, Id, Attribute; public int Type; }
    readonly List<Item> items = new List<Item>();

    public void addItem(string text, int type, string attribute) { addItem(text, "", type, attribute); }
    public void addItem(string text, string id, int type, string attribute, bool display) { addItem(text, id, type, attribute); }
    public void addItem(string text, string id, int type, string attribute) {
      items.Add(new Item { Text = text ?? "", Id = id ?? "", Type = type, Attribute = attribute ?? "" });
    }
    public void removeAllItems() { items.Clear(); }

    public int ItemCount { get { return items.Count; } }
    public string getItemValue(int i) { return i >= 1 && i <= items.Count ? items[i - 1].Id : ""; }
    public string getItemText(int i) { return i >= 1 && i <= items.Count ? items[i - 1].Text : ""; }
    public int getItemType(int i) { return i >= 1 && i <= items.Count ? items[i - 1].Type : 0; }
  }
}
namespace GeneXus.Configuration {
  public static class Config {
    // Configuration file chosen on the command line; empty = the program's own .config file.
    public static string ConfigFileName { get; set; }

    // Takes the runtime's own arguments out of the command line: "\config:<file>" selects the
    // configuration file (as the other versions' command-line entries read it). The rest stay in order.
    public static void ParseArgs(ref string[] args) {
      List<string> rest = new List<string>();
      foreach (string arg in args) {
        if (arg.StartsWith("\\config:")) ConfigFileName = arg.Substring(8);
        else rest.Add(arg);
      }
      args = rest.ToArray();
    }

    // An appSettings value of the configuration file in use; null when absent.
    internal static string AppSetting(string key) {
      if (string.IsNullOrEmpty(ConfigFileName)) return System.Configuration.ConfigurationManager.AppSettings[key];
      System.Configuration.Configuration file = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(
        new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = ConfigFileName }, System.Configuration.ConfigurationUserLevel.None);
      System.Configuration.KeyValueConfigurationElement setting = file.AppSettings.Settings[key];
      return setting == null ? null : setting.Value;
    }
  }
}
