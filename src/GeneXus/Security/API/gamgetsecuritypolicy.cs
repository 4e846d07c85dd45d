/*
 * Finds the security policy that applies to a user in a GAM repository and loads its data. The
 * policy id is looked for in order: first the user's own repository entry, then the policy of the
 * user's main role (or of the repository's default role when no role is known), then the
 * repository's default policy id. The first non-zero value wins. A non-zero id goes to
 * gamgetsecuritypolicydata, which fills the returned policy and errors; otherwise error 208 is
 * added. Each lookup reads at most one row through cursors 0 to 2 of pr_default, whose row buffers
 * initialize sets up.
 */
using System;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Http;
using System.Xml.Serialization;
using GeneXus.Programs;

namespace GeneXus.Security.API{
	public class gamgetsecuritypolicy : GXProcedure
   {
	   /// <summary>
	   /// Standalone entry: has its own context, and IsMain makes cleanup close its connections.
	   /// Both data stores are looked up by name.
	   /// </summary>
	   public gamgetsecuritypolicy()
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public gamgetsecuritypolicy( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           out SdtSecurityPolicySDT aP2_SecurityPolicy ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV8UserGUID = aP1_UserGUID;
         this.AV15SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize recreates AV15SecurityPolicy and AV18Errors, so the objects built just above
         // are replaced before executePrivate runs.
         initialize();
         executePrivate();
         aP2_SecurityPolicy=this.AV15SecurityPolicy;
         aP3_Errors=this.AV18Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_UserGUID ,
                                                       out SdtSecurityPolicySDT aP2_SecurityPolicy )
      {
         execute(aP0_CacheRepository, aP1_UserGUID, out aP2_SecurityPolicy, out aP3_Errors);
         return AV18Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID ,
                                 out SdtSecurityPolicySDT aP2_SecurityPolicy ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         gamgetsecuritypolicy objgamgetsecuritypolicy;
         objgamgetsecuritypolicy = new gamgetsecuritypolicy();
         objgamgetsecuritypolicy.AV10CacheRepository = aP0_CacheRepository;
         objgamgetsecuritypolicy.AV8UserGUID = aP1_UserGUID;
         objgamgetsecuritypolicy.AV15SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         objgamgetsecuritypolicy.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamgetsecuritypolicy.context.SetSubmitInitialConfig(context);
         objgamgetsecuritypolicy.initialize();
         // executePrivate runs on the new instance through Submit, with executePrivateCatch as the
         // callback.
         Submit( executePrivateCatch,objgamgetsecuritypolicy);
         aP2_SecurityPolicy=this.AV15SecurityPolicy;
         aP3_Errors=this.AV18Errors;
      }

