/*
 * Reads the "GAMRememberUser" cookie and, when it is valid for the repository's remember-me
 * settings, resolves it into a remembered user. The cookie holds a prefix, a ';', and text
 * encrypted with the repository key. Decrypted, that text is "<type>;<value>", where type 2
 * carries a user login and type 3 a session token. Type 2 is checked through gamvaliduserlogin.
 * Type 3 is looked up in the sessions table through cursor P003Z2, ended and then cloned into a
 * fresh token. Rejections run S111, which deletes the cookie and resets the output, and the paths
 * finish with cleanup.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using System;
using System.Net;
using System.Web;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Lifetime;
namespace GeneXus.Security.API {
	public class gamgetrememberuser : GeneXus.Procedure.GXProcedure
	{
		public gamgetrememberuser( )
		{
         DisconnectAtCleanup = true;
			context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
			IsMain = true;
         context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Works on a context obtained through UtlClone. IsMain is false, so cleanup does not call
		/// CloseConnections.
		/// </summary>
		public gamgetrememberuser( IGxContext context )
		{
         DisconnectAtCleanup = true;
         context = context.UtlClone();
			this.context = context;
			IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// The output starts as a new object and is filled by executePrivate. Isok is set to false
		/// before any check, so only the success branches set it to true.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_RememberType ,
                           bool aP2_isUserMethod ,
                           out SdtGAMGetRememberUser_Out aP3_GAMGetRememberUser_Out )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV46RememberType = aP1_RememberType;
			this.AV53isUserMethod = aP2_isUserMethod;
			this.AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context) ;
			initialize();
			executePrivate();
			aP3_GAMGetRememberUser_Out=this.AV54GAMGetRememberUser_Out;
		}

		public SdtGAMGetRememberUser_Out executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                   short aP1_RememberType ,
                                                   bool aP2_isUserMethod )
		{
			execute(aP0_CacheRepository, aP1_RememberType, aP2_isUserMethod, out aP3_GAMGetRememberUser_Out);
			return AV54GAMGetRememberUser_Out ;
		}

		/// <summary>
		/// Runs asynchronously on a new instance configured from this context through
		/// SetSubmitInitialConfig; the parameters and a fresh output object are set on that
		/// instance first.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 short aP1_RememberType ,
                                 bool aP2_isUserMethod ,
                                 out SdtGAMGetRememberUser_Out aP3_GAMGetRememberUser_Out )
		{
			gamgetrememberuser objgamgetrememberuser;
			objgamgetrememberuser = new gamgetrememberuser();
			objgamgetrememberuser.AV11CacheRepository = aP0_CacheRepository;
			objgamgetrememberuser.AV46RememberType = aP1_RememberType;
			objgamgetrememberuser.AV53isUserMethod = aP2_isUserMethod;
			objgamgetrememberuser.AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context) ;
			objgamgetrememberuser.context.SetSubmitInitialConfig(context);
			objgamgetrememberuser.initialize();
			Submit( executePrivateCatch,objgamgetrememberuser);
			aP3_GAMGetRememberUser_Out=this.AV54GAMGetRememberUser_Out;
		}

		/// <summary>
		/// Logs any exception to the event log and rethrows it, keeping the original stack trace.
		/// </summary>
		void executePrivateCatch( object stateInfo)
		{
			try
			{
				((gamgetrememberuser)(stateInfo)).executePrivate();
			}
         catch ( Exception e )
			{
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
         // Tracing writes parameters and milestones as status messages. Cookie text, tokens and
         // decrypted values appear only as "****" or as empty, never in clear.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"==+++"+"GAMGetRememberUser"+" ====== START  ---" ) ;
            context.StatusMessage( "GAMTrace-"+"Parm1:"+AV11CacheRepository.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-"+"Parm2:"+StringUtil.Str( (decimal)(AV46RememberType), 2, 0)) ;
            context.StatusMessage( "GAMTrace-"+"Parm3:"+StringUtil.BoolToStr( AV53isUserMethod)) ;
         }
         AV54GAMGetRememberUser_Out.gxTpr_Isok = false;
         // Fetches the raw cookie value by name into AV19Text.
         new gamcookieapi(context ).execute( "get", "GAMRememberUser", ref  AV19Text, DateTime.MinValue, ref  AV55Errors2) ;
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMGetRememberUser"+"-"+"CookieText:"+(String.IsNullOrEmpty(StringUtil.RTrim( AV19Text)) ? "" : "****")) ;
         }
         // No cookie means there is nothing to remember. The output is returned with Isok false,
         // and no cookie is removed.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV19Text)) )
         {
            if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+"==++-"+"GAMGetRememberUser"+" ====== END !!!" ) ;
            }
            cleanup();
            if (true) return;
         }
         // Splits at the first ';'. For "Web;XYZ" the search returns 4, the prefix is "Web", and
         // the encrypted part starts at position 5, taking at most 1024 characters.
         AV50Len = (short)(StringUtil.StringSearch( AV19Text, ";", 1));
         AV49ConName = StringUtil.Substring( AV19Text, 1, AV50Len-1);
         AV19Text = StringUtil.Substring( AV19Text, AV50Len+1, 1024);
         // Decrypt64 uses the repository key, the same key gamsaverememberuser passes to Encrypt64
         // when writing the cookie.
         AV19Text = (string)(Decrypt64( AV19Text, AV11CacheRepository.gxTpr_Key));
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMGetRememberUser"+"-"+"Decrypted Cookie Text:"+(String.IsNullOrEmpty(StringUtil.RTrim( AV19Text)) ? "" : "****")) ;
         }
         // Only the first decrypted character is checked here. Type 2 is accepted when the
         // remember-me type is "Login", type 3 when it is "Auth", and any text is accepted when it
         // is "Both". Everything else removes the cookie and returns.
         if ( ( ( NumberUtil.Val( StringUtil.Substring( AV19Text, 1, 1), ".") == Convert.ToDecimal( 2 ) ) && ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) ) || ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) )
         {
         }
         else if ( ( ( NumberUtil.Val( StringUtil.Substring( AV19Text, 1, 1), ".") == Convert.ToDecimal( 3 ) ) && ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) ) || ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) )
         {
         }
         else
         {
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+"GAMGetRememberUser"+"-"+"Cookie not valid") ;
            }
            cleanup();
            if (true) return;
         }
         // Walks the ';'-separated parts. The first part sets AV21RememberUserType only if the
         // configuration allows that type. The second part is taken as the login for type 2 or as
         // the token for type 3, and the loop then stops, so further parts are ignored. For
         // example, "3;ab12" gives type 3 and token "ab12".
         AV8CountString = 0;
         AV65GXV2 = 1;
         AV64GXV1 = GxRegex.Split(AV19Text,";");
         while ( AV65GXV2 <= AV64GXV1.Count )
         {
            AV16String = AV64GXV1.GetString(AV65GXV2);
            AV8CountString = (short)(AV8CountString+1);
            if ( AV8CountString == 1 )
            {
               if ( NumberUtil.Val( AV16String, ".") == Convert.ToDecimal( 2 ) )
               {
                  if ( ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) || ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) )
                  {
                     AV21RememberUserType = (short)(NumberUtil.Val( AV16String, "."));
                  }
               }
               else if ( NumberUtil.Val( AV16String, ".") == Convert.ToDecimal( 3 ) )
               {
                  if ( ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) || ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) )
                  {
                     AV21RememberUserType = (short)(NumberUtil.Val( AV16String, "."));
                  }
               }
            }
            else
            {
               if ( AV21RememberUserType == 2 )
               {
                  AV20UserLogin = StringUtil.Trim( AV16String);
               }
               else if ( AV21RememberUserType == 3 )
               {
                  AV35RememberToken = StringUtil.Trim( AV16String);
               }
               break;
            }
            AV65GXV2 = (int)(AV65GXV2+1);
         }
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMGetRememberUser"+"-"+"&RememberUserType:"+StringUtil.Str( (decimal)(AV21RememberUserType), 2, 0)) ;
            context.StatusMessage( "GAMTrace-"+"GAMGetRememberUser"+"-"+"&RememberToken:"+(String.IsNullOrEmpty(StringUtil.RTrim( AV35RememberToken)) ? "" : "****")) ;
         }
         // Proceeds only when the caller asked for the same kind of remember data that the cookie
         // holds. An empty login leaves Isok false without removing the cookie.
         if ( ( AV21RememberUserType == 2 ) && ( AV46RememberType == AV21RememberUserType ) )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV20UserLogin)) )
            {
               // The login is passed by reference. The returned user name and authentication type
               // name fill the output when no errors come back.
               new gamvaliduserlogin(context ).execute(  AV11CacheRepository, ref  AV20UserLogin, out  AV23UserName, out  AV22AuthenticationType, out  AV32Errors) ;
               if ( AV32Errors.Count == 0 )
               {
                  AV54GAMGetRememberUser_Out.gxTpr_Rememberusertype = AV21RememberUserType;
                  AV54GAMGetRememberUser_Out.gxTpr_Username = AV23UserName;
                  AV54GAMGetRememberUser_Out.gxTpr_Userauthtypename = AV22AuthenticationType.gxTpr_Name;
                  AV54GAMGetRememberUser_Out.gxTpr_Isok = true;
               }
               else
               {
                  // A login that fails validation removes the cookie.
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
            }
         }
         else if ( ( AV21RememberUserType == 3 ) && ( AV46RememberType == AV21RememberUserType ) )
         {
            // Remember-token path: the token must match a session of this repository whose status
            // is "A" or "E".
            AV44Now = DateTimeUtil.Now( context) ;
            AV41isSessionTokenOK = false;
            AV67Sessions_1_repositoryid = AV11CacheRepository.gxTpr_Id;
            AV68Sessions_2_token = AV35RememberToken;
            /* Using cursor P003Z2 */
            pr_default.execute(0, new Object[] {AV67Sessions_1_repositoryid, AV68Sessions_2_token});
            // The query takes update locks on the matched rows, and only the first row is read
            // before the loop breaks.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A259SesType = P003Z2_A259SesType[0];
               A276SesToken = P003Z2_A276SesToken[0];
               A1RepId = P003Z2_A1RepId[0];
               A82SesSts = P003Z2_A82SesSts[0];
               A80SesDate = P003Z2_A80SesDate[0];
               A534SesExtToken = P003Z2_A534SesExtToken[0];
               A502SesLogin = P003Z2_A502SesLogin[0];
               A286UserGUID = P003Z2_A286UserGUID[0];
               n286UserGUID = P003Z2_n286UserGUID[0];
               A1093SesAutTypeName = P003Z2_A1093SesAutTypeName[0];
               n1093SesAutTypeName = P003Z2_n1093SesAutTypeName[0];
               if ( ( StringUtil.StrCmp(A82SesSts, "A") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "E") == 0 ) )
               {
                  // A positive timeout is in days and is converted to seconds. With 14 days the
                  // limit is SesDate plus 1,209,600 seconds, and the token is good while Now is
                  // not past that limit. A timeout of zero or less skips the age check.
                  if ( AV11CacheRepository.gxTpr_Userremembermetimeout > 0 )
                  {
                     AV39SesDate = A80SesDate;
                     AV43SessionTimeOut = (long)(AV11CacheRepository.gxTpr_Userremembermetimeout*86400);
                     AV39SesDate = DateTimeUtil.TAdd( AV39SesDate, (int)(AV43SessionTimeOut));
                     if ( AV44Now <= AV39SesDate )
                     {
                        AV41isSessionTokenOK = true;
                     }
                  }
                  else
                  {
                     AV41isSessionTokenOK = true;
                  }
                  if ( AV41isSessionTokenOK )
                  {
                     // Keeps the matched session's repository, parent token, login, user GUID and
                     // authentication type name, which are needed to end and clone the session.
                     AV58SessionRepId = A1RepId;
                     AV57ParentToken = A534SesExtToken;
                     AV20UserLogin = A502SesLogin;
                     AV60UserGUID = A286UserGUID;
                     AV61AuthenticationTypeName = A1093SesAutTypeName;
                  }
               }
               else
               {
                  /* Exit For each command. */
                  if (true) break;
               }
               /* Only the first matching session is read. */
               break;
            }
            pr_default.close(0);
            if ( AV41isSessionTokenOK )
            {
               // Sessions for the old token are ended with status "R" at Now before a new session
               // is cloned from that token. The output carries the new token, not the one read
               // from the cookie.
               AV59SesSts = "R";
               new gamendsessionsbytoken(context ).execute(  AV11CacheRepository, AV58SessionRepId, AV35RememberToken, AV57ParentToken, AV60UserGUID, AV59SesSts, AV44Now, true) ;
               new gamclonesessiontodb(context ).execute(  AV11CacheRepository, AV35RememberToken, out  AV62NewToken) ;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV62NewToken)) )
               {
                  AV54GAMGetRememberUser_Out.gxTpr_Rememberusertype = AV21RememberUserType;
                  AV54GAMGetRememberUser_Out.gxTpr_Token = AV62NewToken;
                  AV54GAMGetRememberUser_Out.gxTpr_Username = AV20UserLogin;
                  AV54GAMGetRememberUser_Out.gxTpr_Userauthtypename = AV61AuthenticationTypeName;
                  AV54GAMGetRememberUser_Out.gxTpr_Isok = true;
               }
               else
               {
                  // When no new token comes back, the cookie is removed.
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
            }
            else
            {
               // A token with no matching session, or one past its timeout, removes the cookie.
               S111 ();
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
            }
         }
         else
         {
            // Reached when the requested kind and the cookie kind differ. For a user-method call
            // the cookie is removed unless it carries a token; otherwise it is kept.
            if ( AV53isUserMethod )
            {
               if ( ! ( AV21RememberUserType == 3 ) )
               {
                  AV21RememberUserType = 1;
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
            }
         }
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"&GAMGetRememberUser_Out:"+AV54GAMGetRememberUser_Out.ToJSonString(false, true)) ;
            context.StatusMessage( "GAMTrace-"+"&Errors:"+AV32Errors.ToJSonString(false)) ;
            context.StatusMessage( "GAMTrace-"+"==++-"+"GAMGetRememberUser"+" ====== END !!!" ) ;
         }
         cleanup();
      }

      /// <summary>
      /// The 'REMOVE COOKIE' routine. It replaces the output with a new object, dropping any values
      /// set so far, clears the token and sets the remember type to 1. It then deletes the cookie
      /// with the "rem" action, collecting errors in AV32Errors.
      /// </summary>
      protected void S111( )
      {
         /* 'REMOVE COOKIE' Routine */
         returnInSub = false;
         AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context);
         AV35RememberToken = "";
         AV21RememberUserType = 1;
         new gamcookieapi(context ).execute( "rem", "GAMRememberUser", ref  AV19Text, AV56Date, ref  AV32Errors) ;
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes connections.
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
      /// Resets every field so the instance can run again. It also builds the data store provider
      /// that binds cursor P003Z2's result columns to the single-element P003Z2_ arrays.
      /// </summary>
      public override void initialize( )
      {
         AV54GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context);
         AV19Text = "";
         Gx_date = DateTime.MinValue;
         AV55Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV49ConName = "";
         AV64GXV1 = new GxSimpleCollection<string>();
         AV16String = "";
         AV20UserLogin = "";
         AV35RememberToken = "";
         AV23UserName = "";
         AV22AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV32Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV44Now = (DateTime)(DateTime.MinValue);
         AV68Sessions_2_token = "";
         scmdbuf = "";
         P003Z2_A259SesType = new short[1] ;
         P003Z2_A276SesToken = new string[] {""} ;
         P003Z2_A1RepId = new int[1] ;
         P003Z2_A82SesSts = new string[] {""} ;
         P003Z2_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         P003Z2_A534SesExtToken = new string[] {""} ;
         P003Z2_A502SesLogin = new string[] {""} ;
         P003Z2_A286UserGUID = new string[] {""} ;
         P003Z2_n286UserGUID = new bool[] {false} ;
         P003Z2_A1093SesAutTypeName = new string[] {""} ;
         P003Z2_n1093SesAutTypeName = new bool[] {false} ;
         A276SesToken = "";
         A82SesSts = "";
         A80SesDate = (DateTime)(DateTime.MinValue);
         A534SesExtToken = "";
         A502SesLogin = "";
         A286UserGUID = "";
         A1093SesAutTypeName = "";
         AV39SesDate = (DateTime)(DateTime.MinValue);
         AV57ParentToken = "";
         AV60UserGUID = "";
         AV61AuthenticationTypeName = "";
         AV59SesSts = "";
         AV62NewToken = "";
         AV56Date = (DateTime)(DateTime.MinValue);
         pr_default = new DataStoreProvider(context, new gamgetrememberuser__default(),
            new Object[][] {
                new Object[] {
               P003Z2_A259SesType, P003Z2_A276SesToken, P003Z2_A1RepId, P003Z2_A82SesSts, P003Z2_A80SesDate, P003Z2_A534SesExtToken, P003Z2_A502SesLogin, P003Z2_A286UserGUID, P003Z2_n286UserGUID, P003Z2_A1093SesAutTypeName,
               P003Z2_n1093SesAutTypeName
               }
            }
         );
         /* GeneXus formulas. */
         Gx_date = DateTimeUtil.Today( context) ;
      }

      private short AV46RememberType ;
      private short AV50Len ;
      private short AV8CountString ;
      private short AV21RememberUserType ;
      private short A259SesType ;
      private int AV65GXV2 ;
      private int AV67Sessions_1_repositoryid ;
      private int A1RepId ;
      private int AV58SessionRepId ;
      private long AV43SessionTimeOut ;
      private string AV19Text ;
      private string AV49ConName ;
      private string AV16String ;
      private string AV35RememberToken ;
      private string AV68Sessions_2_token ;
      private string scmdbuf ;
      private string A276SesToken ;
      private string A82SesSts ;
      private string A534SesExtToken ;
      private string A286UserGUID ;
      private string A1093SesAutTypeName ;
      private string AV57ParentToken ;
      private string AV60UserGUID ;
      private string AV61AuthenticationTypeName ;
      private string AV59SesSts ;
      private string AV62NewToken ;
      private DateTime AV44Now ;
      private DateTime A80SesDate ;
      private DateTime AV39SesDate ;
      private DateTime Gx_date ;
      private DateTime AV56Date ;
      private bool AV53isUserMethod ;
      private bool returnInSub ;
      private bool AV41isSessionTokenOK ;
      private bool n286UserGUID ;
      private bool n1093SesAutTypeName ;
      private string AV20UserLogin ;
      private string AV23UserName ;
      private string A502SesLogin ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P003Z2_A259SesType ;
      private string[] P003Z2_A276SesToken ;
      private int[] P003Z2_A1RepId ;
      private string[] P003Z2_A82SesSts ;
      private DateTime[] P003Z2_A80SesDate ;
      private string[] P003Z2_A534SesExtToken ;
      private string[] P003Z2_A502SesLogin ;
      private string[] P003Z2_A286UserGUID ;
      private bool[] P003Z2_n286UserGUID ;
      private string[] P003Z2_A1093SesAutTypeName ;
      private bool[] P003Z2_n1093SesAutTypeName ;
      private SdtGAMGetRememberUser_Out aP3_GAMGetRememberUser_Out ;
      private GxSimpleCollection<string> AV64GXV1 ;
      private GXBaseCollection<SdtErrorSDT> AV55Errors2 ;
      private GXBaseCollection<SdtErrorSDT> AV32Errors ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheRepository_Authentication AV22AuthenticationType ;
      private SdtGAMGetRememberUser_Out AV54GAMGetRememberUser_Out ;
   }

   /// <summary>
   /// Defines cursor P003Z2 for the data store provider and copies each fetched row into the
   /// buffers registered in initialize.
   /// </summary>
   public class gamgetrememberuser__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Shared by all instances and built on first use by cursorDefinitions.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP003Z2;
            prmP003Z2 = new Object[] {
            new ParDef("@AV67Sess3",GXType.Int32,10,0) ,
            new ParDef("@AV68Sessions_2_token",GXType.Char,32,0)
            };
            // The token parameter is declared as a 32-character Char, matching the 32-character
            // SesToken that getResults reads.
            def= new CursorDef[] {
                new CursorDef("P003Z2", "SELECT [SesType], [SesToken], [RepId], [SesSts], [SesDate], [SesExtToken], [SesLogin], [UserGUID], [SesAutTypeName] FROM [TGAMSessions] WITH (UPDLOCK) WHERE ([RepId] = @AV67Sess3) AND ([SesToken] = @AV68Sessions_2_token) AND ([SesSts] = 'A' or [SesSts] = 'E') ORDER BY [RepId], [SesToken], [SesSts] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003Z2,1, GxCacheFrequency.OFF ,true,false )
             };
         }
      }

      /// <summary>
      /// Buffer order must match the array order given to DataStoreProvider in initialize. The
      /// wasNull flags record whether UserGUID and SesAutTypeName were null.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 32);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 1);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((string[]) buf[7])[0] = rslt.getVarchar(8);
                  ((bool[]) buf[8])[0] = rslt.wasNull(8);
                  ((string[]) buf[9])[0] = rslt.getVarchar(9);
                  ((bool[]) buf[10])[0] = rslt.wasNull(9);
                  break;
         }
      }

   }

}
