// Stand-in for the missing runtime: the data-store types the generated code names (GXType, ParDef,
// CursorDef, cursors, IFieldGetter/IFieldSetter, DataStoreHelperBase, DataStoreProvider). The
// statements run for real on SQLite through DataStoreUtil (DataSqlite.cs).
using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Data {
  public enum GXType { Boolean = 0, Char = 1, Date = 2, DateTime = 3, DateTime2 = 4, Decimal = 5, Int16 = 6, Int32 = 7, Int64 = 8, NChar = 9, NVarChar = 10, Numeric = 12, UniqueIdentifier = 13, VarChar = 14 }
  // Cache frequencies: no cache is kept, the values are only carried.
  public static class GxCacheFrequency {
    public const int OFF = 0;
    public const int TIME_TO_TIME = 1;
    public const int HARDLY_EVER = 2;
  }
  public static class GxErrorMask {
    public const int GX_NOMASK = 1;
    public const int GX_MASKLOOPLOCK = 2;
    public const int GX_MASKNOTFOUND = 4;
    public const int GX_NOREMOTE = 8;
  }
  public interface IGxDataStore {
    SmartCacheProvider SmartCacheProvider { get; }
  }
  // Nothing is cached, so nothing goes stale: SetUpdated has nothing to drop.
  public class SmartCacheProvider {
    public void SetUpdated(string table) { }
  }
}
namespace GeneXus.Data.ADO {
  public class ParDef {
    public ParDef(string name, GXType type, int length, int decimals) { Name = name; Type = type; }
    internal string Name;
    internal GXType Type;
    // A Nullable parameter comes in execute's values as two: its null flag, then its value.
    public bool Nullable { get; set; }
    public bool ChkEmpty { get; set; }
  }
}
namespace GeneXus.Data.NTier {
  public interface ICursor { }
  public interface IDataStoreHelper {
    ICursor[] getCursors();
    void getResults(int cursor, IFieldGetter rslt, object[] buf);
    void setParameters(int cursor, IFieldSetter stmt, object[] parms);
  }
  public interface IFieldGetter {
    string getString(int col, int length);
    string getVarchar(int col);
    string getLongVarchar(int col);
    bool getBool(int col);
    short getShort(int col);
    int getInt(int col);
    long getLong(int col);
    DateTime getGXDateTime(int col);
    DateTime getGXDate(int col);
    bool wasNull(int col);
    bool wasNull();
  }
  public interface IFieldSetter {
    void SetParameter(int idx, object value);
    void SetParameterChar(int idx, string value);
    void SetParameterDatetime(int idx, DateTime value);
    void setString(int idx, string value, int length);
    void setInt(int idx, int value);
    void setLong(int idx, long value);
    void setGXDateTime(int idx, DateTime value, bool nullDate);
    void setNull(int idx, System.Data.SqlDbType type);
  }
  public interface IDataStoreProvider {
    SmartCacheProvider SmartCacheProvider { get; }
    void dynParam(int cursor, object[] parms);
    void execute(int cursor);
    void execute(int cursor, object[] parms);
    void readNext(int cursor);
    int getStatus(int cursor);
    void close(int cursor);
  }
  public class DataStoreHelperBase {
    public virtual string getDataStoreName() { return "Default"; }
    // Helpers with "scmdbuf" cursors override this and return { sql, short[] skipped parameters }.
    public virtual object[] getDynamicStatement(int cursor, IGxContext context, object[] dynConstraints) { return null; }
    // For a helper without cursors, which has no rows to read.
    public void getResults(int cursor, IFieldGetter rslt, object[] buf) { }
    // Default binding: the cursor's ParDef list applied to the values (see FieldSetter.BindAll).
    public void setParameters(int cursor, IFieldSetter stmt, object[] parms) { ((FieldSetter)stmt).BindAll(parms); }
    protected void AddWhere(StringBuilder sWhereString, string condition) {
      sWhereString.Append(sWhereString.Length == 0 ? " WHERE " : " and ");
      sWhereString.Append(condition);
    }
  }
  public class ForEachCursorDef : CursorDef {
    public ForEachCursorDef(string name, string sql, bool forUpdate, int errMask, bool hold, IDataStoreHelper helper, int fetchSize, int cacheFrequency, bool b1, bool b2) : base(name, sql, errMask, null) { }
  }
  public class UpdateCursorDef : CursorDef {
    public UpdateCursorDef(string name, string sql, int errMask, object[] parms) : base(name, sql, errMask, parms) { }
  }

