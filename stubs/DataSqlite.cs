// Stand-in for the missing runtime: the data stores, on one SQLite file through Mono.Data.Sqlite.
// The generated SQL is written for SQL Server (other versions' code: Oracle, Informix, "?"
// parameters); Rewrite changes only what SQLite lacks.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data;
using Mono.Data.Sqlite;
namespace GeneXus.Data.NTier {
  // Both data stores ("Default" and "GAM"/"Gam") are the one file named by the environment variable
  // SECURITY_DB, else by the appSetting DatabaseFile (relative to the exe's folder; default
  // Security.db). A missing file is created from Security.sql, which ships next to the exe.
  // One connection serves every context of the process, so a context made by UtlClone or new
  // GxContext (the "newluw" procedures) never waits on a lock its caller holds: a transaction begins
  // at the first write, and the next Commit from any context commits it, Rollback undoes it, Close
  // commits it (the end of a program ends its unit of work) and closes the connection until next use.
  // Text columns compare as SQL Server's default collation does: case-insensitive, trailing blanks
  // ignored.
  [SqliteFunction(Name = "SQLSERVER", FuncType = FunctionType.Collation)]
  class SqlServerCollation : SqliteFunction {
    public override int Compare(string x, string y) {
      return String.Compare(x.TrimEnd(' '), y.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
    }
  }

  public static class DataStoreUtil {
    static readonly object sync = new object();
    static readonly IGxDataStore store = new GxDataStore();
    static SqliteConnection conn;
    static string connPath;
    static bool inTransaction;
    const string EmptyDate = "1753-01-01 00:00:00";

    public static void LoadDataStores(IGxContext context) { lock (sync) Connection(); }
    public static IGxDataStore GetDataStore(IGxContext context, string name) { return store; }
    public static void Commit(IGxContext context) { lock (sync) End("COMMIT"); }
    public static void Rollback(IGxContext context) { lock (sync) End("ROLLBACK"); }
    public static void Close(IGxContext context) { lock (sync) CloseConnection(); }

    static void End(string sql) {
      if (inTransaction) {
        inTransaction = false;
        Exec(sql);
      }
    }
    static void CloseConnection() {
      if (conn == null) return;
      End("COMMIT");
      conn.Close();
      conn = null;
    }
    static void Exec(string sql) {
      using (SqliteCommand cmd = new SqliteCommand(sql, conn)) cmd.ExecuteNonQuery();
    }
    static string DatabasePath() {
      string path = Environment.GetEnvironmentVariable("SECURITY_DB");
      if (String.IsNullOrEmpty(path)) {
        path = ConfigurationManager.AppSettings["DatabaseFile"];
        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, String.IsNullOrEmpty(path) ? "Security.db" : path);
      }
      return Path.GetFullPath(path);
    }
    static string SchemaPath() {
      string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Security.sql");
      return File.Exists(path) ? path : Path.Combine(Path.GetDirectoryName(typeof(DataStoreUtil).Assembly.Location), "Security.sql");
    }
    static DataStoreUtil() {
      SqliteFunction.RegisterFunction(typeof(SqlServerCollation));
    }
    static SqliteConnection Connection() {
      string path = DatabasePath();
      if (conn != null && (path != connPath || !File.Exists(path))) CloseConnection();
      if (conn == null) {
        bool create = !File.Exists(path);
        SqliteConnectionStringBuilder cs = new SqliteConnectionStringBuilder();
        cs.DataSource = path;
        conn = new SqliteConnection(cs.ConnectionString);
        conn.Open();
        connPath = path;
        if (create) {
          try {
            Exec("BEGIN;" + File.ReadAllText(SchemaPath()) + ";COMMIT;");
          } catch {
            conn.Close();
            conn = null;
            File.Delete(path);
            throw;
          }
        }
        Exec("PRAGMA busy_timeout = 10000");
      }
      return conn;
    }

