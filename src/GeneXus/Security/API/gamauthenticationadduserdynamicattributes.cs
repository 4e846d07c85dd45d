using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Stores the dynamic attributes an external authentication returned for a user: each attribute
   /// row is updated, or inserted when the user does not have it yet, and the multi-value rows of a
   /// multi-value attribute are replaced by the ones given. An attribute without an id is skipped.
   /// A row that cannot be written gives an error with the write's message.
   /// </summary>
   public class gamauthenticationadduserdynamicattributes : GXProcedure
   {
      public gamauthenticationadduserdynamicattributes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheRepository_Authentication aP1_AuthenticationType ,
                           SdtUserSDT aP2_User ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV12AuthenticationType = aP1_AuthenticationType;
         this.AV9User = aP2_User;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP3_Errors=this.AV11Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                                       SdtUserSDT aP2_User )
      {
         execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_User, out aP3_Errors);
         return AV11Errors ;
      }

      void executePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMAuthenticationAddUserDynamicAttributes ====== START ---");
            context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Trim( AV12AuthenticationType.gxTpr_Name));
            context.StatusMessage( "GAMTrace-Parm3:"+AV9User.ToJSonString(false, true));
         }
         AV13GXV1 = 1;
         while ( AV13GXV1 <= AV9User.gxTpr_Attributes.Count )
         {
            AV10UserAttribute = ((SdtUserAttributeSDT)AV9User.gxTpr_Attributes.Item(AV13GXV1));
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10UserAttribute.gxTpr_Id)) )
            {
               A1192UserAttVal = AV10UserAttribute.gxTpr_Value;
               n1192UserAttVal = false;
               A1193UserAttIsMV = AV10UserAttribute.gxTpr_Ismultivalue;
               /* Using cursor P00MZ2 */
               pr_default.execute(0, new Object[] {n1192UserAttVal, A1192UserAttVal, A1193UserAttIsMV, AV9User.gxTpr_Guid, AV10UserAttribute.gxTpr_Id});
               pr_default.close(0);
               pr_default.SmartCacheProvider.SetUpdated("UserAtt");
               // Status 101 means no row was updated: the user does not have the attribute yet.
               if ( (pr_default.getStatus(0) == 101) )
               {
                  A286UserGUID = AV9User.gxTpr_Guid;
                  A1194UserAttId = AV10UserAttribute.gxTpr_Id;
                  /* Using cursor P00MZ3 */
                  pr_default.execute(1, new Object[] {A286UserGUID, A1194UserAttId, A1193UserAttIsMV, n1192UserAttVal, A1192UserAttVal});
                  pr_default.close(1);
                  pr_default.SmartCacheProvider.SetUpdated("UserAtt");
                  if ( (pr_default.getStatus(1) == 1) )
                  {
                     S111 ();
                  }
               }
               if ( AV10UserAttribute.gxTpr_Ismultivalue )
               {
                  /* Using cursor P00MZ4 */
                  pr_default.execute(2, new Object[] {AV9User.gxTpr_Guid, AV10UserAttribute.gxTpr_Id});
                  pr_default.close(2);
                  pr_default.SmartCacheProvider.SetUpdated("UserAttMultiValue");
                  AV14GXV2 = 1;
                  while ( AV14GXV2 <= AV10UserAttribute.gxTpr_Multivalues.Count )
                  {
                     AV15MultiValue = ((SdtUserAttributeSDT_MultiValue)AV10UserAttribute.gxTpr_Multivalues.Item(AV14GXV2));
                     A286UserGUID = AV9User.gxTpr_Guid;
                     A1194UserAttId = AV10UserAttribute.gxTpr_Id;
                     A1195UserAttMVId = AV15MultiValue.gxTpr_Id;
                     A1196UserAttMVVal = AV15MultiValue.gxTpr_Value;
                     n1196UserAttMVVal = false;
                     /* Using cursor P00MZ5 */
                     pr_default.execute(3, new Object[] {A286UserGUID, A1194UserAttId, A1195UserAttMVId, n1196UserAttMVVal, A1196UserAttMVVal});
                     pr_default.close(3);
                     pr_default.SmartCacheProvider.SetUpdated("UserAttMultiValue");
                     if ( (pr_default.getStatus(3) == 1) )
                     {
                        S111 ();
                     }
                     AV14GXV2 = (int)(AV14GXV2+1);
                  }
               }
            }
            AV13GXV1 = (int)(AV13GXV1+1);
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&Errors:"+AV11Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMAuthenticationAddUserDynamicAttributes ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// A duplicate key: the row was not written.
      /// </summary>
      protected void S111( )
      {
         /* 'WRITEERROR' Routine */
         context.Gx_err = 1;
         Gx_emsg = context.GetMessage( "GXM_noupdate", "");
         AV16Error = new SdtErrorSDT(context);
         AV16Error.gxTpr_Message = Gx_emsg+" ("+StringUtil.Trim( AV10UserAttribute.gxTpr_Id)+")";
         AV11Errors.Add(AV16Error, 0);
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
         AV10UserAttribute = new SdtUserAttributeSDT(context);
         AV15MultiValue = new SdtUserAttributeSDT_MultiValue(context);
         AV16Error = new SdtErrorSDT(context);
         A1192UserAttVal = "";
         A286UserGUID = "";
         A1194UserAttId = "";
         A1195UserAttMVId = "";
         A1196UserAttMVVal = "";
         Gx_emsg = "";
         pr_default = new DataStoreProvider(context, new gamauthenticationadduserdynamicattributes__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private int AV13GXV1 ;
      private int AV14GXV2 ;
      private string A1192UserAttVal ;
      private string A286UserGUID ;
      private string A1194UserAttId ;
      private string A1195UserAttMVId ;
      private string A1196UserAttMVVal ;
      private string Gx_emsg ;
      private bool n1192UserAttVal ;
      private bool A1193UserAttIsMV ;
      private bool n1196UserAttMVVal ;
      private IGxDataStore dsGAM ;
      private IDataStoreProvider pr_default ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtCacheRepository_Authentication AV12AuthenticationType ;
      private SdtUserSDT AV9User ;
      private SdtUserAttributeSDT AV10UserAttribute ;
      private SdtUserAttributeSDT_MultiValue AV15MultiValue ;
      private SdtErrorSDT AV16Error ;
   }

}
