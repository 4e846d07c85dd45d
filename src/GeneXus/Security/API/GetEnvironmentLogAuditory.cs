/*
 * Reads the GX_GAM_LOG_AUDITORY environment variable through the runtime object and returns it, or
 * an empty string when it is unset or blank.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
   public class getenvironmentlogauditory : GXProcedure
   {
      /// <summary>
      /// Standalone entry point: builds its own context and data stores, and sets IsMain so cleanup
      /// closes that context's connections.
      /// </summary>
      public getenvironmentlogauditory( )
      {
         context = (IGxContext) new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Used when called from another program; the caller's context is shared and its connections
      /// stay open.
      /// </summary>
      public getenvironmentlogauditory( IGxContext context )
      {
         this.context = context;
         IsMain = false ;
      }

      /// <summary>
      /// ExecutePrivate also runs cleanup, so nothing should use the context after it returns.
      /// </summary>
      public void execute( out string aP0_EnvironmentLogAuditory )
      {
         this.AV9EnvironmentLogAuditory = "" ;
         initialize();
         ExecutePrivate();
         aP0_EnvironmentLogAuditory=this.AV9EnvironmentLogAuditory;
      }

      public string executeUdp( )
      {
         // The aP0_EnvironmentLogAuditory field only serves as the out target here.
         execute(out aP0_EnvironmentLogAuditory);
         return AV9EnvironmentLogAuditory ;
      }

      public void executeSubmit( out string aP0_EnvironmentLogAuditory )
      {
         this.AV9EnvironmentLogAuditory = "" ;
         SubmitImpl();
         aP0_EnvironmentLogAuditory=this.AV9EnvironmentLogAuditory;
      }

      protected override void ExecutePrivate( )
      {
         AV9EnvironmentLogAuditory = "" ;
         AV8EnvironmentLogAuditoryString = new GeneXus.Core.genexus.common.SdtRuntime(context).getenvironmentvariable("GX_GAM_LOG_AUDITORY");
         // Blank values are rejected after RTrim: "   " yields "", while "yes " is returned
         // untrimmed as "yes ".
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8EnvironmentLogAuditoryString)) )
         {
            AV9EnvironmentLogAuditory = AV8EnvironmentLogAuditoryString;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseCursors();
         // Only a main instance owns its connections and closes them.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV9EnvironmentLogAuditory = "" ;
         AV8EnvironmentLogAuditoryString = "" ;
      }

      private string AV9EnvironmentLogAuditory ;
      private string AV8EnvironmentLogAuditoryString ;
      private string aP0_EnvironmentLogAuditory ;
   }

}
