/*
 * Recovers the plain user name of a repository connection whose Username holds encrypted text.
 * executePrivate looks up the repository row whose GUID equals the connection's Repository value
 * and gets a key from gamreturnrepositorykey using that row's RepVer and RepUpg. It decrypts
 * Username with that key and splits the result into a name and a trailing six-character checksum.
 * The name replaces Username only when the checksum recomputed from it matches; otherwise the
 * connection is left as passed. The connection is changed in place and also handed back through
 * the ref parameter.
 */
using System.Data.Common;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using System;
using System.Data;
using System.Xml.Serialization;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	public class gamrepconnectiondecrypt : GXProcedure
	{
		public gamrepconnectiondecrypt( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			context.SetDefaultTheme("Modern");
		}

		public gamrepconnectiondecrypt( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The ref parameter hands the connection back to the caller after decryption, and the same
		/// object is also changed in place.
		/// </summary>
		public void execute( ref SdtConnection aP0_Connection )
		{
			this.AV9Connection = aP0_Connection;
			initialize();
			executePrivate();
			aP0_Connection=this.AV9Connection;
		}

		public SdtConnection executeUdp( )
		{
			this.AV9Connection = aP0_Connection;
			initialize();
			executePrivate();
			aP0_Connection=this.AV9Connection;
			return AV9Connection ;
		}

		public void executeSubmit( ref SdtConnection aP0_Connection )
		{
			gamrepconnectiondecrypt objgamrepconnectiondecrypt;
			objgamrepconnectiondecrypt = new gamrepconnectiondecrypt();
			objgamrepconnectiondecrypt.AV9Connection = aP0_Connection;
			objgamrepconnectiondecrypt.context.SetSubmitInitialConfig(context);
			objgamrepconnectiondecrypt.initialize();
			// The queued copy works on its own fields after this method has returned.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgamrepconnectiondecrypt);
			aP0_Connection=this.AV9Connection;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamrepconnectiondecrypt)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00FN2 */
			pr_default.execute(0, new Object[] {AV9Connection.gxTpr_Repository});
			// The loop runs while the cursor's status is not 101, and the break at its end limits
			// it to one pass.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A285RepGUID = P00FN2_A285RepGUID[0];
				A200RepVer = P00FN2_A200RepVer[0];
				A201RepUpg = P00FN2_A201RepUpg[0];
				A1RepId = P00FN2_A1RepId[0];
				// The key depends only on the repository's RepVer and RepUpg; the other two
				// arguments are passed as empty strings.
				new gamreturnrepositorykey(context ).execute(  "",  A200RepVer,  "",  A201RepUpg, out  AV14Repkey) ;
				AV12TxtToDecrypt = Decrypt64( AV9Connection.gxTpr_Username, AV14Repkey);
				// The text is trimmed before it is measured, so padding does not shift where the
				// checksum is cut.
				AV12TxtToDecrypt = StringUtil.Trim( AV12TxtToDecrypt);
				// At least seven characters are needed: six for the checksum and one or more for
				// the name. Shorter text leaves Username unchanged.
				if ( StringUtil.Len( AV12TxtToDecrypt) > 6 )
				{
					// Positions are 1-based. Example: a decrypted value of length 10 gives the
					// checksum from positions 5 to 10 and the name from positions 1 to 4.
					AV8ChkSum = StringUtil.Substring( AV12TxtToDecrypt, StringUtil.Len( AV12TxtToDecrypt) - 5, 6);
					AV13UserName = StringUtil.Substring( AV12TxtToDecrypt, 1, StringUtil.Len( AV12TxtToDecrypt) - 6);
					AV10NewChkSum = Crypto.CheckSum( StringUtil.Trim( AV13UserName), 6);
					// A mismatch, such as one caused by a wrong key, keeps the encrypted Username
					// as it was.
					if ( StringUtil.StrCmp(StringUtil.Trim( AV8ChkSum), StringUtil.Trim( AV10NewChkSum)) == 0 )
					{
						AV9Connection.gxTpr_Username = AV13UserName;
					}
				}
				/* Only the first matching repository is used. */
				if (true) break;
			}
			// Closed after the single pass, whether or not a row was found.
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			scmdbuf = "";
			// These one-slot arrays are the buffers that getResults fills for each fetched row.
			// The provider receives them in the column order of the SELECT.
			P00FN2_A285RepGUID = new string[] {""} ;
			P00FN2_A200RepVer = new string[] {""} ;
			P00FN2_A201RepUpg = new string[] {""} ;
			P00FN2_A1RepId = new int[1] ;
			A285RepGUID = "";
			A200RepVer = "";
			A201RepUpg = "";
			AV14Repkey = "";
			AV12TxtToDecrypt = "";
			AV8ChkSum = "";
			AV13UserName = "";
			AV10NewChkSum = "";
			pr_default = new DataStoreProvider(context, new gamrepconnectiondecrypt__default(),
				new Object[][] {
					new Object[] {
					P00FN2_A285RepGUID, P00FN2_A200RepVer, P00FN2_A201RepUpg, P00FN2_A1RepId
					}
				}
			);
			context.Gx_err = 0;
			return  ;
		}

		private int A1RepId ;
		private string scmdbuf ;
		private string A285RepGUID ;
		private string A200RepVer ;
		private string A201RepUpg ;
		private string AV14Repkey ;
		private string AV12TxtToDecrypt ;
		private string AV8ChkSum ;
		private string AV10NewChkSum ;
		private string AV13UserName ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtConnection aP0_Connection ;
		private IDataStoreProvider pr_default ;
		private string[] P00FN2_A285RepGUID ;
		private string[] P00FN2_A200RepVer ;
		private string[] P00FN2_A201RepUpg ;
		private int[] P00FN2_A1RepId ;
		private SdtConnection AV9Connection ;
	}

	public class gamrepconnectiondecrypt__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00FN2;
				 prmP00FN2 = new Object[] {
				new Object[] {"@AV9Connection__Repository",SqlDbType.NChar,40,0}
				};
				// The query reads with NOLOCK and is registered with the HARDLY_EVER cache
				// frequency.
				def= new CursorDef[] {
					new CursorDef("P00FN2", "SELECT [RepGUID], [RepVer], [RepUpg], [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepGUID] = @AV9Connection__Repository ORDER BY [RepGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_NOREMOTE, false, this,prmP00FN2,1, GxCacheFrequency.HARDLY_EVER ,true,true )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// The lengths 40, 60 and 60 bound the strings read. The column order must
					// match the buffers passed in initialize.
					case 0:
						((string[]) buf[0])[0] = rslt.getString(1, 40);
						((string[]) buf[1])[0] = rslt.getString(2, 60);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((int[]) buf[3])[0] = rslt.getInt(4);
						return;
			}
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
					case 0:
						stmt.SetParameter(1, (string)parms[0]);
						return;
			}
		}

		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
