/*
 * Loads one security policy of a repository, identified by RepId and SecPolId, into an
 * SdtSecurityPolicy prepared as a copy of it. Cursor 0 reads the policy row, whose values fill the
 * result with the GUID left empty and with non-blank name and description wrapped in the "%1 -
 * Copy" message. Cursor 1 then adds one language entry per translation row, with its names and
 * descriptions marked the same way. initialize must run before executePrivate because it binds the
 * single-element row buffers that both cursors fill to the data store provider. If no policy row
 * matches, the caller gets the empty SdtSecurityPolicy created in execute.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// GeneXus.Security.API.securitypolicyloader
	/// </summary>
	public class securitypolicyloader : GXProcedure
	{
	   public securitypolicyloader( )
		{
			// Owns its context and data stores; IsMain true makes cleanup close its connections.
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public securitypolicyloader( IGxContext context )
		{
			// Shared context: IsMain false leaves the caller's connections open after cleanup.
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

	  public void release( )
	  {
	  }

		public void execute( int aP0_RepId ,
							 int aP1_SecPolId ,
							 out SdtSecurityPolicy aP2_Gxm1securitypolicy )
		{
			// The keys go straight into the fields that both cursors take as parameters;
			// initialize does not reset them, so they keep these values through the run.
			this.A1RepId = aP0_RepId;
			this.A16SecPolId = aP1_SecPolId;
			this.Gxm1securitypolicy = new SdtSecurityPolicy(context) ;
			initialize();
			executePrivate();
			aP2_Gxm1securitypolicy=this.Gxm1securitypolicy;
		}

		public SdtSecurityPolicy executeUdp( int aP0_RepId ,
											 int aP1_SecPolId )
		{
			// The out value is routed through a field, and the same policy object is returned.
			execute(aP0_RepId, aP1_SecPolId, out aP2_Gxm1securitypolicy);
			return Gxm1securitypolicy ;
		}

		public void executeSubmit( int aP0_RepId ,
									int aP1_SecPolId ,
									out SdtSecurityPolicy aP2_Gxm1securitypolicy )
		{
			securitypolicyloader objsecuritypolicyloader;
			// Runs the load on a thread-pool thread in a new instance, whose own context is seeded
			// with the caller's submit settings.
			objsecuritypolicyloader = new securitypolicyloader();
			objsecuritypolicyloader.A1RepId = aP0_RepId;
			objsecuritypolicyloader.A16SecPolId = aP1_SecPolId;
			objsecuritypolicyloader.Gxm1securitypolicy = new SdtSecurityPolicy(context) ;
			objsecuritypolicyloader.context.SetSubmitInitialConfig(context);
			objsecuritypolicyloader.initialize();
			ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)),objsecuritypolicyloader);
			// The out value is this instance's policy field, assigned without waiting for the
			// queued load.
			aP2_Gxm1securitypolicy=this.Gxm1securitypolicy;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((securitypolicyloader)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs the exception, then rethrows it on the pool thread.
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00082 */
			pr_default.execute(0, new Object[] {A1RepId, A16SecPolId});
			// Status 101 from the cursor ends the loop once no row is available; with no matching
			// policy the body never runs.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Each read copies column values out of element 0 of the buffers the provider
				// fills for the current row.
				A1028SecPolActSesPerUser = P00082_A1028SecPolActSesPerUser[0] ;
				A23SecPolSesTimeOut = P00082_A23SecPolSesTimeOut[0] ;
				A909SecPolOauthTokenExpire = P00082_A909SecPolOauthTokenExpire[0] ;
				A1039SecPolOauthTokenMaxRenew = P00082_A1039SecPolOauthTokenMaxRenew[0] ;
				A1027SecPolOauthGrantExpire = P00082_A1027SecPolOauthGrantExpire[0] ;
				A20SecPolPerChgPwd = P00082_A20SecPolPerChgPwd[0] ;
				A24SecPolMinLenPwd = P00082_A24SecPolMinLenPwd[0] ;
				A25SecPolAmoCharNumericPwd = P00082_A25SecPolAmoCharNumericPwd[0] ;
				A910SecPolAmoCharUpperCasePwd = P00082_A910SecPolAmoCharUpperCasePwd[0] ;
				A911SecPolAmoCharSpecialPwd = P00082_A911SecPolAmoCharSpecialPwd[0] ;
				A26SecPolAmoHisPwd = P00082_A26SecPolAmoHisPwd[0] ;
				A1034SecPolFrecMinChangePwd = P00082_A1034SecPolFrecMinChangePwd[0] ;
				A35SecPolName = P00082_A35SecPolName[0] ;
				n35SecPolName = P00082_n35SecPolName[0] ;
				A846SecPolDsc = P00082_A846SecPolDsc[0] ;
				n846SecPolDsc = P00082_n846SecPolDsc[0] ;
				Gxm1securitypolicy.gxTpr_Repid = A1RepId;
				Gxm1securitypolicy.gxTpr_Secpolid = A16SecPolId;
				// The GUID is set to empty; cursor 0 does not read one.
				Gxm1securitypolicy.gxTpr_Secpolguid = "";
				Gxm1securitypolicy.gxTpr_Secpolactsesperuser = A1028SecPolActSesPerUser;
				Gxm1securitypolicy.gxTpr_Secpolsestimeout = A23SecPolSesTimeOut;
				Gxm1securitypolicy.gxTpr_Secpoloauthtokenexpire = A909SecPolOauthTokenExpire;
				Gxm1securitypolicy.gxTpr_Secpoloauthtokenmaxrenew = A1039SecPolOauthTokenMaxRenew;
				Gxm1securitypolicy.gxTpr_Secpoloauthgrantexpire = A1027SecPolOauthGrantExpire;
				Gxm1securitypolicy.gxTpr_Secpolperchgpwd = A20SecPolPerChgPwd;
				Gxm1securitypolicy.gxTpr_Secpolminlenpwd = A24SecPolMinLenPwd;
				Gxm1securitypolicy.gxTpr_Secpolamocharnumericpwd = A25SecPolAmoCharNumericPwd;
				Gxm1securitypolicy.gxTpr_Secpolamocharuppercasepwd = A910SecPolAmoCharUpperCasePwd;
				Gxm1securitypolicy.gxTpr_Secpolamocharspecialpwd = A911SecPolAmoCharSpecialPwd;
				Gxm1securitypolicy.gxTpr_Secpolamohispwd = A26SecPolAmoHisPwd;
				Gxm1securitypolicy.gxTpr_Secpolfrecminchangepwd = A1034SecPolFrecMinChangePwd;
				// A non-blank name is trimmed and put into the "%1 - Copy" message fetched through
				// context.GetMessage, so "Strong " becomes "Strong - Copy" with that default text;
				// a blank or all-space name passes through unchanged.
				Gxm1securitypolicy.gxTpr_Secpolname = (string.IsNullOrEmpty(StringUtil.RTrim( A35SecPolName)) ? A35SecPolName : StringUtil.Format( context.GetMessage( "%1 - Copy", ""), StringUtil.Trim( A35SecPolName), "", "", "", "", "", "", "", ""));
				// The description follows the same rule as the name.
				Gxm1securitypolicy.gxTpr_Secpoldsc = (string.IsNullOrEmpty(StringUtil.RTrim( A846SecPolDsc)) ? A846SecPolDsc : StringUtil.Format( context.GetMessage( "%1 - Copy", ""), StringUtil.Trim( A846SecPolDsc), "", "", "", "", "", "", "", ""));
				/* Using cursor P00083 */
				pr_default.execute(1, new Object[] {A1RepId, A16SecPolId});
				// Cursor 1 reads the translation rows for the same RepId and SecPolId, nested so
				// that it runs for the single policy row processed.
				while ( (pr_default.getStatus(1) != 101) )
				{
					A690SecPolLngId = P00083_A690SecPolLngId[0] ;
					A691SecPolNameLng = P00083_A691SecPolNameLng[0] ;
					A845SecPolDscLng = P00083_A845SecPolDscLng[0] ;
					n845SecPolDscLng = P00083_n845SecPolDscLng[0] ;
					// Each translation row yields a new language object in Lng; the language ID is
					// copied as is.
					Gxm2securitypolicy_lng = new SdtSecurityPolicy_Language(context);
					Gxm1securitypolicy.gxTpr_Lng.Add(Gxm2securitypolicy_lng, 0);
					Gxm2securitypolicy_lng.gxTpr_Secpollngid = A690SecPolLngId;
					// Translated names and descriptions get the same "%1 - Copy" wrapping as the
					// main name, and blank values are kept unchanged.
					Gxm2securitypolicy_lng.gxTpr_Secpolnamelng = (string.IsNullOrEmpty(StringUtil.RTrim( A691SecPolNameLng)) ? A691SecPolNameLng : StringUtil.Format( context.GetMessage( "%1 - Copy", ""), StringUtil.Trim( A691SecPolNameLng), "", "", "", "", "", "", "", ""));
					Gxm2securitypolicy_lng.gxTpr_Secpoldsclng = (string.IsNullOrEmpty(StringUtil.RTrim( A845SecPolDscLng)) ? A845SecPolDscLng : StringUtil.Format( context.GetMessage( "%1 - Copy", ""), StringUtil.Trim( A845SecPolDscLng), "", "", "", "", "", "", "", ""));
					pr_default.readNext(1);
				}
				// Cursor 1 is closed first; the break that follows stops after the first policy
				// row, so at most one policy is loaded even if more rows match.
				pr_default.close(1);
				/* Exiting from a For First loop. */
				if (true) break;
			}
			// Cursor 0 is closed whether or not a row was found, before cleanup runs.
			pr_default.close(0);
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only a self-created context has its connections closed here.
			if (IsMain)
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			scmdbuf = "";
			// Each buffer is a one-element array because reads take the current row from index 0;
			// the arrays are handed over by position in the Object[][] below, one group per
			// cursor.
			P00082_A1RepId = new int[1] ;
			P00082_A16SecPolId = new int[1] ;
			P00082_A1028SecPolActSesPerUser = new short[1] ;
			P00082_A23SecPolSesTimeOut = new short[1] ;
			P00082_A909SecPolOauthTokenExpire = new int[1] ;
			P00082_A1039SecPolOauthTokenMaxRenew = new short[1] ;
			P00082_A1027SecPolOauthGrantExpire = new int[1] ;
			P00082_A20SecPolPerChgPwd = new short[1] ;
			P00082_A24SecPolMinLenPwd = new short[1] ;
			P00082_A25SecPolAmoCharNumericPwd = new short[1] ;
			P00082_A910SecPolAmoCharUpperCasePwd = new short[1] ;
			P00082_A911SecPolAmoCharSpecialPwd = new short[1] ;
			P00082_A26SecPolAmoHisPwd = new short[1] ;
			P00082_A1034SecPolFrecMinChangePwd = new short[1] ;
			P00082_A35SecPolName = new string[] {""} ;
			P00082_n35SecPolName = new bool[] {false} ;
			P00082_A846SecPolDsc = new string[] {""} ;
			P00082_n846SecPolDsc = new bool[] {false} ;
			A35SecPolName = "";
			A846SecPolDsc = "";
			P00083_A1RepId = new int[1] ;
			P00083_A16SecPolId = new int[1] ;
			P00083_A690SecPolLngId = new string[] {""} ;
			P00083_A691SecPolNameLng = new string[] {""} ;
			P00083_A845SecPolDscLng = new string[] {""} ;
			P00083_n845SecPolDscLng = new bool[] {false} ;
			A690SecPolLngId = "";
			A691SecPolNameLng = "";
			A845SecPolDscLng = "";
			// Placeholder language object; executePrivate replaces it with a new one for every
			// translation row.
			Gxm2securitypolicy_lng = new SdtSecurityPolicy_Language(context);
			// The first inner array serves cursor 0 (the policy row) and the second serves cursor
			// 1 (translation rows), matching the indexes used in executePrivate;
			// securitypolicyloader__default is passed along with them.
			pr_default = new DataStoreProvider(context, new securitypolicyloader__default(),
				new Object[][] {
					new Object[] {
					P00082_A1RepId, P00082_A16SecPolId, P00082_A1028SecPolActSesPerUser, P00082_A23SecPolSesTimeOut, P00082_A909SecPolOauthTokenExpire, P00082_A1039SecPolOauthTokenMaxRenew, P00082_A1027SecPolOauthGrantExpire, P00082_A20SecPolPerChgPwd, P00082_A24SecPolMinLenPwd, P00082_A25SecPolAmoCharNumericPwd,
					P00082_A910SecPolAmoCharUpperCasePwd, P00082_A911SecPolAmoCharSpecialPwd, P00082_A26SecPolAmoHisPwd, P00082_A1034SecPolFrecMinChangePwd, P00082_A35SecPolName, P00082_n35SecPolName, P00082_A846SecPolDsc, P00082_n846SecPolDsc
					}
					, new Object[] {
					P00083_A1RepId, P00083_A16SecPolId, P00083_A690SecPolLngId, P00083_A691SecPolNameLng, P00083_A845SecPolDscLng, P00083_n845SecPolDscLng
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short A1028SecPolActSesPerUser ;
		private short A23SecPolSesTimeOut ;
		private short A1039SecPolOauthTokenMaxRenew ;
		private short A20SecPolPerChgPwd ;
		private short A24SecPolMinLenPwd ;
		private short A25SecPolAmoCharNumericPwd ;
		private short A910SecPolAmoCharUpperCasePwd ;
		private short A911SecPolAmoCharSpecialPwd ;
		private short A26SecPolAmoHisPwd ;
		private short A1034SecPolFrecMinChangePwd ;
		/// <summary>
		/// Inputs from execute, also passed as parameters to both cursors.
		/// </summary>
		private int A1RepId ;
		private int A16SecPolId ;
		private int A909SecPolOauthTokenExpire ;
		private int A1027SecPolOauthGrantExpire ;
		private string scmdbuf ;
		private string A35SecPolName ;
		private string A846SecPolDsc ;
		private string A690SecPolLngId ;
		private string A691SecPolNameLng ;
		private string A845SecPolDscLng ;
		private bool n35SecPolName ;
		private bool n846SecPolDsc ;
		private bool n845SecPolDscLng ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Row buffers for cursor 0, filled by the provider; only element 0 is used.
		/// </summary>
		private int[] P00082_A1RepId ;
		private int[] P00082_A16SecPolId ;
		private short[] P00082_A1028SecPolActSesPerUser ;
		private short[] P00082_A23SecPolSesTimeOut ;
		private int[] P00082_A909SecPolOauthTokenExpire ;
		private short[] P00082_A1039SecPolOauthTokenMaxRenew ;
		private int[] P00082_A1027SecPolOauthGrantExpire ;
		private short[] P00082_A20SecPolPerChgPwd ;
		private short[] P00082_A24SecPolMinLenPwd ;
		private short[] P00082_A25SecPolAmoCharNumericPwd ;
		private short[] P00082_A910SecPolAmoCharUpperCasePwd ;
		private short[] P00082_A911SecPolAmoCharSpecialPwd ;
		private short[] P00082_A26SecPolAmoHisPwd ;
		private short[] P00082_A1034SecPolFrecMinChangePwd ;
		private string[] P00082_A35SecPolName ;
		private bool[] P00082_n35SecPolName ;
		private string[] P00082_A846SecPolDsc ;
		private bool[] P00082_n846SecPolDsc ;
		/// <summary>
		/// Row buffers for cursor 1, refilled for each translation row read.
		/// </summary>
		private int[] P00083_A1RepId ;
		private int[] P00083_A16SecPolId ;
		private string[] P00083_A690SecPolLngId ;
		private string[] P00083_A691SecPolNameLng ;
		private string[] P00083_A845SecPolDscLng ;
		private bool[] P00083_n845SecPolDscLng ;
		private SdtSecurityPolicy aP2_Gxm1securitypolicy ;
		/// <summary>
		/// The result being built; Gxm2securitypolicy_lng is the language entry being filled at the
		/// moment.
		/// </summary>
		private SdtSecurityPolicy Gxm1securitypolicy ;
		private SdtSecurityPolicy_Language Gxm2securitypolicy_lng ;
	}

}