  // Runs the helper's cursors: a ForEachCursor reads its rows into the owner's buffers through
  // getResults, an UpdateCursor writes. Status: 0 ok, 101 no (more) rows or an UPDATE/DELETE that
  // touched none, 1 duplicate key. 103 (locked) never happens: SQLite serialises whole transactions.
  public class DataStoreProvider : IDataStoreProvider {
    IGxContext context;
    IDataStoreHelper helper;
    object[][] buffers;
    ICursor[] cursors;
    Dictionary<int, object[]> dynValues = new Dictionary<int, object[]>();
    public DataStoreProvider(IGxContext context, IDataStoreHelper helper, object[][] buffers) {
      this.context = context;
      this.helper = helper;
      this.buffers = buffers;
      cursors = helper.getCursors();
      SmartCacheProvider = new SmartCacheProvider();
    }
    public SmartCacheProvider SmartCacheProvider { get; private set; }
    // parms = { object[] constraint values, int[] type codes }: the values go to getDynamicStatement.
    public void dynParam(int cursor, object[] parms) { dynValues[cursor] = (object[])parms[0]; }
    public void execute(int cursor) { execute(cursor, new object[0]); }
    public void execute(int cursor, object[] parms) {
      Cursor c = (Cursor)cursors[cursor];
      string sql = c.Def.Sql;
      short[] skip = null;
      if (sql == "scmdbuf") {
        object[] dyn;
        dynValues.TryGetValue(cursor, out dyn);
        object[] stmt = ((DataStoreHelperBase)helper).getDynamicStatement(cursor, context, dyn);
        sql = (string)stmt[0];
        skip = (short[])stmt[1];
      }
      FieldSetter setter = new FieldSetter(c.Def.Parms, skip, sql);
      helper.setParameters(cursor, setter, parms ?? new object[0]);
      int affected;
      c.Rows = DataStoreUtil.Run(c.Def.Name, sql, setter, out affected);
      c.Pos = 0;
      if (c.Rows == null)
        c.Status = 1;
      else if (c is UpdateCursor)
        c.Status = (affected == 0 && !sql.TrimStart().StartsWith("INSERT", StringComparison.OrdinalIgnoreCase)) ? 101 : 0;
      else
        Fetch(cursor, c);
    }
    public void readNext(int cursor) {
      Cursor c = (Cursor)cursors[cursor];
      c.Pos++;
      Fetch(cursor, c);
    }
    void Fetch(int cursor, Cursor c) {
      if (c.Rows == null || c.Pos >= c.Rows.Count) { c.Status = 101; return; }
      c.Status = 0;
      helper.getResults(cursor, new FieldGetter(c.Rows[c.Pos]), cursor < buffers.Length ? buffers[cursor] : new object[0]);
    }
    public int getStatus(int cursor) { return ((Cursor)cursors[cursor]).Status; }
    public void close(int cursor) { ((Cursor)cursors[cursor]).Rows = null; }
  }

