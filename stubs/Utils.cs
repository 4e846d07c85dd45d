// Stand-in for the missing runtime (namespace GeneXus.Utils): string, date, number, regex,
// cache and URL helpers, written from the callers in src/ and the comments beside them.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string Trim( string s)
      {
         return (s ?? "").Trim();
      }

      public static string RTrim( string s)
      {
         return (s ?? "").TrimEnd();
      }

      public static string LTrim( string s)
      {
         return (s ?? "").TrimStart();
      }

      // Exact ordinal comparison; null counts as "".
      public static int StrCmp( string a, string b)
      {
         return Math.Sign(string.CompareOrdinal(a ?? "", b ?? ""));
      }

      // 1-based start; a negative length means "to the end".
      public static string Substring( string s, decimal start, decimal length)
      {
         s = s ?? "";
         int from = Math.Max((int)start, 1) - 1;
         if ( from >= s.Length )
            return "";
         int len = (int)length;
         if ( len < 0 || from + len > s.Length )
            len = s.Length - from;
         return s.Substring(from, len);
      }

      public static int Len( string s)
      {
         return (s ?? "").Length;
      }

      // 1-based position of the first match at or after start; 0 when absent.
      public static int StringSearch( string s, string sub, int start)
      {
         s = s ?? "";
         if ( string.IsNullOrEmpty(sub) )
            return 0;
         int from = Math.Max(start, 1) - 1;
         if ( from >= s.Length )
            return 0;
         return s.IndexOf(sub, from, StringComparison.Ordinal) + 1;
      }

      // 1-based position of the last match starting at or before start (-1 = from the end); 0 when absent.
      public static int StringSearchRev( string s, string sub, int start)
      {
         s = s ?? "";
         if ( string.IsNullOrEmpty(sub) || s.Length == 0 || start == 0 )
            return 0;
         int from = (start < 0 || start > s.Length) ? s.Length - 1 : start - 1;
         from = Math.Min(from + sub.Length - 1, s.Length - 1);
         return s.LastIndexOf(sub, from, StringComparison.Ordinal) + 1;
      }

      public static string StringReplace( string s, string from, string to)
      {
         s = s ?? "";
         if ( string.IsNullOrEmpty(from) )
            return s;
         return s.Replace(from, to ?? "");
      }

      // Trims, then pads on the left with the fill text up to length (or cuts to length).
      public static string PadL( string s, int length, string fill)
      {
         string t = Trim(s);
         if ( t.Length >= length )
            return t.Substring(0, Math.Max(length, 0));
         return Repeat(fill, length - t.Length) + t;
      }

      public static string PadR( string s, int length, string fill)
      {
         string t = Trim(s);
         if ( t.Length >= length )
            return t.Substring(0, Math.Max(length, 0));
         return t + Repeat(fill, length - t.Length);
      }

      static string Repeat( string fill, int count)
      {
         if ( string.IsNullOrEmpty(fill) )
            fill = " ";
         StringBuilder sb = new StringBuilder();
         while ( sb.Length < count )
            sb.Append(fill);
         return sb.ToString(0, count);
      }

      // Number right-aligned in a field of the given length with the given decimals;
      // a number that does not fit gives asterisks.
      public static string Str( decimal value, int length, int decimals)
      {
         decimals = Math.Max(decimals, 0);
         string t = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
         if ( t.Length > length )
            return new string('*', Math.Max(length, 0));
         return t.PadLeft(length);
      }

      public static string LTrimStr( decimal value, int length, int decimals)
      {
         return Str(value, length, decimals).TrimStart();
      }

      public static string Upper( string s)
      {
         return (s ?? "").ToUpperInvariant();
      }

      public static string Lower( string s)
      {
         return (s ?? "").ToLowerInvariant();
      }

      public static string Chr( int code)
      {
         return ((char)code).ToString();
      }

      public static string BoolToStr( bool b)
      {
         return b ? "true" : "false";
      }

      public static string ToBase64( string s)
      {
         return Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? ""));
      }

      // Text that is not Base64 decodes to "".
      public static string FromBase64( string s)
      {
         try
         {
            return Encoding.UTF8.GetString(Convert.FromBase64String(s ?? ""));
         }
         catch ( FormatException )
         {
            return "";
         }
      }

      public static bool IsNullOrEmpty( string s)
      {
         return string.IsNullOrEmpty(s);
      }

      public static bool StartsWith( string s, string prefix)
      {
         return (s ?? "").StartsWith(prefix ?? "", StringComparison.Ordinal);
      }

      public static bool EndsWith( string s, string suffix)
      {
         return (s ?? "").EndsWith(suffix ?? "", StringComparison.Ordinal);
      }

      // Replaces %1..%9 in value with the following arguments.
      public static string Format( string value, params object[] parms)
      {
         value = value ?? "";
         StringBuilder sb = new StringBuilder();
         for ( int i = 0; i < value.Length; i++ )
         {
            char c = value[i];
            if ( c == '%' && i + 1 < value.Length && value[i + 1] >= '1' && value[i + 1] <= '9' )
            {
               int n = value[i + 1] - '1';
               if ( n < parms.Length )
               {
                  sb.Append(Convert.ToString(parms[n], CultureInfo.InvariantCulture));
                  i++;
                  continue;
               }
            }
            sb.Append(c);
         }
         return sb.ToString();
      }
   }

   // Dates: the empty date is DateTime.MinValue.
   public static class DateTimeUtil
   {
      public static DateTime Now( IGxContext context)
      {
         DateTime now = DateTime.Now;
         return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
      }

      public static DateTime ServerNow( IGxContext context, string dataStore)
      {
         return Now(context);
      }

      public static DateTime Today( IGxContext context)
      {
         return DateTime.Today;
      }

      // Adds seconds.
      public static DateTime TAdd( DateTime dt, long seconds)
      {
         double max = (DateTime.MaxValue - dt).TotalSeconds;
         double min = (DateTime.MinValue - dt).TotalSeconds;
         if ( seconds >= max )
            return DateTime.MaxValue;
         if ( seconds <= min )
            return DateTime.MinValue;
         return dt.AddSeconds(seconds);
      }

      // Adds days.
      public static DateTime DAdd( DateTime dt, int days)
      {
         return TAdd(dt, days * 86400L);
      }

      public static DateTime ResetTime( DateTime dt)
      {
         return dt.Date;
      }

      // Date format code of a language's date_fmt for localUtil.TToC: 1 month/day/year,
      // 2 day/month/year, 3 year/month/day.
      public static int MapDateTimeFormat( string dateFormat)
      {
         string order = (dateFormat ?? "").Trim().ToUpperInvariant();
         return order.StartsWith("DMY", StringComparison.Ordinal) ? 2 : order.StartsWith("YMD", StringComparison.Ordinal) ? 3 : 1;
      }

      public static int Year( DateTime dt) { return dt.Year; }
      public static int Month( DateTime dt) { return dt.Month; }
      public static int Day( DateTime dt) { return dt.Day; }
      public static int Hour( DateTime dt) { return dt.Hour; }
      public static int Minute( DateTime dt) { return dt.Minute; }
      public static int Second( DateTime dt) { return dt.Second; }
   }

   public static class NumberUtil
   {
      // Parses the leading number of s, with decimalPoint as the decimal separator; anything
      // that is not a number gives 0.
      public static decimal Val( string s, string decimalPoint)
      {
         s = (s ?? "").Trim();
         if ( !string.IsNullOrEmpty(decimalPoint) && decimalPoint != "." )
            s = s.Replace(decimalPoint, ".");
         Match m = Regex.Match(s, @"^[+-]?(\d+\.?\d*|\.\d+)");
         decimal d;
         if ( m.Success && decimal.TryParse(m.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out d) )
            return d;
         return 0;
      }

      public static decimal Trunc( decimal value, int decimals)
      {
         decimal f = 1;
         for ( int i = 0; i < decimals; i++ )
            f *= 10;
         return Math.Truncate(value * f) / f;
      }
   }

   public static class BooleanUtil
   {
      // "true" in any case, or a non-zero number, is true.
      public static bool Val( string s)
      {
         s = (s ?? "").Trim();
         if ( string.Equals(s, "true", StringComparison.OrdinalIgnoreCase) )
            return true;
         return NumberUtil.Val(s, ".") != 0;
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e)
      {
         Console.Error.WriteLine(source + ": " + e);
      }

      // Logs the exception of a command-line run and gives the exit code.
      public static int HandleException( Exception e, string program, string[] args)
      {
         SaveToEventLog(program, e);
         return 1;
      }

      public static string UrlEncode( string s)
      {
         return Uri.EscapeDataString(s ?? "");
      }

      public static string UrlDecode( string s)
      {
         return System.Net.WebUtility.UrlDecode(s ?? "");
      }
   }

   public static class GxRegex
   {
      public static GxSimpleCollection<string> Split( string s, string pattern)
      {
         GxSimpleCollection<string> list = new GxSimpleCollection<string>();
         list.AddRange(Regex.Split(s ?? "", pattern));
         return list;
      }

      public static string Replace( string s, string pattern, string replacement)
      {
         return Regex.Replace(s ?? "", pattern, replacement ?? "");
      }

      public static GxUnknownObjectCollection Matches( string s, string pattern)
      {
         GxUnknownObjectCollection list = new GxUnknownObjectCollection();
         foreach ( Match m in Regex.Matches(s ?? "", pattern) )
            list.Add(new GxRegexMatch { Value = m.Value });
         return list;
      }

      public static bool IsMatch( string s, string pattern)
      {
         return Regex.IsMatch(s ?? "", pattern);
      }
   }

   public class GxRegexMatch
   {
      public string Value { get; set; }
   }

   // Process-wide named caches; a key whose time has passed reads as "".
   public class CacheAPI
   {
      static readonly ConcurrentDictionary<string, CacheAPI> caches = new ConcurrentDictionary<string, CacheAPI>();
      readonly ConcurrentDictionary<string, Tuple<string, DateTime>> entries = new ConcurrentDictionary<string, Tuple<string, DateTime>>();

      public static CacheAPI GetCache( string name)
      {
         return caches.GetOrAdd(name ?? "", n => new CacheAPI());
      }

      // seconds <= 0: no expiry.
      public void Set( string key, string value, int seconds)
      {
         DateTime expires = seconds > 0 ? DateTime.UtcNow.AddSeconds(seconds) : DateTime.MaxValue;
         entries[key ?? ""] = Tuple.Create(value ?? "", expires);
      }

      public string Get( string key)
      {
         Tuple<string, DateTime> e;
         if ( !entries.TryGetValue(key ?? "", out e) )
            return "";
         if ( e.Item2 <= DateTime.UtcNow )
         {
            Remove(key);
            return "";
         }
         return e.Item1;
      }

      public void Remove( string key)
      {
         Tuple<string, DateTime> e;
         entries.TryRemove(key ?? "", out e);
      }

      public void Clear( )
      {
         entries.Clear();
      }
   }

   public class GxContentInfo
   {
   }

   public class GxFile
   {
      public GxFile( string directory)
      {
      }

      public string Separator
      {
         get { return System.IO.Path.DirectorySeparatorChar.ToString(); }
      }
   }

   // Where a SOAP service is reached; SoapParm.getlocation hands out one per service name.
   public class GxLocation
   {
      public string Host { get; set; }
      public int Port { get; set; }
      public string BaseUrl { get; set; }
      public short Secure { get; set; }
      public short Timeout { get; set; }
      public int CancelOnError { get; set; }
      public string ResourceName { get; set; }
   }

   public static class SoapParm
   {
      static readonly ConcurrentDictionary<string, GxLocation> locations = new ConcurrentDictionary<string, GxLocation>();

      public static GxLocation getlocation( IGxContext context, string name)
      {
         return locations.GetOrAdd(name ?? "", n => new GxLocation());
      }
   }
}
