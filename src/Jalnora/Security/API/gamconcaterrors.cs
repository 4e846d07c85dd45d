/*
 * Appends every error of a second collection to the end of a first one, which is passed by ref,
 * and hands the first back. execute and executeSubmit both load the two collections and run
 * initialize. executePrivate then walks the second collection and calls cleanup.
 */
using System;
using System.Security;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API {
   public class gamconcaterrors : GXProcedure
   {
      public gamconcaterrors( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamconcaterrors( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                           GXBaseCollection<SdtErrorSDT> aP1_Errors2 )
      {
         // The caller's collection object itself is filled, and the same reference is written back
         // to the ref parameter after the run.
         this.AV9Errors = aP0_Errors;
         this.AV8Errors2 = aP1_Errors2;
         initialize();
         executePrivate();
         aP0_Errors=this.AV9Errors;
      }

      public void executeSubmit( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                                 GXBaseCollection<SdtErrorSDT> aP1_Errors2 )
      {
         gamconcaterrors objgamconcaterrors;
         objgamconcaterrors = new gamconcaterrors();
         objgamconcaterrors.AV9Errors = aP0_Errors;
         objgamconcaterrors.AV8Errors2 = aP1_Errors2;
         // The new instance copies the caller's context settings before initialize runs on it.
         objgamconcaterrors.context.SetSubmitInitialConfig(context);
         objgamconcaterrors.initialize();
         Submit( executePrivateCatch,objgamconcaterrors);
         // Returns the list filled by the submitted copy.
         aP0_Errors=objgamconcaterrors.AV9Errors;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamconcaterrors)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The loop treats Item as 1-based and runs up to Count inclusive, so with two entries it
         // reads Item(1) and Item(2); an empty second collection leaves the first unchanged.
         AV13GXV1 = 1;
         while ( AV13GXV1 <= AV8Errors2.Count )
         {
            AV10Error = ((SdtErrorSDT)AV8Errors2.Item(AV13GXV1));
            // The element object taken from the second collection is added as it is.
            AV9Errors.Add(AV10Error, 0);
            AV13GXV1 = (int)(AV13GXV1+1);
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
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // This placeholder is overwritten on each pass of the loop.
         AV10Error = new SdtErrorSDT(context);
         context.Gx_err = 0;
      }

      private int AV13GXV1 ;
      private GXBaseCollection<SdtErrorSDT> aP0_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private GXBaseCollection<SdtErrorSDT> AV8Errors2 ;
      private SdtErrorSDT AV10Error ;
   }

}
