using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Security.API;
using System;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Each instance holds one address and the errors for it in its fields.
	/// </summary>
	public class gamvalidemailsyntax : GXProcedure
   {
      public gamvalidemailsyntax( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidemailsyntax( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The email is ref because it is rewritten in normalized form; an empty Errors collection
      /// means the address is accepted.
      /// </summary>
      public void execute( ref string aP0_Email ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV8Email = aP0_Email;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP0_Email=this.AV8Email;
         aP1_Errors=this.AV10Errors;
      }

      /// <summary>
      /// Same as execute, returning the error collection.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( ref string aP0_Email )
      {
         execute(ref aP0_Email, out aP1_Errors);
         return AV10Errors ;
      }

      public void executeSubmit( ref string aP0_Email ,
                                 out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         gamvalidemailsyntax objgamvalidemailsyntax;
         objgamvalidemailsyntax = new gamvalidemailsyntax();
         objgamvalidemailsyntax.AV8Email = aP0_Email;
         objgamvalidemailsyntax.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamvalidemailsyntax.context.SetSubmitInitialConfig(context);
         objgamvalidemailsyntax.initialize();
         Submit( executePrivateCatch,objgamvalidemailsyntax);
         aP0_Email=this.AV8Email;
         aP1_Errors=this.AV10Errors;
      }

      /// <summary>
      /// Logs any exception from the submitted run, then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamvalidemailsyntax)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Normalizing first means the pattern check only ever sees lowercase text without leading
         // or trailing blanks.
         AV8Email = StringUtil.Trim( StringUtil.Lower( AV8Email));
         // An empty address is accepted here; callers that require an address must check for that
         // themselves.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Email)) )
         {
         }
         else if ( new gamisemailregexp(context).executeUdp(  AV8Email) )
         {
         }
         else
         {
            // Only one error is added per call, so Errors holds at most one entry.
            AV9Error = new SdtErrorSDT(context);
            AV9Error.gxTpr_Code = 62;
            AV9Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV9Error.gxTpr_Code);
            AV10Errors.Add(AV9Error, 0);
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then calls ExitApp.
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

      /// <summary>
      /// Starts each run with an empty error collection.
      /// </summary>
      public override void initialize( )
      {
         AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV9Error = new SdtErrorSDT(context);
      }

      private string AV8Email ;
      private string aP0_Email ;
      private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private SdtErrorSDT AV9Error ;
   }

}
