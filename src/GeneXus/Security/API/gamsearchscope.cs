/*
 * Tells whether a scope name appears in a list of scopes joined by "+", ignoring case and
 * surrounding blanks. executePrivate splits the list, compares each entry with the search term in
 * order and stops at the first match. The answer comes back as a bool through execute's out
 * argument or as executeUdp's return value.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Security.API;
using GeneXus.Procedure;

namespace GeneXus.Security.API
{
   /// <summary>
   /// GAMSearchScope
   /// </summary>
   public class gamsearchscope : GXProcedure
   {
      public gamsearchscope( )
      {
         this.context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamsearchscope( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The repository argument is stored but plays no part in the search.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_ScopeList ,
                           string aP2_ScopeSearch ,
                           out bool aP3_Exist )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11ScopeList = aP1_ScopeList;
         this.AV9ScopeSearch = aP2_ScopeSearch;
         this.AV10Exist = false ;
         initialize();
         executePrivate();
         aP3_Exist=this.AV10Exist;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              string aP1_ScopeList ,
                              string aP2_ScopeSearch )
      {
         execute(aP0_CacheRepository, aP1_ScopeList, aP2_ScopeSearch, out aP3_Exist);
         return AV10Exist ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_ScopeList ,
                                 string aP2_ScopeSearch ,
                                 out bool aP3_Exist )
      {
         gamsearchscope objgamsearchscope;
         objgamsearchscope = new gamsearchscope();
         objgamsearchscope.AV8CacheRepository = aP0_CacheRepository;
         objgamsearchscope.AV11ScopeList = aP1_ScopeList;
         objgamsearchscope.AV9ScopeSearch = aP2_ScopeSearch;
         objgamsearchscope.AV10Exist = false ;
         objgamsearchscope.context.SetSubmitInitialConfig(context);
         objgamsearchscope.initialize();
         Submit( executePrivateCatch,objgamsearchscope);
         aP3_Exist=this.AV10Exist;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamsearchscope)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Exist starts false, so a list without a match returns false.
         AV10Exist = false;
         // "\\+" is a regex escape for a literal plus, so "openid+profile" splits into "openid"
         // and "profile".
         AV12aEnableScopes = GxRegex.Split(AV11ScopeList,"\\+");
         // Collection items use 1-based indexes, so the counter runs from 1 through Count
         // inclusive.
         AV14GXV1 = 1;
         while ( AV14GXV1 <= AV12aEnableScopes.Count )
         {
            AV13Scope = (string)(AV12aEnableScopes.Item(AV14GXV1));
            // Both sides are lowercased and trimmed: search " Profile" matches the entry "profile
            // " from "openid+profile ".
            if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV9ScopeSearch)), StringUtil.Trim( StringUtil.Lower( AV13Scope))) == 0 )
            {
               // Leaving at the first match means later entries are not examined.
               AV10Exist = true;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            AV14GXV1 = (int)(AV14GXV1+1);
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
         // A fresh collection each run; Split then replaces it with the split entries.
         AV12aEnableScopes = new GxSimpleCollection<string>();
         AV13Scope = "" ;
      }

      private int AV14GXV1 ;
      private bool AV10Exist ;
      private string AV11ScopeList ;
      private string AV9ScopeSearch ;
      private string AV13Scope ;
      private bool aP3_Exist ;
      private GxSimpleCollection<string> AV12aEnableScopes ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