      void executePrivateCatch( object stateInfo )
      {
         // Writes any exception from executePrivate to the event log, then rethrows it.
         try
         {
            ((gamgetsecuritypolicy)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Starts each run from an empty policy; gamgetsecuritypolicydata fills it by ref.
         AV15SecurityPolicy = new SdtSecurityPolicySDT(context);
         // Any positive Enabletracing value turns tracing on. The repository id is printed as up
         // to 9 digits with no decimals.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMGetSecurityPolicy ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:" + StringUtil.Trim( AV8UserGUID));
         }
         // A blank GUID skips the user lookup and leaves the policy and role ids untouched, so
         // with both at zero the default-role lookup below runs.
         if ( ! string.IsNullOrEmpty(StringUtil.RTrim( AV8UserGUID)) )
         {
            /* Using cursor P000O2 */
            pr_default.execute(0, new Object[] {AV8UserGUID, AV10CacheRepository.gxTpr_Id});
            // Rows are copied out of the one-element P000O2 buffers. The unconditional break means
            // only the first row matched by GUID and repository id is used.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1RepId = P000O2_A1RepId[0];
               A286UserGUID = P000O2_A286UserGUID[0];
               A1040UserIsDevice = P000O2_A1040UserIsDevice[0];
               A60UserRepSecPolId = P000O2_A60UserRepSecPolId[0];
               n60UserRepSecPolId = P000O2_n60UserRepSecPolId[0];
               A503UserRepMainRoleId = P000O2_A503UserRepMainRoleId[0];
               n503UserRepMainRoleId = P000O2_n503UserRepMainRoleId[0];
               A1040UserIsDevice = P000O2_A1040UserIsDevice[0];
               OV20IsAutoRegisteredUser = AV20IsAutoRegisteredUser;
               AV20IsAutoRegisteredUser = A1040UserIsDevice;
               AV12SecurityPolicyId = A60UserRepSecPolId;
               // The main role is kept only when the user entry carries no policy id, and it picks
               // which role lookup runs below.
               if ( 0 == AV12SecurityPolicyId )
               {
                  AV17UserRoleId = A503UserRepMainRoleId;
               }
               if (true) break;
            }
            pr_default.close(0);
         }
         // For example, a user policy of 0 with main role 5 runs cursor 1 for role 5; if that
         // role's policy is 3, policy 3 is loaded. If the role's policy is also 0, the repository
         // default further down is used.
         if ( 0 == AV12SecurityPolicyId )
         {
            // A known main role is looked up by repository id and role id through cursor 1.
            // Otherwise cursor 2 looks up the repository's Defaultroleid.
            if ( ! ( 0 == AV17UserRoleId ) )
            {
               /* Using cursor P000O3 */
               pr_default.execute(1, new Object[] {AV10CacheRepository.gxTpr_Id, AV17UserRoleId});
               // As in the user lookup, the break keeps only the first row.
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A2RoleId = P000O3_A2RoleId[0];
                  A1RepId = P000O3_A1RepId[0];
                  A4RoleSecPolId = P000O3_A4RoleSecPolId[0];
                  n4RoleSecPolId = P000O3_n4RoleSecPolId[0];
                  AV12SecurityPolicyId = A4RoleSecPolId;
                  if (true) break;
               }
               pr_default.close(1);
            }
            else
            {
               /* Using cursor P000O4 */
               pr_default.execute(2, new Object[] {AV10CacheRepository.gxTpr_Id, AV10CacheRepository.gxTpr_Defaultroleid});
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A2RoleId = P000O4_A2RoleId[0];
                  A1RepId = P000O4_A1RepId[0];
                  A4RoleSecPolId = P000O4_A4RoleSecPolId[0];
                  n4RoleSecPolId = P000O4_n4RoleSecPolId[0];
                  AV12SecurityPolicyId = A4RoleSecPolId;
                  if (true) break;
               }
               pr_default.close(2);
            }
         }
         // Last fallback: the repository-wide default policy id, which may itself be zero.
         if ( 0 == AV12SecurityPolicyId )
         {
            AV12SecurityPolicyId = AV10CacheRepository.gxTpr_Defaultsecuritypolicyid;
         }
         if ( ! ( 0 == AV12SecurityPolicyId ) )
         {
            // The out parameter of gamgetsecuritypolicydata replaces AV18Errors, so the errors
            // returned are the ones it reports.
            new gamgetsecuritypolicydata(context ).execute(  AV10CacheRepository,  AV12SecurityPolicyId,  false, ref  AV15SecurityPolicy, out  AV18Errors) ;
         }
         else
         {
            // Reached only when every source gave zero; code 208 and its message text go into the
            // errors.
            AV9Error = new SdtErrorSDT(context);
            AV9Error.gxTpr_Code = 208;
            AV9Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code) ;
            AV18Errors.Add(AV9Error, 0);
         }
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The closing trace writes the resolved policy and the errors as JSON.
            context.StatusMessage( "GAMTrace-&SecurityPolicy:" + AV15SecurityPolicy.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-&Errors:" + AV18Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMGetSecurityPolicy ====== END !!!");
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

      public override void initialize( )
      {
         AV15SecurityPolicy = new SdtSecurityPolicySDT(context);
         AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         scmdbuf = "";
         P000O2_A1RepId = new int[1] ;
         P000O2_A286UserGUID = new string[] {""} ;
         P000O2_A1040UserIsDevice = new bool[] {false} ;
         P000O2_A60UserRepSecPolId = new int[1] ;
         P000O2_n60UserRepSecPolId = new bool[] {false} ;
         P000O2_A503UserRepMainRoleId = new long[1] ;
         P000O2_n503UserRepMainRoleId = new bool[] {false} ;
         A286UserGUID = "";
         AV20IsAutoRegisteredUser = false;
         P000O3_A2RoleId = new long[1] ;
         P000O3_A1RepId = new int[1] ;
         P000O3_A4RoleSecPolId = new int[1] ;
         P000O3_n4RoleSecPolId = new bool[] {false} ;
         P000O4_A2RoleId = new long[1] ;
         P000O4_A1RepId = new int[1] ;
         P000O4_A4RoleSecPolId = new int[1] ;
         P000O4_n4RoleSecPolId = new bool[] {false} ;
         AV9Error = new SdtErrorSDT(context);
         // Each inner array lists the buffers for one cursor, in the order of cursor indexes 0, 1
         // and 2 used in executePrivate. Each cursor writes its current row into element 0 of its
         // arrays.
         pr_default = new DataStoreProvider(context, new gamgetsecuritypolicy__default(),
            new Object[][] {
                new Object[] {
               P000O2_A1RepId, P000O2_A286UserGUID, P000O2_A1040UserIsDevice, P000O2_A60UserRepSecPolId, P000O2_n60UserRepSecPolId, P000O2_A503UserRepMainRoleId, P000O2_n503UserRepMainRoleId
               }
               , new Object[] {
               P000O3_A2RoleId, P000O3_A1RepId, P000O3_A4RoleSecPolId, P000O3_n4RoleSecPolId
               }
               , new Object[] {
               P000O4_A2RoleId, P000O4_A1RepId, P000O4_A4RoleSecPolId, P000O4_n4RoleSecPolId
               }
            }
         );
      }

		private int A1RepId ;
		private int A60UserRepSecPolId ;
		/// <summary>
		/// Resolved policy id; zero means still unresolved at each fallback step.
		/// </summary>
		private int AV12SecurityPolicyId ;
		private int A4RoleSecPolId ;
		private long A503UserRepMainRoleId ;
		/// <summary>
		/// User's main role, set only when the user entry has no policy of its own.
		/// </summary>
		private long AV17UserRoleId ;
		private long A2RoleId ;
	    private string AV8UserGUID ;
		private string scmdbuf ;
		private string A286UserGUID ;
	    private bool A1040UserIsDevice ;
	    private bool n60UserRepSecPolId ;
		private bool n503UserRepMainRoleId ;
		private bool OV20IsAutoRegisteredUser ;
		private bool AV20IsAutoRegisteredUser ;
		private bool n4RoleSecPolId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private IDataStoreProvider pr_default ;
	    private int[] P000O2_A1RepId ;
	    private string[] P000O2_A286UserGUID ;
	    private bool[] P000O2_A1040UserIsDevice ;
	    private int[] P000O2_A60UserRepSecPolId ;
	    private bool[] P000O2_n60UserRepSecPolId ;
	    private long[] P000O2_A503UserRepMainRoleId ;
	    private bool[] P000O2_n503UserRepMainRoleId ;
	    private long[] P000O3_A2RoleId ;
	    private int[] P000O3_A1RepId ;
	    private int[] P000O3_A4RoleSecPolId ;
	    private bool[] P000O3_n4RoleSecPolId ;
	    private long[] P000O4_A2RoleId ;
	    private int[] P000O4_A1RepId ;
	    private int[] P000O4_A4RoleSecPolId ;
	    private bool[] P000O4_n4RoleSecPolId ;
	    private SdtSecurityPolicySDT aP2_SecurityPolicy ;
	    private GXBaseCollection<SdtErrorSDT> AV18Errors ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtErrorSDT AV9Error ;
	    private SdtSecurityPolicySDT AV15SecurityPolicy ;
	}

}
