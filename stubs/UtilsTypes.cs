// Stand-in for the missing runtime (namespace GeneXus.Utils): the base of the data types and
// business-component records, the 1-based collections, and their JSON/XML form (Newtonsoft.Json).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using GeneXus.Application;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Formatting = Newtonsoft.Json.Formatting;

namespace GeneXus.Utils
{
   // Base of every data type. Its JSON/XML fields are the public gxTpr_* properties, named
   // without the "gxTpr_" prefix.
   public class GxUserType
   {
      public IGxContext context { get; set; }

      public GxUserType( )
      {
      }

      public GxUserType( IGxContext context )
      {
         this.context = context;
      }

      public string ToJSonString( bool includeState)
      {
         return ToJSonString(includeState, true);
      }

      public string ToJSonString( bool includeState, bool includeNonInitialized)
      {
         return GxSerializer.ToJson(this, includeState, false).ToString(Formatting.None);
      }

      public bool FromJSonString( string s)
      {
         return FromJSonString(s, null);
      }

      public bool FromJSonString( string s, GXBaseCollection<SdtMessages_Message> messages)
      {
         return GxSerializer.FromJsonText(this, s, messages);
      }

      public string ToXml( bool includeHeader, bool includeState, string name, string nameSpace)
      {
         return GxSerializer.ToXmlText(this, includeHeader, includeState, name, nameSpace);
      }

      public bool FromXml( string xml, GXBaseCollection<SdtMessages_Message> messages, string name, string nameSpace)
      {
         return GxSerializer.FromXmlText(this, xml, messages);
      }
   }

   // The transaction side of a business-component record (the *_bc classes), as the records
   // and the code call it.
   public interface IGxSilentTrn
   {
      IGxContext context { get; set; }
      void LoadKey( Object[] obj );
      void Save( );
      void Check( );
      bool InsertOrUpdate( );
      int Errors( );
      msglist GetMessages( );
      string GetMode( );
      void SetMode( string lMode );
   }

   // Base of the business-component records; the record works through its transaction.
   public class GxSilentTrnSdt : GxUserType
   {
      IGxSilentTrn trn;

      public GxSilentTrnSdt( )
      {
      }

      public GxSilentTrnSdt( IGxContext context ) : base(context)
      {
      }

      public IGxSilentTrn getTransaction( )
      {
         return trn;
      }

      public void SetTransaction( IGxSilentTrn trn )
      {
         this.trn = trn;
      }

      public void Save( )
      {
         trn.Save();
      }

      // A delete is a save in delete mode.
      public void Delete( )
      {
         trn.SetMode("DLT");
         trn.Save();
      }

      public void Check( )
      {
         trn.Check();
      }

      public bool InsertOrUpdate( )
      {
         return trn.InsertOrUpdate();
      }

      public bool Success( )
      {
         return trn.Errors() == 0;
      }

      // The transaction's messages as Messages.Message items.
      public GXBaseCollection<SdtMessages_Message> GetMessages( )
      {
         GXBaseCollection<SdtMessages_Message> messages = new GXBaseCollection<SdtMessages_Message>(context, "Message", "GeneXus");
         msglist list = trn.GetMessages();
         for ( int i = 1; i <= list.ItemCount; i++ )
         {
            SdtMessages_Message message = new SdtMessages_Message(context);
            message.gxTpr_Id = list.getItemValue(i);
            message.gxTpr_Description = list.getItemText(i);
            message.gxTpr_Type = list.getItemType(i);
            messages.Add(message, 0);
         }
         return messages;
      }
   }

   public class SdtMessages_Message : GxUserType
   {
      public SdtMessages_Message( IGxContext context ) : base(context)
      {
         gxTpr_Id = "";
         gxTpr_Description = "";
      }

      public string gxTpr_Id { get; set; }
      public int gxTpr_Type { get; set; }
      public string gxTpr_Description { get; set; }
   }

   // Marks the collections for the JSON and XML forms.
   public interface IGxCollection
   {
   }

   // 1-based collection: Item(1) is the first element; Add(item, 0) appends and Add(item, n)
   // inserts at position n.
   public class GxSimpleCollection<T> : List<T>, IGxCollection
   {
      public void Add( T item, int index)
      {
         if ( index <= 0 || index > Count )
            Add(item);
         else
            Insert(index - 1, item);
      }

