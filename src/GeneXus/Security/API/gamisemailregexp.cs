/*
 * Reports whether a text looks like an email address. A non-blank text is matched against the
 * email regular expression from the general settings. That expression is read first from the cache
 * and, when the cached value is empty, from the SysPar row whose id is 'emailregexp'. When no
 * expression is found, a built-in pattern is used instead, and blank text returns false without
 * any lookup. The helper class below defines the single query on the database path and maps its
 * two columns into the buffers that S111 reads.
 */
using GeneXus.Cache;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.ADO;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Security.Api;
using GeneXus.Security.Api.cryptography;
using GeneXus.Security.Api.JSONWebTokenConfiguration;
using GeneXus.Security.Api.OAuthConfiguration;
using GeneXus.Security.Api.SAML;
using System;
namespace GeneXus.Security.API
{
	public class gamisemailregexp : GXProcedure
	{
		public gamisemailregexp( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore( "GAM");
			dsDefault = context.GetDataStore( "Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		/// <summary>
		/// Shares the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public gamisemailregexp( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore( "GAM");
			dsDefault = context.GetDataStore( "Gam");
		}

		public void execute( string aP0_Text ,
		                     out bool aP1_isEmail )
		{
			this.AV9Text = aP0_Text;
			this.AV8isEmail = false ;
			// initialize does not touch the text input, so the value stored above survives.
			initialize();
			executePrivate();
			aP1_isEmail=this.AV8isEmail;
		}

		/// <summary>
		/// Returns the match result directly; the out field only serves as the target for execute.
		/// </summary>
		public bool executeUdp( string aP0_Text )
		{
			execute(aP0_Text, out aP1_isEmail);
			return AV8isEmail ;
		}

		public void executeSubmit( string aP0_Text ,
		                           out bool aP1_isEmail )
		{
			gamisemailregexp objgamisemailregexp;
			objgamisemailregexp = new gamisemailregexp();
			objgamisemailregexp.AV9Text = aP0_Text;
			objgamisemailregexp.AV8isEmail = false ;
			objgamisemailregexp.context.SetSubmitInitialConfig(context);
			objgamisemailregexp.initialize();
			// Runs executePrivateCatch on the new instance that holds the copied text.
			Submit( executePrivateCatch,objgamisemailregexp);
			aP1_isEmail=this.AV8isEmail;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamisemailregexp)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV8isEmail = false;
			// RTrim turns a whitespace-only text into a blank one, so such input returns false
			// without reading the settings.
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV9Text)) ) )
			{
				// S111 fills the settings object; it clears returnInSub at its start, and the
				// check below exits early through cleanup when the flag is set.
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				// A configured expression takes precedence, and an empty one falls through to the
				// built-in pattern.
				if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMGeneralSettingSDT.gxTpr_Emailregularexpression)) ) )
				{
					if ( GxRegex.IsMatch( AV9Text, AV10GAMGeneralSettingSDT.gxTpr_Emailregularexpression) )
					{
						AV8isEmail = true ;
					}
					else
					{
						AV8isEmail = false ;
					}
				}
				else
				{
					if ( GxRegex.IsMatch( AV9Text, "^((\\w+([-+.']\\w+)*[-+.']?@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)|(\\s*))$") )
					{
						AV8isEmail = true ;
					}
					else
					{
						AV8isEmail = false ;
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// Loads the general settings from the cache under key "GeneralSettings" in
		/// "com.genexus.gam.general", using the cache repository that initialize creates fresh.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			AV13GAMCacheKey = "GeneralSettings";
			GXt_char1 = AV14GAMCacheValue;
			new gamgetcache(context ).execute(  AV12CacheRepository, "com.genexus.gam.general", AV15GAMChacheAdditionalName, ref  AV13GAMCacheKey, out  AV11Cache, out  GXt_char1) ;
			AV14GAMCacheValue = GXt_char1;
			// A non-empty cached value is JSON for the whole settings object; otherwise only the
			// email expression is filled in from the database.
			if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( AV14GAMCacheValue)) ) )
			{
				AV10GAMGeneralSettingSDT.FromJSonString(AV14GAMCacheValue, null);
			}
			else
			{
				/* Using cursor P00EH2 */
				pr_default.execute(0);
				// Status 101 marks the end of the cursor, and the loop breaks after the first row,
				// so at most one row is read, in line with the TOP 1 query.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A36SysParId = P00EH2_A36SysParId[0];
					A37SysParVal = P00EH2_A37SysParVal[0];
					// Trim drops padding from the stored value before it is used as a pattern.
					AV10GAMGeneralSettingSDT.gxTpr_Emailregularexpression = StringUtil.Trim( A37SysParVal);
					/* Exit For each command. Update data (if necessary), close cursors & exit. */
					if (true) break;
					/* End For */
				}
				// The cursor is closed on both paths, whether or not a row was found.
				pr_default.close(0);
			}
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
		/// Creates the settings object, the cache helpers and the single-slot buffers that the data
		/// provider fills for cursor 0.
		/// </summary>
		public override void initialize( )
		{
			AV10GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV13GAMCacheKey = "";
			AV14GAMCacheValue = "";
			GXt_char1 = "";
			AV12CacheRepository = new SdtCacheRepository(context);
			AV15GAMChacheAdditionalName = "";
			AV11Cache = new CacheAPI();
			scmdbuf = "";
			P00EH2_A36SysParId = new string[] {""} ;
			P00EH2_A37SysParVal = new string[] {""} ;
			A36SysParId = "";
			A37SysParVal = "";
			pr_default = new DataStoreProvider(context, new gamisemailregexp__default(),
				new Object[][] {
					new Object[] {
					P00EH2_A36SysParId, P00EH2_A37SysParVal
					}
				}
			);
		}

		private string AV13GAMCacheKey ;
		private string GXt_char1 ;
		private String scmdbuf;
		private String A36SysParId;
		private String A37SysParVal;
		private bool AV8isEmail ;
		private bool returnInSub ;
		private string AV9Text;
		private string AV14GAMCacheValue ;
		private string AV15GAMChacheAdditionalName ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		private String[] P00EH2_A36SysParId;
		private String[] P00EH2_A37SysParVal;
		private bool aP1_isEmail ;
		private CacheAPI AV11Cache ;
		private SdtCacheRepository AV12CacheRepository ;
		private SdtGAMGeneralSettingSDT AV10GAMGeneralSettingSDT ;
	}

	/// <summary>
	/// Query helper for the "GAM" data store, with one cursor that selects the SysPar row whose
	/// lowercased id is 'emailregexp'.
	/// </summary>
	public class gamisemailregexp__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		private static CursorDef[] def;
		/// <summary>
		/// def is static and is built only while it is null, so all instances share one cursor
		/// definition.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new CursorDef[] {
						new CursorDef("P00EH2", "SELECT TOP 1 [SysParId], [SysParVal] FROM gam.[SysPar] WITH (NOLOCK) WHERE LOWER([SysParId]) = 'emailregexp' ORDER BY [SysParId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {} ,1, GxCacheFrequency.OFF,false,true )
					};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
						// Cursor 0 reads the id as up to 30 characters and the value as up to 254
						// characters, each into the first slot of its buffer.
						case 0 :
							((String[]) buf[0])[0] = rslt.getString(1, 30);
							((String[]) buf[1])[0] = rslt.getString(2, 254);
							return;
			}
		}

		/// <summary>
		/// The query takes no parameters, so the base implementation is used.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,
		                                     IFieldSetter stmt ,
		                                     Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

	}

}
