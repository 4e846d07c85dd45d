using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Cleanup of the temporary login states: deletes every LoginTmp row stored more than an hour
   /// ago, longer than the window in which the readers accept it (error 531 after that). Submitted
   /// by the state APIs at most once an hour.
   /// </summary>
   public class gamlogintmpdemon : GXProcedure
   {
      public gamlogintmpdemon( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamlogintmpdemon( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      public void executeSubmit( )
      {
         gamlogintmpdemon objgamlogintmpdemon;
         objgamlogintmpdemon = new gamlogintmpdemon();
         objgamlogintmpdemon.context.SetSubmitInitialConfig(context);
         objgamlogintmpdemon.initialize();
         Submit( executePrivateCatch,objgamlogintmpdemon);
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamlogintmpdemon)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         AV8Now = DateTimeUtil.Now( context);
         AV10LimitDateTime = DateTimeUtil.TAdd( AV8Now, -3600);
         /* Using cursor P00ZD2 */
         pr_default.execute(0, new Object[] {AV10LimitDateTime});
         pr_default.close(0);
         pr_default.SmartCacheProvider.SetUpdated("LoginTmp");
         context.CommitDataStores("gamlogintmpdemon",pr_default);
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
         AV8Now = (DateTime)(DateTime.MinValue);
         AV10LimitDateTime = (DateTime)(DateTime.MinValue);
         pr_default = new DataStoreProvider(context, new gamlogintmpdemon__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
      }

      private DateTime AV8Now ;
      private DateTime AV10LimitDateTime ;
      private IDataStoreProvider pr_default ;
   }

   public class gamlogintmpdemon__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00ZD2;
            prmP00ZD2 = new Object[] {
            new ParDef("@AV10LimitDateTime",GXType.DateTime,10,5)
            };
            def= new CursorDef[] {
                new CursorDef("P00ZD2", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpDateTime] < @AV10LimitDateTime", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00ZD2)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override String getDataStoreName( )
      {
         return "GAM";
      }

   }

}
