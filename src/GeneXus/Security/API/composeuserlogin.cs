/*
 * Builds a login string by trimming a namespace, an authentication type name and a user name,
 * joining them with backslashes and lowercasing the result. Each entry point, whether execute,
 * executeUdp or executeSubmit, copies the three parts into fields and calls initialize. It then
 * runs executePrivate, which writes the result field and finishes with cleanup.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class composeuserlogin : GXProcedure
   {
      public composeuserlogin( )
      {
         // Because this constructor creates its own context and loads the data stores, IsMain is
         // set so that cleanup closes the connections this instance opened.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// With a caller's context, IsMain stays false and cleanup leaves the shared connections open
      /// for the caller.
      /// </summary>
      public composeuserlogin( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_NameSpace ,
                           string aP1_AuthenticationTypeName ,
                           string aP2_UserName ,
                           out string aP3_GAMUserLogin )
      {
         this.AV10NameSpace = aP0_NameSpace;
         this.AV8AuthenticationTypeName = aP1_AuthenticationTypeName;
         this.AV11UserName = aP2_UserName;
         this.AV9GAMUserLogin = "" ;
         // initialize resets the result to empty, so executePrivate always starts from a blank
         // value.
         initialize();
         executePrivate();
         aP3_GAMUserLogin=this.AV9GAMUserLogin;
      }

      public string executeUdp( string aP0_NameSpace ,
                                string aP1_AuthenticationTypeName ,
                                string aP2_UserName )
      {
         execute(aP0_NameSpace, aP1_AuthenticationTypeName, aP2_UserName, out aP3_GAMUserLogin);
         return AV9GAMUserLogin ;
      }

      public void executeSubmit( string aP0_NameSpace ,
                                 string aP1_AuthenticationTypeName ,
                                 string aP2_UserName ,
                                 out string aP3_GAMUserLogin )
      {
         composeuserlogin objcomposeuserlogin;
         objcomposeuserlogin = new composeuserlogin();
         objcomposeuserlogin.AV10NameSpace = aP0_NameSpace;
         objcomposeuserlogin.AV8AuthenticationTypeName = aP1_AuthenticationTypeName;
         objcomposeuserlogin.AV11UserName = aP2_UserName;
         objcomposeuserlogin.AV9GAMUserLogin = "" ;
         objcomposeuserlogin.context.SetSubmitInitialConfig(context);
         objcomposeuserlogin.initialize();
         // Submit hands the separate instance to executePrivateCatch, so executePrivate runs on
         // that instance.
         Submit( executePrivateCatch,objcomposeuserlogin);
         aP3_GAMUserLogin=this.AV9GAMUserLogin;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((composeuserlogin)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV9GAMUserLogin = StringUtil.Trim( AV10NameSpace) + "\\" + StringUtil.Trim( AV8AuthenticationTypeName) + "\\" + StringUtil.Trim( AV11UserName);
         AV9GAMUserLogin = StringUtil.Lower( AV9GAMUserLogin);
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
         AV9GAMUserLogin = "";
      }

      private string AV10NameSpace ;
      private string AV8AuthenticationTypeName ;
      private string AV11UserName ;
      private string AV9GAMUserLogin ;
      private string aP3_GAMUserLogin ;
   }

}
