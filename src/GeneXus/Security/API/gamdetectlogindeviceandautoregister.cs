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
   /// A device (session type 3) that signs in with an account not yet known may have been
   /// auto-registered earlier as a device user. When the device session's user is such a user (a
   /// User row marked as device and not deleted), that user is taken for the login: its GUID is
   /// returned and it counts as existing, so the login updates it into a regular user. Otherwise
   /// no user is found.
   /// </summary>
   public class gamdetectlogindeviceandautoregister : GXProcedure
   {
      public gamdetectlogindeviceandautoregister( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtSessionSDT aP1_Session ,
                           ref SdtUserSDT aP2_User ,
                           out string aP3_UserGUID ,
                           out bool aP4_UserExist )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Session = aP1_Session;
         this.AV10User = aP2_User;
         this.AV11UserGUID = "" ;
         this.AV12UserExist = false ;
         initialize();
         executePrivate();
         aP2_User=this.AV10User;
         aP3_UserGUID=this.AV11UserGUID;
         aP4_UserExist=this.AV12UserExist;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              SdtSessionSDT aP1_Session ,
                              ref SdtUserSDT aP2_User ,
                              out string aP3_UserGUID )
      {
         execute(aP0_CacheRepository, aP1_Session, ref aP2_User, out aP3_UserGUID, out aP4_UserExist);
         return AV12UserExist ;
      }

      void executePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMDetectLoginDeviceAndAutoRegister ====== START ---");
            context.StatusMessage( "GAMTrace-&Session.User.GUID:"+StringUtil.Trim( AV9Session.gxTpr_User.gxTpr_Guid));
         }
         if ( ( AV9Session.gxTpr_Type == 3 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Session.gxTpr_User.gxTpr_Guid)) && ( StringUtil.StrCmp(StringUtil.Trim( AV9Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV8CacheRepository.gxTpr_Anonymoususerguid)) != 0 ) )
         {
            /* Using cursor P00ZA2 */
            pr_default.execute(0, new Object[] {StringUtil.Trim( AV9Session.gxTpr_User.gxTpr_Guid)});
            while ( (pr_default.getStatus(0) != 101) )
            {
               A286UserGUID = P00ZA2_A286UserGUID[0];
               A1040UserIsDevice = P00ZA2_A1040UserIsDevice[0];
               A39UserIsDlt = P00ZA2_A39UserIsDlt[0];
               AV11UserGUID = StringUtil.Trim( A286UserGUID);
               AV12UserExist = true;
               AV10User.gxTpr_Guid = AV11UserGUID;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            pr_default.close(0);
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&UserGUID:"+AV11UserGUID+" &UserExist:"+StringUtil.BoolToStr( AV12UserExist));
            context.StatusMessage( "GAMTrace-==++-GAMDetectLoginDeviceAndAutoRegister ====== END !!!");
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
         A286UserGUID = "";
         P00ZA2_A286UserGUID = new string[] {""} ;
         P00ZA2_A1040UserIsDevice = new bool[] {false} ;
         P00ZA2_A39UserIsDlt = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new gamdetectlogindeviceandautoregister__default(),
            new Object[][] {
                new Object[] {
               P00ZA2_A286UserGUID, P00ZA2_A1040UserIsDevice, P00ZA2_A39UserIsDlt
               }
            }
         );
      }

      private string AV11UserGUID ;
      private string A286UserGUID ;
      private bool AV12UserExist ;
      private bool aP4_UserExist ;
      private bool A1040UserIsDevice ;
      private bool A39UserIsDlt ;
      private IGxDataStore dsGAM ;
      private IDataStoreProvider pr_default ;
      private string[] P00ZA2_A286UserGUID ;
      private bool[] P00ZA2_A1040UserIsDevice ;
      private bool[] P00ZA2_A39UserIsDlt ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT AV9Session ;
      private SdtUserSDT AV10User ;
   }

   public class gamdetectlogindeviceandautoregister__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00ZA2;
            prmP00ZA2 = new Object[] {
            new ParDef("@AV9Session__User__Guid",GXType.Char,40,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00ZA2", "SELECT TOP 1 [UserGUID], [UserIsDevice], [UserIsDlt] FROM gam.[User] WITH (NOLOCK) WHERE ([UserGUID] = @AV9Session__User__Guid) AND ([UserIsDevice] = 1) AND (Not [UserIsDlt] = 1) ORDER BY [UserGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00ZA2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((bool[]) buf[1])[0] = rslt.getBool(2);
                  ((bool[]) buf[2])[0] = rslt.getBool(3);
                  return;
         }
      }

      public override String getDataStoreName( )
      {
         return "GAM";
      }

   }

}
