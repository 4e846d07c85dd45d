/*
 * Looks up an authentication type by name in the cache repository's Authentications collection and
 * returns its type. For entries of type "Saml20" it also returns a logout URL and a logout
 * endpoint. The given name is lowercased and trimmed, then compared exactly with each stored name,
 * and the first match ends the search. No data store is read here, and cleanup only closes
 * connections when the procedure owns its context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamgetauthtypelogouturlgivenauthtypename : GXProcedure
   {
      public override void initialize( )
      {
         // Both objects start empty on each run; AV9AutType stays empty when no stored name
         // matches.
         AV9AutType = new SdtAuthenticationTypeGenericSDT(context);
         AV12AuthenticationType = new SdtCacheRepository_Authentication(context);
         /* GeneXus formulas. */
      }

      public gamgetauthtypelogouturlgivenauthtypename( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgetauthtypelogouturlgivenauthtypename( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Synchronous entry point; a blank name or a name with no match returns an authentication
      /// type with no fields set.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserAutTypeName ,
                           out SdtAuthenticationTypeGenericSDT aP2_AutType )
      {
         this.AV11CacheRepository = aP0_CacheRepository;
         this.AV8UserAutTypeName = aP1_UserAutTypeName;
         this.AV9AutType = new SdtAuthenticationTypeGenericSDT(context) ;
         initialize();
         executePrivate();
         aP2_AutType=this.AV9AutType;
      }

      public SdtAuthenticationTypeGenericSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                         string aP1_UserAutTypeName )
      {
         execute(aP0_CacheRepository, aP1_UserAutTypeName, out aP2_AutType);
         return AV9AutType ;
      }

      /// <summary>
      /// Runs the lookup on a new instance through Submit, with its own copies of the inputs and a
      /// context seeded from this one.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserAutTypeName ,
                                 out SdtAuthenticationTypeGenericSDT aP2_AutType )
      {
         gamgetauthtypelogouturlgivenauthtypename objgamgetauthtypelogouturlgivenauthtypename;
         objgamgetauthtypelogouturlgivenauthtypename = new gamgetauthtypelogouturlgivenauthtypename();
         objgamgetauthtypelogouturlgivenauthtypename.AV11CacheRepository = aP0_CacheRepository;
         objgamgetauthtypelogouturlgivenauthtypename.AV8UserAutTypeName = aP1_UserAutTypeName;
         objgamgetauthtypelogouturlgivenauthtypename.AV9AutType = new SdtAuthenticationTypeGenericSDT(context) ;
         objgamgetauthtypelogouturlgivenauthtypename.context.SetSubmitInitialConfig(context);
         objgamgetauthtypelogouturlgivenauthtypename.initialize();
         Submit( executePrivateCatch,objgamgetauthtypelogouturlgivenauthtypename);
         aP2_AutType=this.AV9AutType;
      }

      /// <summary>
      /// Callback given to Submit: an exception is logged to the event log and then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamgetauthtypelogouturlgivenauthtypename)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // RTrim makes a name of only spaces count as blank, so no search happens for it.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserAutTypeName)) )
         {
            AV9AutType = new SdtAuthenticationTypeGenericSDT();
         }
         else
         {
            AV13GXV1 = 1;
            // Walks the collection with a 1-based index; an empty collection ends the loop at once
            // and leaves the result empty.
            while ( AV13GXV1 <= AV11CacheRepository.gxTpr_Authentications.Count )
            {
               AV12AuthenticationType = ((SdtCacheRepository_Authentication)AV11CacheRepository.gxTpr_Authentications.Item(AV13GXV1));
               // Only the given name is normalized: "  Okta " becomes "okta", which matches a
               // stored "okta" but not a stored "Okta".
               if ( StringUtil.StrCmp(AV12AuthenticationType.gxTpr_Name, StringUtil.Trim( StringUtil.Lower( AV8UserAutTypeName))) == 0 )
               {
                  // The type is copied for every match, while the logout fields below are filled
                  // only for "Saml20".
                  AV9AutType.gxTpr_Type = AV12AuthenticationType.gxTpr_Type;
                  if ( StringUtil.StrCmp(AV9AutType.gxTpr_Type, "Saml20") == 0 )
                  {
                     // The suffix is appended as is: a site URL of "X" gives "X/saml/gam/signout".
                     AV9AutType.gxTpr_Logouturl = AV12AuthenticationType.gxTpr_Saml.gxTpr_Localsiteurl + "/saml/gam/signout";
                     AV9AutType.gxTpr_Logoutendpoint = AV12AuthenticationType.gxTpr_Saml.gxTpr_Singlelogoutendpoint;
                  }
                  // Stops at the first match, so a later entry with the same name is never used.
                  break;
               }
               AV13GXV1 = (int)(AV13GXV1+1);
            }
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then exits in either case.
      /// </summary>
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

      private int AV13GXV1 ;
      private SdtAuthenticationTypeGenericSDT aP2_AutType ;
      private string AV8UserAutTypeName ;
      private SdtAuthenticationTypeGenericSDT AV9AutType ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheRepository_Authentication AV12AuthenticationType ;
   }

}