  // The parameters of one statement, by their placeholder names in the SQL text.
  internal class FieldSetter : IFieldSetter {
    object[] parDefs;
    short[] skip;
    string sql;
    internal Dictionary<string, object> Values = new Dictionary<string, object>();
    internal SortedDictionary<int, object> Positional = new SortedDictionary<int, object>();
    internal FieldSetter(object[] parDefs, short[] skip, string sql) {
      this.parDefs = parDefs ?? new object[0];
      this.skip = skip;
      this.sql = sql;
    }
    // ParDef or old-style { name, type, length, decimals } row.
    string NameOf(int i) {
      ParDef p = parDefs[i] as ParDef;
      return p != null ? p.Name : (string)((object[])parDefs[i])[0];
    }
    bool NullableAt(int i) {
      ParDef p = parDefs[i] as ParDef;
      return p != null && p.Nullable;
    }
    // Values come in ParDef order; a Nullable one is preceded by its null flag. Parameters flagged
    // 1 in the dynamic statement's short[] are left out of the SQL and are not bound.
    internal void BindAll(object[] parms) {
      int nullables = 0;
      for (int i = 0; i < parDefs.Length; i++) if (NullableAt(i)) nullables++;
      bool flags = parms.Length == parDefs.Length + nullables;
      int v = 0;
      for (int i = 0; i < parDefs.Length && v < parms.Length; i++) {
        bool isNull = false;
        if (flags && NullableAt(i)) isNull = (bool)parms[v++];
        object value = parms[v++];
        if (skip != null && i < skip.Length && skip[i] == 1) continue;
        Bind(i + 1, isNull ? null : value);
      }
    }
    // A parameter binds to its @name or :name placeholder, or else to the idx-th "?".
    void Bind(int idx, object value) {
      ParDef p = idx <= parDefs.Length ? parDefs[idx - 1] as ParDef : null;
      string name = idx <= parDefs.Length ? NameOf(idx - 1) : "";
      object v = DataStoreUtil.ToDb(value, p != null && p.Type == GXType.Date);
      if (name.Length > 0 && !name.StartsWith("@") && !name.StartsWith(":"))
        name = sql.Contains(":" + name) ? ":" + name : "@" + name;
      if (name.Length > 0 && System.Text.RegularExpressions.Regex.IsMatch(sql, System.Text.RegularExpressions.Regex.Escape(name) + @"(?!\w)"))
        Values[name] = v;
      else if (sql.Contains("?"))
        Positional[idx] = v;
    }
    public void SetParameter(int idx, object value) { Bind(idx, value); }
    public void SetParameterChar(int idx, string value) { Bind(idx, value); }
    public void SetParameterDatetime(int idx, DateTime value) { Bind(idx, value); }
    public void setString(int idx, string value, int length) { Bind(idx, value); }
    public void setInt(int idx, int value) { Bind(idx, value); }
    public void setLong(int idx, long value) { Bind(idx, value); }
    public void setGXDateTime(int idx, DateTime value, bool nullDate) { Bind(idx, value); }
    public void setNull(int idx, System.Data.SqlDbType type) { Bind(idx, null); }
  }

  // Reads the current row; columns are 1-based in SELECT order.
  internal class FieldGetter : IFieldGetter {
    object[] row;
    int last;
    internal FieldGetter(object[] row) { this.row = row; }
    object Get(int col) { last = col; return row[col - 1]; }
    public bool wasNull(int col) { return row[col - 1] == null || row[col - 1] is DBNull; }
    public bool wasNull() { return wasNull(last); }
    // Values come back as stored: the schema's text columns ignore trailing blanks when compared, as
    // SQL Server's CHAR(n) does, and the code compares what it reads exactly (StrCmp), so no padding.
    public string getString(int col, int length) { return getVarchar(col); }
    public string getVarchar(int col) {
      object v = Get(col);
      return v == null || v is DBNull ? "" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
    }
    public string getLongVarchar(int col) { return getVarchar(col); }
    long Number(int col) {
      object v = Get(col);
      return v == null || v is DBNull ? 0 : Convert.ToInt64(v, System.Globalization.CultureInfo.InvariantCulture);
    }
    public bool getBool(int col) { return Number(col) != 0; }
    public short getShort(int col) { return (short)Number(col); }
    public int getInt(int col) { return (int)Number(col); }
    public long getLong(int col) { return Number(col); }
    public DateTime getGXDateTime(int col) { return DataStoreUtil.FromDb(Get(col)); }
    public DateTime getGXDate(int col) { return DataStoreUtil.FromDb(Get(col)).Date; }
  }
}
namespace GeneXus.Data.NTier.ADO {
  // A cursor of one provider: its definition, the rows read by execute, the row position and status.
  public class Cursor : ICursor {
    public Cursor(CursorDef def) { Def = def; }
    internal CursorDef Def;
    internal List<object[]> Rows;
    internal int Pos;
    internal int Status;
  }
  public class ForEachCursor : Cursor {
    public ForEachCursor(CursorDef def) : base(def) { }
  }
  public class UpdateCursor : Cursor {
    public UpdateCursor(CursorDef def) : base(def) { }
  }
  // Name, SQL text ("scmdbuf" for a dynamic statement) and parameter definitions; the other
  // arguments (locking, fetch size, cache) mean nothing to the SQLite stand-in.
  public class CursorDef {
    public CursorDef(string name, string sql, bool forUpdate, int errMask, bool hold, IDataStoreHelper helper, object[] parms, int fetchSize, int cacheFrequency, bool b1, bool b2) : this(name, sql, errMask, parms) { }
    public CursorDef(string name, string sql, int errMask, object[] parms) {
      Name = name;
      Sql = sql;
      Parms = parms;
    }
    internal string Name;
    internal string Sql;
    internal object[] Parms;
  }
}