    // Runs one statement and returns its rows, or null when it broke a primary key or unique index.
    internal static List<object[]> Run(string name, string sql, FieldSetter parms, out int affected) {
      lock (sync) {
        Connection();
        string text = Rewrite(sql);
        if (!inTransaction && !text.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)) {
          Exec("BEGIN");
          inTransaction = true;
        }
        using (SqliteCommand cmd = new SqliteCommand(text, conn)) {
          foreach (KeyValuePair<string, object> v in parms.Values) cmd.Parameters.Add(new SqliteParameter(v.Key, v.Value));
          foreach (object v in parms.Positional.Values) cmd.Parameters.Add(new SqliteParameter { Value = v });
          try {
            List<object[]> rows = new List<object[]>();
            using (SqliteDataReader r = cmd.ExecuteReader()) {
              while (r.Read()) {
                object[] row = new object[r.FieldCount];
                r.GetValues(row);
                rows.Add(row);
              }
              r.Close();
              affected = r.RecordsAffected;
            }
            return rows;
          } catch (SqliteException e) when (e.ErrorCode == SQLiteErrorCode.Constraint && (e.Message.Contains("UNIQUE") || e.Message.Contains("PRIMARY KEY"))) {
            affected = 0;
            return null;
          } catch (SqliteException e) {
            throw new InvalidOperationException("Cursor " + name + ": " + e.Message + " in " + text, e);
          }
        }
      }
    }

    // The forms SQLite lacks. The gam schema is the main database (a second ATTACH of the same file
    // would lock against the first within one transaction).
    static string Rewrite(string sql) {
      string s = Regex.Replace(sql, @"\bgam\.(?=[\[""A-Za-z])", "");
      s = Regex.Replace(s, @"^\s*SET\s+NOCOUNT\s+ON\s*;", "", RegexOptions.IgnoreCase);
      s = Regex.Replace(s, @"\s*WITH\s*\(\s*(NOLOCK|UPDLOCK)\s*\)", "", RegexOptions.IgnoreCase);
      s = Regex.Replace(s, @"\s*OPTION\s*\(\s*FAST\s+\d+\s*\)", "", RegexOptions.IgnoreCase);
      s = Regex.Replace(s, @"\s+FOR\s+UPDATE\b.*$", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      s = Regex.Replace(s, @"CONVERT\s*\(\s*BIT\s*,\s*(\d+)\s*\)", "$1", RegexOptions.IgnoreCase);
      s = Regex.Replace(s, @"CONVERT\s*\(\s*DATETIME\s*,\s*'17530101'\s*,\s*112\s*\)", "'" + EmptyDate + "'", RegexOptions.IgnoreCase);
      // TOP n (SQL Server), FIRST n (Informix) and the ROWNUM wrapper (Oracle) become LIMIT n.
      s = Regex.Replace(s, @"^\s*SELECT\s+\*\s+FROM\s+\((.*)\)\s*WHERE\s+rownum\s*<=\s*(\d+)\s*$", "$1 LIMIT $2", RegexOptions.IgnoreCase | RegexOptions.Singleline);
      Match top = Regex.Match(s, @"^\s*SELECT\s+(TOP|FIRST)\s+(\d+)\s+", RegexOptions.IgnoreCase);
      if (top.Success) s = "SELECT " + s.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
      return s;
    }

    // Values as stored: text, integers (booleans 0/1), reals, and dates as 'yyyy-MM-dd HH:mm:ss'
    // with the empty date (DateTime.MinValue) as 1753-01-01, the value SQL Server code compares with.
    internal static object ToDb(object v, bool dateOnly) {
      if (v == null) return DBNull.Value;
      if (v is string || v is long || v is double) return v;
      if (v is bool) return (bool)v ? 1L : 0L;
      if (v is DateTime) {
        DateTime d = dateOnly ? ((DateTime)v).Date : (DateTime)v;
        return d < new DateTime(1753, 1, 1) ? EmptyDate : d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
      }
      if (v is decimal) {
        decimal m = (decimal)v;
        return m == Decimal.Truncate(m) && Math.Abs(m) < long.MaxValue ? (object)(long)m : (double)m;
      }
      if (v is float) return (double)(float)v;
      if (v is Guid || v is char) return v.ToString();
      return Convert.ToInt64(v, CultureInfo.InvariantCulture);
    }
    internal static DateTime FromDb(object v) {
      DateTime d;
      if (v is DateTime) d = (DateTime)v;
      else if (v == null || v is DBNull || !DateTime.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return DateTime.MinValue;
      return d <= new DateTime(1753, 1, 1) ? DateTime.MinValue : d;
    }
  }

  class GxDataStore : IGxDataStore {
    public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider();
  }
}
