/*
 * Fills the EnableTracing value of a general-settings SDT when the SDT is not yet marked loaded.
 * It first asks the cache for the "GeneralSettings" entry under "com.genexus.gam.general". If a
 * non-blank value comes back, it parses the whole SDT from that JSON. Otherwise it reads the
 * SysPar row whose lowercased id is 'enabletracing' through cursor P00PZ2, converts its value to a
 * number and marks the SDT loaded. The helper class below defines that cursor and copies its two
 * columns into the arrays that initialize hands to the data store provider.
 */
namespace GeneXus.Security.API
{
   using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   public class getgeneralsettingenabletracing : GXProcedure
   {
      /// <summary>
      /// Creates and owns its own context, so cleanup closes its connections; both data stores are
      /// looked up from that context.
      /// </summary>
      public getgeneralsettingenabletracing( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Uses the caller's context and leaves its connections open at cleanup.
      /// </summary>
      public getgeneralsettingenabletracing( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// The SDT is passed by ref and filled in place; an SDT already marked loaded comes back
      /// unchanged.
      /// </summary>
      public void execute( ref SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
      {
         this.AV13GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
         initialize();
         executePrivate();
         aP0_GAMGeneralSettingSDT=this.AV13GAMGeneralSettingSDT;
      }

      public SdtGAMGeneralSettingSDT executeUdp( )
      {
         execute(ref aP0_GAMGeneralSettingSDT);
         return AV13GAMGeneralSettingSDT ;
      }

      /// <summary>
      /// Runs the read on a new instance through Submit, with a context configured from this one.
      /// </summary>
      public void executeSubmit( ref SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
      {
         getgeneralsettingenabletracing objgetgeneralsettingenabletracing;
         objgetgeneralsettingenabletracing = new getgeneralsettingenabletracing();
         objgetgeneralsettingenabletracing.AV13GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
         objgetgeneralsettingenabletracing.context.SetSubmitInitialConfig(context);
         objgetgeneralsettingenabletracing.initialize();
         Submit( executePrivateCatch,objgetgeneralsettingenabletracing);
         aP0_GAMGeneralSettingSDT=this.AV13GAMGeneralSettingSDT;
      }

      /// <summary>
      /// Writes any exception to the event log and rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getgeneralsettingenabletracing)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         /* Output device settings */
         if ( ! AV13GAMGeneralSettingSDT.gxTpr_Issdtloaded )
         {
            AV10GAMCacheKey = "GeneralSettings";
            GXt_char1 = AV11GAMCacheValue;
            // The cache lookup uses a repository and additional name that initialize has just
            // reset, and the key is passed by ref.
            new gamgetcache(context ).execute(  AV9CacheRepository,  "com.genexus.gam.general",  AV12GAMChacheAdditionalName, ref  AV10GAMCacheKey, out  AV8Cache, out  GXt_char1) ;
            AV11GAMCacheValue = GXt_char1;
            // A blank cached value, including one made only of trailing spaces, falls through to
            // the database read.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11GAMCacheValue)) )
            {
               AV13GAMGeneralSettingSDT.FromJSonString(AV11GAMCacheValue, null);
            }
            else
            {
               /* Using cursor P00PZ2 */
               pr_default.execute(0);
               while ( (pr_default.getStatus(0) != 101) )
               {
                  A36SysParId = P00PZ2_A36SysParId[0];
                  A37SysParVal = P00PZ2_A37SysParVal[0];
                  // The text value is parsed with "." as the decimal separator and cast to short,
                  // so "1" becomes 1. If no row matches, the SDT stays untouched and is not marked
                  // loaded.
                  AV13GAMGeneralSettingSDT.gxTpr_Enabletracing = (short)(NumberUtil.Val( A37SysParVal, ".")
                  );
                  AV13GAMGeneralSettingSDT.gxTpr_Issdtloaded = true;
                  // Only the first row is used, and the query already asks for at most one.
                  if (true) break;
               }
               pr_default.close(0);
            }
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// The two one-element arrays are the buffers the provider fills for cursor 0, in the same
      /// order in which getResults writes buf[0] and buf[1].
      /// </summary>
      public override void initialize( )
      {
         AV10GAMCacheKey = "";
         AV11GAMCacheValue = "";
         GXt_char1 = "";
         AV9CacheRepository = new SdtCacheRepository(context);
         AV12GAMChacheAdditionalName = "";
         AV8Cache = new GeneXus.Utils.CacheAPI();
         scmdbuf = "";
         P00PZ2_A36SysParId = new string[] {""} ;
         P00PZ2_A37SysParVal = new string[] {""} ;
         A36SysParId = "";
         A37SysParVal = "";
         pr_default = new DataStoreProvider(context, new getgeneralsettingenabletracing__default(),
            new Object[][] {
                new Object[] {
               P00PZ2_A36SysParId, P00PZ2_A37SysParVal
               }
            }
         );
      }

      private string AV10GAMCacheKey ;
      private string GXt_char1 ;
      private string scmdbuf ;
      private string A36SysParId ;
      private string A37SysParVal ;
      private string AV11GAMCacheValue ;
      private string AV12GAMChacheAdditionalName ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ;
      private IDataStoreProvider pr_default ;
      private string[] P00PZ2_A36SysParId ;
      private string[] P00PZ2_A37SysParVal ;
      private GeneXus.Utils.CacheAPI AV8Cache ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtGAMGeneralSettingSDT AV13GAMGeneralSettingSDT ;
   }

   /// <summary>
   /// Holds the SQL definition and the column mapping for the single cursor used above.
   /// </summary>
   public class getgeneralsettingenabletracing__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      /// <summary>
      /// The definitions are built once into a static array, which all instances share and reuse
      /// afterward.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00PZ2;
            prmP00PZ2 = new Object[] {
            };
            // The match is on LOWER(SysParId), so the row is found whatever case its id is stored
            // in; the query takes no parameters and its caching is off.
            def= new CursorDef[] {
                new CursorDef("P00PZ2", "SELECT TOP 1 [SysParId], [SysParVal] FROM gam.[SysPar] WITH (NOLOCK) WHERE LOWER([SysParId]) = 'enabletracing' ORDER BY [SysParId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00PZ2,1, GxCacheFrequency.OFF,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Cursor 0 copies column 1, up to 30 characters, into the id buffer and column 2,
               // up to 254 characters, into the value buffer.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  return;
         }
      }

      /// <summary>
      /// The cursor runs against the "GAM" data store.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
