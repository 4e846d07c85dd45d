/*
 * Checks the OAuth scopes a client requests against what its application allows. It reports the
 * granted ones as flags and custom items in a scopes SDT, along with a list of errors. execute
 * copies the inputs into fields, and executePrivate branches on the version string ("web", "v10",
 * "v20"). The S-numbered subroutines then read and write those same fields: S111 splits the scope
 * string and routes each item to S131 or to the named-scope handlers S121 to S181, while S191
 * grants everything the application allows when no scope was sent. cleanup ends each run.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System;
using GeneXus;
using System.Xml.Serialization;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Each run keeps its inputs, working values and results in the instance fields below, and the
   /// subroutines read and write them directly rather than through parameters.
   /// </summary>
   public class gamapplicationvalidscopes : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates its own context and loads the data stores; IsMain true makes
      /// cleanup close that context's connections.
      /// </summary>
      public gamapplicationvalidscopes( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Use from another procedure: shares the caller's context, and IsMain false leaves its
      /// connections open in cleanup.
      /// </summary>
      public gamapplicationvalidscopes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Scope is passed by ref because the run may rewrite it: S111 normalizes separators (so "a
      /// b" comes back as "a+b") and S191 replaces a blank scope with what
      /// gamapplicationscopedetail returns.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtApplicationSDT aP1_Application ,
                           string aP2_OauthVersion ,
                           ref string aP3_Scope ,
                           out SdtGAMApplicationValidScopes_SDT aP4_GAMApplicationValidScopes_SDT ,
                           out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV8Application = aP1_Application;
         this.AV18OauthVersion = aP2_OauthVersion;
         this.AV14Scope = aP3_Scope;
         this.AV16GAMApplicationValidScopes_SDT = new SdtGAMApplicationValidScopes_SDT(context) ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize runs after the two assignments above and replaces the result SDT and the
         // error list with new objects, so the ones handed back are those initialize creates.
         initialize();
         executePrivate();
         aP3_Scope=this.AV14Scope;
         aP4_GAMApplicationValidScopes_SDT=this.AV16GAMApplicationValidScopes_SDT;
         aP5_Errors=this.AV12Errors;
      }

      /// <summary>
      /// Same run as execute, with the error list as return value; the errors are also written to
      /// the aP5_Errors field used as the out target.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtApplicationSDT aP1_Application ,
                                                       string aP2_OauthVersion ,
                                                       ref string aP3_Scope ,
                                                       out SdtGAMApplicationValidScopes_SDT aP4_GAMApplicationValidScopes_SDT )
      {
         execute(aP0_CacheRepository, aP1_Application, aP2_OauthVersion, ref aP3_Scope, out aP4_GAMApplicationValidScopes_SDT, out aP5_Errors);
         return AV12Errors ;
      }

      /// <summary>
      /// Runs the check on a new instance whose context is configured from this one by
      /// SetSubmitInitialConfig, handing it to Submit with executePrivateCatch as the work item.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtApplicationSDT aP1_Application ,
                                 string aP2_OauthVersion ,
                                 ref string aP3_Scope ,
                                 out SdtGAMApplicationValidScopes_SDT aP4_GAMApplicationValidScopes_SDT ,
                                 out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         gamapplicationvalidscopes objgamapplicationvalidscopes;
         objgamapplicationvalidscopes = new gamapplicationvalidscopes();
         objgamapplicationvalidscopes.AV10CacheRepository = aP0_CacheRepository;
         objgamapplicationvalidscopes.AV8Application = aP1_Application;
         objgamapplicationvalidscopes.AV18OauthVersion = aP2_OauthVersion;
         objgamapplicationvalidscopes.AV14Scope = aP3_Scope;
         objgamapplicationvalidscopes.AV16GAMApplicationValidScopes_SDT = new SdtGAMApplicationValidScopes_SDT(context) ;
         objgamapplicationvalidscopes.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamapplicationvalidscopes.context.SetSubmitInitialConfig(context);
         objgamapplicationvalidscopes.initialize();
         Submit( executePrivateCatch,objgamapplicationvalidscopes);
         aP3_Scope=this.AV14Scope;
         aP4_GAMApplicationValidScopes_SDT=this.AV16GAMApplicationValidScopes_SDT;
         aP5_Errors=this.AV12Errors;
      }

      /// <summary>
      /// Entry point given to Submit: runs the instance passed as state, writes any exception to
      /// the event log and rethrows it.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamapplicationvalidscopes)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      /// <summary>
      /// Works in two passes: the first checks the version-specific remote-authentication
      /// permission (or, for v10, evaluates the scope directly), and the second handles web and v20
      /// scopes only when that check added no error.
      /// </summary>
      void executePrivate( )
      {
         // With tracing on, the inputs are logged here and the results at the end of the run.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMApplicationValidScopes ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0));
            context.StatusMessage( "GAMTrace-Parm2:"+AV8Application.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-Parm3:"+AV18OauthVersion);
            context.StatusMessage( "GAMTrace-Parm4:"+StringUtil.Trim( AV14Scope));
         }
         // For web, the application must allow remote authentication; otherwise error 230 is added
         // with the client id formatted into its message.
         if ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 )
         {
            if ( AV8Application.gxTpr_Clientallowremoteauthentication )
            {
            }
            else
            {
               AV11Error = new SdtErrorSDT(context);
               AV11Error.gxTpr_Code = 230;
               AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV8Application.gxTpr_Clientid, "", "", "", "", "", "", "", "");
               AV12Errors.Add(AV11Error, 0);
            }
         }
         else if ( StringUtil.StrCmp(AV18OauthVersion, "v10") == 0 )
         {
            // v10 skips the permission check: a blank scope grants nothing and adds no error,
            // otherwise S111 evaluates it.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14Scope)) )
            {
            }
            else
            {
               /* Execute user subroutine: 'FILLSCOPESTOVALID' */
               S111 ();
               // Each subroutine sets returnInSub to false on entry, and this check ends the run
               // if one leaves it set.
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
         }
         else if ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 )
         {
            // For v20, the application must allow remote REST authentication; otherwise error 352
            // carries the client id.
            if ( AV8Application.gxTpr_Clientallowremoterestauthentication )
            {
            }
            else
            {
               AV11Error = new SdtErrorSDT(context);
               AV11Error.gxTpr_Code = 352;
               AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV8Application.gxTpr_Clientid, "", "", "", "", "", "", "", "");
               AV12Errors.Add(AV11Error, 0);
            }
         }
         else
         {
            // Any other version string ends the run here with an empty result, no errors and no
            // end trace.
            cleanup();
            if (true) return;
         }
         // Second pass, for web and v20 only, and only if the permission check above added
         // nothing; v10 was handled entirely in the first branch.
         if ( StringUtil.StrCmp(AV18OauthVersion, "v10") != 0 )
         {
            if ( AV12Errors.Count == 0 )
            {
               // With a blank scope, an application that demands user scopes in the request gets
               // error 232; otherwise S191 grants every scope the application allows.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14Scope)) )
               {
                  if ( AV8Application.gxTpr_Clientauthenticationrequestmustincludeuserscopes )
                  {
                     AV11Error = new SdtErrorSDT(context);
                     AV11Error.gxTpr_Code = 232;
                     AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
                     AV12Errors.Add(AV11Error, 0);
                  }
                  else
                  {
                     /* Execute user subroutine: 'CLIENTSCOPEDETAIL' */
                     S191 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        if (true) return;
                     }
                  }
               }
               else
               {
                  /* Execute user subroutine: 'FILLSCOPESTOVALID' */
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
            }
         }
         // The scope logged here is the rewritten one, after normalization or replacement.
         if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Scope:"+StringUtil.Trim( AV14Scope));
            context.StatusMessage( "GAMTrace-&GAMApplicationValidScopes_SDT:"+AV16GAMApplicationValidScopes_SDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-&Errors:"+AV12Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMApplicationValidScopes ====== END !!!");
         }
         // Normal end of a run; cleanup also runs on each early return above.
         cleanup();
      }

      /// <summary>
      /// Parses the scope string and grants or rejects each item. Spaces and %2b/%2B become '+' and
      /// %20 is removed, so "gam_user_data user_email" becomes "gam_user_data+user_email" and
      /// splits into two items. hasValidScope starts false and is set by any handler that
      /// recognizes an item, even when its permission check then adds an error.
      /// </summary>
      protected void S111( )
      {
         /* 'FILLSCOPESTOVALID' Routine */
         returnInSub = false;
         AV14Scope = StringUtil.StringReplace( AV14Scope, " ", "+");
         AV14Scope = StringUtil.StringReplace( AV14Scope, "%2b", "+");
         AV14Scope = StringUtil.StringReplace( AV14Scope, "%2B", "+");
         AV14Scope = StringUtil.StringReplace( AV14Scope, "%20", "");
         // Split takes a regular expression, hence the escaped plus sign.
         AV9aScopes = GxRegex.Split(AV14Scope, "\\+");
         if ( AV9aScopes.Count > 0 )
         {
            AV17hasValidScope = false;
            // Collection items are read 1-based, so the index runs from 1 to Count inclusive.
            AV13i = 1;
            while ( AV13i <= AV9aScopes.Count )
            {
               // Matching ignores case and padding, because each item is trimmed and lowercased: "
               // User_Email" becomes "user_email".
               AV15ScopeReceived = StringUtil.Lower( StringUtil.Trim( ((string)AV9aScopes.Item(AV13i))));
               if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-&ScopeReceived:"+AV15ScopeReceived);
               }
               // Picks the application's allowed-additional-scope string for the version; for v10
               // it keeps its initialized value and is only read in the non-v10 branch below.
               if ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 )
               {
                  AV20AppAdditionalScope = AV8Application.gxTpr_Clientallowadditionalscope;
               }
               else if ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 )
               {
                  AV20AppAdditionalScope = AV8Application.gxTpr_Clientallowadditionalscoperest;
               }
               // v10 recognizes only gam_user_data; any other item is skipped without error.
               if ( StringUtil.StrCmp(AV18OauthVersion, "v10") == 0 )
               {
                  if ( StringUtil.StrCmp(AV15ScopeReceived, "gam_user_data") == 0 )
                  {
                     /* Execute user subroutine: 'SCOPEIS_GAMUSERDATA' */
                     S121 ();
                     if (returnInSub) return;
                  }
               }
               else
               {
                  // The out result passes through the temporary. gamsearchscope gets the
                  // repository, the allowed-additional-scope string and the item, and a true
                  // answer makes the item a custom grant through S131.
                  GXt_boolean1 = AV22isScopeOK;
                  new gamsearchscope(context ).execute( AV10CacheRepository, AV20AppAdditionalScope, AV15ScopeReceived, out  GXt_boolean1) ;
                  AV22isScopeOK = GXt_boolean1;
                  if ( AV22isScopeOK )
                  {
                     /* Execute user subroutine: 'SCOPEIS_ADITIONALSCOPE' */
                     S131 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     /* Execute user subroutine: 'SCOPEIS_GXUSERDATA' */
                     S141 ();
                     if (returnInSub) return;
                  }
               }
               AV13i = (short)(AV13i+1);
            }
            // After all items: if none was recognized (for example "foo+bar", where neither item
            // is accepted by gamsearchscope nor known by name), error 235 is added.
            if ( ! AV17hasValidScope )
            {
               AV11Error = new SdtErrorSDT(context);
               AV11Error.gxTpr_Code = 235;
               AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
               AV12Errors.Add(AV11Error, 0);
            }
         }
         else
         {
            // A split that produced no items is reported as error 232.
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 232;
            AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
            AV12Errors.Add(AV11Error, 0);
         }
      }

      /// <summary>
      /// Grants the current item as a custom scope with Access true and marks the request as having
      /// a valid scope.
      /// </summary>
      protected void S131( )
      {
         /* 'SCOPEIS_ADITIONALSCOPE' Routine */
         returnInSub = false;
         AV17hasValidScope = true;
         AV21CustomScope = new SdtGAMApplicationValidScopes_SDT_CustomItem(context);
         AV21CustomScope.gxTpr_Scope = AV15ScopeReceived;
         AV21CustomScope.gxTpr_Access = true;
         AV16GAMApplicationValidScopes_SDT.gxTpr_Custom.Add(AV21CustomScope, 0);
      }

      /// <summary>
      /// Handles, by name, the items that gamsearchscope did not accept, for web and v20. Names not
      /// listed here are skipped silently and do not set hasValidScope.
      /// </summary>
      protected void S141( )
      {
         /* 'SCOPEIS_GXUSERDATA' Routine */
         returnInSub = false;
         // In these conditions && binds before ||, so they read as (web and the web permission) or
         // (v20 and the REST permission).
         if ( StringUtil.StrCmp(AV15ScopeReceived, "user_guid") == 0 )
         {
            if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserdata ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserdatarest ) )
            {
               /* Execute user subroutine: 'SCOPEIS_ADITIONALSCOPE' */
               S131 ();
               if (returnInSub) return;
            }
            else
            {
               // A denied user_* item adds 235 here, and because S131 is not reached,
               // hasValidScope stays false for it. A request made only of denied user_* items
               // therefore gets 235 once per item and once more after the loop.
               AV11Error = new SdtErrorSDT(context);
               AV11Error.gxTpr_Code = 235;
               AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
               AV12Errors.Add(AV11Error, 0);
            }
         }
         else if ( ( StringUtil.StrCmp(AV15ScopeReceived, "user_username") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_email") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_first_name") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_last_name") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_external_id") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_birthday") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_gender") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_url_image") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_url_profile") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_phone") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_address") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_city") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_state") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_post_code") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_language") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "user_timezone") == 0 ) )
         {
            // The listed profile fields depend on the same user-data permission as user_guid and
            // are granted as custom items as well.
            if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserdata ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserdatarest ) )
            {
               /* Execute user subroutine: 'SCOPEIS_ADITIONALSCOPE' */
               S131 ();
               if (returnInSub) return;
            }
            else
            {
               AV11Error = new SdtErrorSDT(context);
               AV11Error.gxTpr_Code = 235;
               AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
               AV12Errors.Add(AV11Error, 0);
            }
         }
         else if ( StringUtil.StrCmp(AV15ScopeReceived, "gam_user_data") == 0 )
         {
            /* Execute user subroutine: 'SCOPEIS_GAMUSERDATA' */
            S121 ();
            if (returnInSub) return;
         }
         else if ( StringUtil.StrCmp(AV15ScopeReceived, "gam_user_additional_data") == 0 )
         {
            /* Execute user subroutine: 'SCOPEIS_GAMADDITIONALDATA' */
            S151 ();
            if (returnInSub) return;
         }
         else if ( StringUtil.StrCmp(AV15ScopeReceived, "gam_user_roles") == 0 )
         {
            /* Execute user subroutine: 'SCOPEIS_GAMUSERROLES' */
            S161 ();
            if (returnInSub) return;
         }
         else if ( ( StringUtil.StrCmp(AV15ScopeReceived, "session_initial_prop") == 0 ) || ( StringUtil.StrCmp(AV15ScopeReceived, "gam_session_initial_prop") == 0 ) )
         {
            /* Execute user subroutine: 'SCOPEIS_GAMSESSIONINITIALPROP' */
            S171 ();
            if (returnInSub) return;
         }
         else if ( StringUtil.StrCmp(AV15ScopeReceived, "session_app_data") == 0 )
         {
            /* Execute user subroutine: 'SCOPEIS_GAMSESSIONAPPDATA' */
            S181 ();
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// Marks gam_user_data. hasValidScope is set before the permission test, so a denied request
      /// gets 232 here but not the 235 from S111. Under v10 the flag is granted without checking
      /// any application permission.
      /// </summary>
      protected void S121( )
      {
         /* 'SCOPEIS_GAMUSERDATA' Routine */
         returnInSub = false;
         AV17hasValidScope = true;
         if ( StringUtil.StrCmp(AV18OauthVersion, "v10") == 0 )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Gam_user_data = true;
         }
         else
         {
            if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserdata ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserdatarest ) )
            {
               AV16GAMApplicationValidScopes_SDT.gxTpr_Gam_user_data = true;
            }
            else
            {
               AV11Error = new SdtErrorSDT(context);
               AV11Error.gxTpr_Code = 232;
               AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
               AV12Errors.Add(AV11Error, 0);
            }
         }
      }

      /// <summary>
      /// Same pattern for gam_user_additional_data, with error 233 when the version's permission is
      /// missing.
      /// </summary>
      protected void S151( )
      {
         /* 'SCOPEIS_GAMADDITIONALDATA' Routine */
         returnInSub = false;
         AV17hasValidScope = true;
         if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuseradditionaldata ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuseradditionaldatarest ) )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Gam_user_additional_data = true;
         }
         else
         {
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 233;
            AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
            AV12Errors.Add(AV11Error, 0);
         }
      }

      /// <summary>
      /// Same pattern for gam_user_roles, with error 234.
      /// </summary>
      protected void S161( )
      {
         /* 'SCOPEIS_GAMUSERROLES' Routine */
         returnInSub = false;
         AV17hasValidScope = true;
         if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserroles ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserrolesrest ) )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Gam_user_roles = true;
         }
         else
         {
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 234;
            AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
            AV12Errors.Add(AV11Error, 0);
         }
      }

      /// <summary>
      /// Same pattern for session_initial_prop, reached under either of its two names, with error
      /// 350.
      /// </summary>
      protected void S171( )
      {
         /* 'SCOPEIS_GAMSESSIONINITIALPROP' Routine */
         returnInSub = false;
         AV17hasValidScope = true;
         if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetsessioninitialproperties ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetsessioninitialpropertiesrest ) )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Session_initial_prop = true;
         }
         else
         {
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 350;
            AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
            AV12Errors.Add(AV11Error, 0);
         }
      }

      /// <summary>
      /// Same pattern for session_app_data, with error 351.
      /// </summary>
      protected void S181( )
      {
         /* 'SCOPEIS_GAMSESSIONAPPDATA' Routine */
         returnInSub = false;
         AV17hasValidScope = true;
         if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetsessionapplicationdata ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetsessionapplicationdatarest ) )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Session_app_data = true;
         }
         else
         {
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 351;
            AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
            AV12Errors.Add(AV11Error, 0);
         }
      }

      /// <summary>
      /// Runs when web or v20 sends no scope and the application does not require one. It sets
      /// every flag the application permits for the version and adds each entry of the
      /// additional-scope string as a custom item; no error is added here.
      /// </summary>
      protected void S191( )
      {
         /* 'CLIENTSCOPEDETAIL' Routine */
         returnInSub = false;
         AV17hasValidScope = true;
         // Overwrites the scope with the one gamapplicationscopedetail produces, and execute hands
         // that value back to the caller.
         new gamapplicationscopedetail(context ).execute( AV10CacheRepository,  AV8Application,  AV18OauthVersion, out  AV14Scope) ;
         if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserdata ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserdatarest ) )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Gam_user_data = true;
         }
         if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuseradditionaldata ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuseradditionaldatarest ) )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Gam_user_additional_data = true;
         }
         if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserroles ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetuserrolesrest ) )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Gam_user_roles = true;
         }
         if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetsessioninitialproperties ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetsessioninitialpropertiesrest ) )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Session_initial_prop = true;
         }
         if ( ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 ) && ( AV8Application.gxTpr_Clientallowgetsessionapplicationdata ) || ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 ) && ( AV8Application.gxTpr_Clientallowgetsessionapplicationdatarest ) )
         {
            AV16GAMApplicationValidScopes_SDT.gxTpr_Session_app_data = true;
         }
         // The web additional-scope string is split on '+' like a request: "read+write" gives the
         // custom items read and write, each trimmed and lowercased.
         if ( StringUtil.StrCmp(AV18OauthVersion, "web") == 0 )
         {
            AV9aScopes = GxRegex.Split(AV8Application.gxTpr_Clientallowadditionalscope, "\\+");
            AV13i = 1;
            while ( AV13i <= AV9aScopes.Count )
            {
               AV15ScopeReceived = StringUtil.Lower( StringUtil.Trim( ((string)AV9aScopes.Item(AV13i))));
               AV21CustomScope = new SdtGAMApplicationValidScopes_SDT_CustomItem(context);
               AV21CustomScope.gxTpr_Scope = AV15ScopeReceived;
               AV21CustomScope.gxTpr_Access = true;
               AV16GAMApplicationValidScopes_SDT.gxTpr_Custom.Add(AV21CustomScope, 0);
               AV13i = (short)(AV13i+1);
            }
         }
         // v20 does the same with the REST variant of the additional-scope string.
         if ( StringUtil.StrCmp(AV18OauthVersion, "v20") == 0 )
         {
            AV9aScopes = GxRegex.Split(AV8Application.gxTpr_Clientallowadditionalscoperest, "\\+");
            AV13i = 1;
            while ( AV13i <= AV9aScopes.Count )
            {
               AV15ScopeReceived = StringUtil.Lower( StringUtil.Trim( ((string)AV9aScopes.Item(AV13i))));
               AV21CustomScope = new SdtGAMApplicationValidScopes_SDT_CustomItem(context);
               AV21CustomScope.gxTpr_Scope = AV15ScopeReceived;
               AV21CustomScope.gxTpr_Access = true;
               AV16GAMApplicationValidScopes_SDT.gxTpr_Custom.Add(AV21CustomScope, 0);
               AV13i = (short)(AV13i+1);
            }
         }
      }

      /// <summary>
      /// Closes connections only for a standalone instance, since a shared context belongs to the
      /// caller; ExitApp follows in either case.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if (IsMain)
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Sets the working values to empty objects before each run, including the result and error
      /// objects assigned in execute.
      /// </summary>
      public override void initialize( )
      {
         AV16GAMApplicationValidScopes_SDT = new SdtGAMApplicationValidScopes_SDT(context);
         AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV11Error = new SdtErrorSDT(context);
         AV9aScopes = new GxSimpleCollection<string>();
         AV15ScopeReceived = "";
         AV20AppAdditionalScope = "";
         AV21CustomScope = new SdtGAMApplicationValidScopes_SDT_CustomItem(context);
      }

      /// <summary>
      /// 1-based item index shared by the loops in S111 and S191.
      /// </summary>
      private short AV13i ;
      private string AV18OauthVersion ;
      /// <summary>
      /// Read after every subroutine call; each subroutine sets it to false on entry.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// True once any item is recognized or S191 runs; decides whether S111 adds error 235.
      /// </summary>
      private bool AV17hasValidScope ;
      private bool AV22isScopeOK ;
      /// <summary>
      /// Receives gamsearchscope's out result before it is copied to AV22isScopeOK.
      /// </summary>
      private bool GXt_boolean1 ;
      private string AV14Scope ;
      private string AV15ScopeReceived ;
      private string AV20AppAdditionalScope ;
      private string aP3_Scope ;
      private SdtGAMApplicationValidScopes_SDT aP4_GAMApplicationValidScopes_SDT ;
      /// <summary>
      /// Out target that executeUdp passes to execute for the error list.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
      private GxSimpleCollection<string> AV9aScopes ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private SdtApplicationSDT AV8Application ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtGAMApplicationValidScopes_SDT AV16GAMApplicationValidScopes_SDT ;
      private SdtGAMApplicationValidScopes_SDT_CustomItem AV21CustomScope ;
      private SdtErrorSDT AV11Error ;
   }

}