      public T Item( int index)
      {
         return this[index - 1];
      }

      public string GetString( int index)
      {
         return Convert.ToString(this[index - 1], CultureInfo.InvariantCulture);
      }

      public void RemoveElement( int index)
      {
         RemoveAt(index - 1);
      }

      public void ClearCollection( )
      {
         Clear();
      }

      public string ToJSonString( bool includeState)
      {
         return GxSerializer.ToJson(this, includeState, false).ToString(Formatting.None);
      }

      public bool FromJSonString( string s, GXBaseCollection<SdtMessages_Message> messages)
      {
         return GxSerializer.FromJsonText(this, s, messages);
      }
   }

   // Collection of data-type items; itemName is the element name of an item in XML.
   public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
   {
      internal IGxContext context;
      internal string itemName;

      public GXBaseCollection( )
      {
      }

      public GXBaseCollection( IGxContext context, string itemName, string nameSpace)
      {
         this.context = context;
         this.itemName = itemName;
      }

      public bool FromXml( string xml, GXBaseCollection<SdtMessages_Message> messages, string name, string nameSpace)
      {
         return GxSerializer.FromXmlText(this, xml, messages);
      }

      // Stable sort by the named property, ascending.
      public void Sort( string property)
      {
         PropertyInfo p = typeof(T).GetProperty("gxTpr_" + property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
         List<T> sorted = this.OrderBy(x => p.GetValue(x, null)).ToList();
         base.Clear();
         AddRange(sorted);
      }

      // Clearing a record's lines keeps the lines read from the database, marked "DLT", so that the
      // record's Save deletes them; lines not yet saved just go. ClearCollection empties the list.
      public new void Clear( )
      {
         PropertyInfo mode = typeof(T).GetProperty("gxTpr_Mode");
         if ( mode == null || typeof(T).GetProperty("gxTpr_Modified") == null )
         {
            base.Clear();
            return;
         }
         RemoveAll(x => (string)mode.GetValue(x, null) != "UPD");
         foreach ( T line in this )
            mode.SetValue(line, "DLT", null);
      }
   }

   public class GxSimpleCollection : GxSimpleCollection<object>
   {
   }

   public class GxUnknownObjectCollection : GxSimpleCollection<object>
   {
   }

   // Reflection over gxTpr_* properties, shared by the JSON and XML forms.
   static class GxSerializer
   {
      static readonly ConcurrentDictionary<Type, PropertyInfo[]> fields = new ConcurrentDictionary<Type, PropertyInfo[]>();
      const string DateFormat = "yyyy-MM-ddTHH:mm:ss";

      static PropertyInfo[] Fields( Type t)
      {
         return fields.GetOrAdd(t, type => type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.Name.StartsWith("gxTpr_", StringComparison.Ordinal) && p.GetIndexParameters().Length == 0).ToArray());
      }

      static PropertyInfo Field( Type t, string name)
      {
         return Fields(t).FirstOrDefault(p => string.Equals(p.Name.Substring(6), name, StringComparison.OrdinalIgnoreCase));
      }

      // State fields of a business-component record and its lines (mode, flags, old values, null flags).
      static bool IsState( string name)
      {
         return name == "Mode" || name == "Modified" || name == "Initialized" || name.EndsWith("_Z", StringComparison.Ordinal) || name.EndsWith("_N", StringComparison.Ordinal);
      }

      static Type ItemType( Type t)
      {
         for ( ; t != null; t = t.BaseType )
            if ( t.IsGenericType && t.GetGenericTypeDefinition() == typeof(GxSimpleCollection<>) )
               return t.GetGenericArguments()[0];
         return typeof(object);
      }

      static IGxContext ContextOf( object owner)
      {
         GxUserType u = owner as GxUserType;
         if ( u != null )
            return u.context;
         Type t = owner.GetType();
         FieldInfo f = t.GetField("context", BindingFlags.NonPublic | BindingFlags.Instance);
         return f == null ? null : (IGxContext)f.GetValue(owner);
      }

      static object NewItem( Type t, IGxContext context)
      {
         ConstructorInfo c = t.GetConstructor(new Type[] { typeof(IGxContext) });
         if ( c != null )
            return c.Invoke(new object[] { context });
         return Activator.CreateInstance(t);
      }

      static void AddMessage( GXBaseCollection<SdtMessages_Message> messages, string id, string text)
      {
         if ( messages == null )
            return;
         SdtMessages_Message m = new SdtMessages_Message(messages.context);
         m.gxTpr_Id = id;
         m.gxTpr_Description = text;
         m.gxTpr_Type = 1;
         messages.Add(m, 0);
      }

      // ---- JSON ----

      internal static JToken ToJson( object value, bool includeState, bool inRecord)
      {
         if ( value == null )
            return JValue.CreateNull();
         GxUserType u = value as GxUserType;
         if ( u != null )
         {
            inRecord = inRecord || u is GxSilentTrnSdt;
            JObject o = new JObject();
            foreach ( PropertyInfo p in Fields(value.GetType()) )
            {
               string name = p.Name.Substring(6);
               if ( !includeState && inRecord && IsState(name) )
                  continue;
               object v = p.GetValue(value, null);
               o[name] = ToJson(v == null && p.PropertyType == typeof(string) ? "" : v, includeState, inRecord);
            }
            return o;
         }
         if ( value is IGxCollection )
         {
            JArray a = new JArray();
            foreach ( object item in (IEnumerable)value )
               a.Add(ToJson(item, includeState, inRecord));
            return a;
         }
         if ( value is DateTime )
            return new JValue(((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture));
         return new JValue(value);
      }

      internal static bool FromJsonText( object target, string s, GXBaseCollection<SdtMessages_Message> messages)
      {
         try
         {
            JsonTextReader reader = new JsonTextReader(new System.IO.StringReader(s ?? ""));
            reader.DateParseHandling = DateParseHandling.None;
            reader.FloatParseHandling = FloatParseHandling.Decimal;
            JToken token = JToken.ReadFrom(reader);
            if ( target is GxUserType ? token.Type != JTokenType.Object : token.Type != JTokenType.Array )
            {
               AddMessage(messages, "FromJsonError", "Unexpected JSON " + token.Type);
               return false;
            }
            FromJson(token, target.GetType(), target, ContextOf(target));
            return true;
         }
         catch ( Exception e ) when ( e is JsonException || e is FormatException || e is InvalidCastException || e is OverflowException )
         {
            AddMessage(messages, "FromJsonError", e.Message);
            return false;
         }
      }

      // Fills current (or a new value of type t) from the token and returns it.
      static object FromJson( JToken token, Type t, object current, IGxContext context)
      {
         if ( typeof(GxUserType).IsAssignableFrom(t) )
         {
            if ( token.Type != JTokenType.Object )
               return current;
            GxUserType u = (GxUserType)(current ?? NewItem(t, context));
            foreach ( JProperty jp in ((JObject)token).Properties() )
            {
               PropertyInfo p = Field(t, jp.Name);
               if ( p == null || !p.CanWrite )
                  continue;
               p.SetValue(u, FromJson(jp.Value, p.PropertyType, p.GetValue(u, null), u.context ?? context), null);
            }
            return u;
         }
         if ( typeof(IGxCollection).IsAssignableFrom(t) )
         {
            IList list = (IList)(current ?? Activator.CreateInstance(t));
            list.Clear();
            if ( token.Type == JTokenType.Array )
            {
               Type itemType = ItemType(t);
               IGxContext itemContext = ContextOf(list) ?? context;
               foreach ( JToken item in (JArray)token )
                  list.Add(FromJson(item, itemType, null, itemContext));
            }
            return list;
         }
         if ( token.Type == JTokenType.Null )
            return Scalar("", t);
         if ( token.Type == JTokenType.Object || token.Type == JTokenType.Array )
            return t == typeof(string) || t == typeof(object) ? token.ToString(Formatting.None) : current;
         object raw = ((JValue)token).Value;
         return Scalar(raw is bool ? StringUtil.BoolToStr((bool)raw) : Convert.ToString(raw, CultureInfo.InvariantCulture), t);
      }

      // Converts text to a field type; text that does not convert gives the type's empty value.
      static object Scalar( string text, Type t)
      {
         if ( t == typeof(string) || t == typeof(object) )
            return text;
         if ( t == typeof(DateTime) )
         {
            DateTime d;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
         }
         if ( t == typeof(bool) )
            return BooleanUtil.Val(text);
         if ( t == typeof(Guid) )
         {
            Guid g;
            return Guid.TryParse(text, out g) ? g : Guid.Empty;
         }
         decimal n = NumberUtil.Val(text, ".");
         return Convert.ChangeType(t == typeof(decimal) ? n : Math.Round(n), t, CultureInfo.InvariantCulture);
      }

      // ---- XML ----

      static string ElementName( Type t)
      {
         string n = t.Name;
         return n.StartsWith("Sdt", StringComparison.Ordinal) ? n.Substring(3) : n;
      }

      internal static string ToXmlText( GxUserType value, bool includeHeader, bool includeState, string name, string nameSpace)
      {
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         settings.Encoding = new UTF8Encoding(false);
         using ( XmlWriter w = XmlWriter.Create(stream, settings) )
         {
            w.WriteStartElement(string.IsNullOrEmpty(name) ? ElementName(value.GetType()) : name, nameSpace ?? "");
            WriteXmlContent(w, value, includeState, false, nameSpace ?? "");
            w.WriteEndElement();
         }
         return Encoding.UTF8.GetString(stream.ToArray());
      }

      static void WriteXmlContent( XmlWriter w, object value, bool includeState, bool inRecord, string ns)
      {
         GxUserType u = value as GxUserType;
         if ( u != null )
         {
            inRecord = inRecord || u is GxSilentTrnSdt;
            foreach ( PropertyInfo p in Fields(value.GetType()) )
            {
               string name = p.Name.Substring(6);
               if ( !includeState && inRecord && IsState(name) )
                  continue;
               object v = p.GetValue(value, null);
               if ( v == null )
                  continue;
               w.WriteStartElement(name, ns);
               WriteXmlContent(w, v, includeState, inRecord, ns);
               w.WriteEndElement();
            }
         }
         else if ( value is IGxCollection )
         {
            string itemName = value.GetType().GetField("itemName", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(value) as string;
            foreach ( object item in (IEnumerable)value )
            {
               w.WriteStartElement(string.IsNullOrEmpty(itemName) ? (item is GxUserType ? ElementName(item.GetType()) : "item") : itemName, ns);
               WriteXmlContent(w, item, includeState, inRecord, ns);
               w.WriteEndElement();
            }
         }
         else if ( value is DateTime )
            w.WriteString(((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture));
         else if ( value is bool )
            w.WriteString(StringUtil.BoolToStr((bool)value));
         else
            w.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
      }

      // Fills target from the root element of xml (a record's fields, or a collection's items).
      internal static bool FromXmlText( object target, string xml, GXBaseCollection<SdtMessages_Message> messages)
      {
         try
         {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml ?? "");
            FromXml(doc.DocumentElement, target.GetType(), target, ContextOf(target));
            return true;
         }
         catch ( Exception e ) when ( e is XmlException || e is FormatException || e is InvalidCastException || e is OverflowException )
         {
            AddMessage(messages, "FromXmlError", e.Message);
            return false;
         }
      }

      static object FromXml( XmlElement e, Type t, object current, IGxContext context)
      {
         if ( typeof(GxUserType).IsAssignableFrom(t) )
         {
            GxUserType u = (GxUserType)(current ?? NewItem(t, context));
            foreach ( XmlElement child in e.ChildNodes.OfType<XmlElement>() )
            {
               PropertyInfo p = Field(t, child.LocalName);
               if ( p == null || !p.CanWrite )
                  continue;
               p.SetValue(u, FromXml(child, p.PropertyType, p.GetValue(u, null), u.context ?? context), null);
            }
            return u;
         }
         if ( typeof(IGxCollection).IsAssignableFrom(t) )
         {
            IList list = (IList)(current ?? Activator.CreateInstance(t));
            list.Clear();
            Type itemType = ItemType(t);
            IGxContext itemContext = ContextOf(list) ?? context;
            foreach ( XmlElement child in e.ChildNodes.OfType<XmlElement>() )
               list.Add(FromXml(child, itemType, null, itemContext));
            return list;
         }
         return Scalar(e.InnerText, t);
      }
   }
}
