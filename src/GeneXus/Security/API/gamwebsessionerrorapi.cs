/*
 * Moves a list of errors through the web session under the key "GAMError", with the mode string
 * choosing the action. "get" loads the stored JSON into the collection and then deletes the entry,
 * so a stored list is read only once. "set" stores the collection as JSON, and "rem" deletes the
 * entry. Any other mode leaves the session as it is and hands the collection back as received.
 * initialize takes the session from the context, so it must run before executePrivate, and both
 * execute and executeSubmit call it first.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamwebsessionerrorapi : GXProcedure
   {
      public gamwebsessionerrorapi( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamwebsessionerrorapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_WSMode ,
                           ref GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV12WSMode = aP0_WSMode;
         this.AV14Errors = aP1_Errors;
         initialize();
         executePrivate();
         aP1_Errors=this.AV14Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_WSMode )
      {
         execute(aP0_WSMode, ref aP1_Errors);
         return AV14Errors ;
      }

      public void executeSubmit( string aP0_WSMode ,
                                 ref GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         gamwebsessionerrorapi objgamwebsessionerrorapi;
         objgamwebsessionerrorapi = new gamwebsessionerrorapi();
         objgamwebsessionerrorapi.AV12WSMode = aP0_WSMode;
         objgamwebsessionerrorapi.AV14Errors = aP1_Errors;
         objgamwebsessionerrorapi.context.SetSubmitInitialConfig(context);
         objgamwebsessionerrorapi.initialize();
         Submit( executePrivateCatch,objgamwebsessionerrorapi);
         aP1_Errors=this.AV14Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamwebsessionerrorapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV12WSMode, "get") == 0 )
         {
            // The collection filled here is the same object the caller passed by ref, so the
            // loaded errors reach the caller through it as well as through the copy back in
            // execute.
            AV14Errors.FromJSonString(AV8WebSession.Get("GAMError"), null);
            AV8WebSession.Remove("GAMError");
         }
         else if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
         {
            // ToJSonString(false) serializes the collection as it stands now. A later "set"
            // replaces the value stored under the same key.
            AV8WebSession.Set("GAMError", AV14Errors.ToJSonString(false));
         }
         else if ( StringUtil.StrCmp(AV12WSMode, "rem") == 0 )
         {
            AV8WebSession.Remove("GAMError");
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
         // Each instance takes the session of its own context, so the submitted instance built in
         // executeSubmit works on the session its context provides.
         AV8WebSession = context.GetSession();
      }

      private IGxSession AV8WebSession ;
      private string AV12WSMode ;
      private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV14Errors ;
   }

}
