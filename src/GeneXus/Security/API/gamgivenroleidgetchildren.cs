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
   /// Appends to Roles the child roles of a role (gam.[RoleMemRole]), and their children in turn.
   /// A role already in the list is neither added again nor followed, so a cycle in the role
   /// hierarchy ends the walk.
   /// </summary>
   public class gamgivenroleidgetchildren : GXProcedure
   {
      public gamgivenroleidgetchildren( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
      }

      public void execute( int aP0_RepId ,
                           long aP1_RoleId ,
                           ref GXBaseCollection<SdtRoleSDT> aP2_Roles ,
                           ref GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV8RepId = aP0_RepId;
         this.AV9RoleId = aP1_RoleId;
         this.AV10Roles = aP2_Roles;
         this.AV11Errors = aP3_Errors;
         initialize();
         executePrivate();
         aP2_Roles=this.AV10Roles;
         aP3_Errors=this.AV11Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( int aP0_RepId ,
                                                       long aP1_RoleId ,
                                                       ref GXBaseCollection<SdtRoleSDT> aP2_Roles )
      {
         execute(aP0_RepId, aP1_RoleId, ref aP2_Roles, ref aP3_Errors);
         return AV11Errors ;
      }

      void executePrivate( )
      {
         /* Using cursor P00ZC2 */
         pr_default.execute(0, new Object[] {AV8RepId, AV9RoleId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A18RoleMemRoleParent = P00ZC2_A18RoleMemRoleParent[0];
            A1RepId = P00ZC2_A1RepId[0];
            A19RoleMemRoleChild = P00ZC2_A19RoleMemRoleChild[0];
            A13RoleGUID = P00ZC2_A13RoleGUID[0];
            A3RoleExtId = P00ZC2_A3RoleExtId[0];
            n3RoleExtId = P00ZC2_n3RoleExtId[0];
            A15RoleName = P00ZC2_A15RoleName[0];
            A740RoleDsc = P00ZC2_A740RoleDsc[0];
            A4RoleSecPolId = P00ZC2_A4RoleSecPolId[0];
            n4RoleSecPolId = P00ZC2_n4RoleSecPolId[0];
            A979RoleCreDate = P00ZC2_A979RoleCreDate[0];
            A980RoleCreUser = P00ZC2_A980RoleCreUser[0];
            A981RoleUpdDate = P00ZC2_A981RoleUpdDate[0];
            A982RoleUpdUser = P00ZC2_A982RoleUpdUser[0];
            AV12isInList = false;
            AV13GXV1 = 1;
            while ( AV13GXV1 <= AV10Roles.Count )
            {
               if ( ((SdtRoleSDT)AV10Roles.Item(AV13GXV1)).gxTpr_Id == A19RoleMemRoleChild )
               {
                  AV12isInList = true;
                  if (true) break;
               }
               AV13GXV1 = (int)(AV13GXV1+1);
            }
            if ( ! AV12isInList )
            {
               AV14Role = new SdtRoleSDT(context);
               AV14Role.gxTpr_Id = A19RoleMemRoleChild;
               AV14Role.gxTpr_Guid = StringUtil.Trim( A13RoleGUID);
               AV14Role.gxTpr_Externalid = StringUtil.Trim( A3RoleExtId);
               AV14Role.gxTpr_Name = StringUtil.Trim( A15RoleName);
               AV14Role.gxTpr_Description = StringUtil.Trim( A740RoleDsc);
               AV14Role.gxTpr_Securitypolicyid = A4RoleSecPolId;
               AV14Role.gxTpr_Datecreated = A979RoleCreDate;
               AV14Role.gxTpr_Usercreated = StringUtil.Trim( A980RoleCreUser);
               AV14Role.gxTpr_Dateupdated = A981RoleUpdDate;
               AV14Role.gxTpr_Userupdated = StringUtil.Trim( A982RoleUpdUser);
               AV10Roles.Add(AV14Role, 0);
               new gamgivenroleidgetchildren(context ).execute(  AV8RepId,  A19RoleMemRoleChild, ref  AV10Roles, ref  AV11Errors) ;
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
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
         P00ZC2_A18RoleMemRoleParent = new long[1] ;
         P00ZC2_A1RepId = new int[1] ;
         P00ZC2_A19RoleMemRoleChild = new long[1] ;
         P00ZC2_A13RoleGUID = new string[] {""} ;
         P00ZC2_A3RoleExtId = new string[] {""} ;
         P00ZC2_n3RoleExtId = new bool[] {false} ;
         P00ZC2_A15RoleName = new string[] {""} ;
         P00ZC2_A740RoleDsc = new string[] {""} ;
         P00ZC2_A4RoleSecPolId = new int[1] ;
         P00ZC2_n4RoleSecPolId = new bool[] {false} ;
         P00ZC2_A979RoleCreDate = new DateTime[] {DateTime.MinValue} ;
         P00ZC2_A980RoleCreUser = new string[] {""} ;
         P00ZC2_A981RoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00ZC2_A982RoleUpdUser = new string[] {""} ;
         A13RoleGUID = "";
         A3RoleExtId = "";
         A15RoleName = "";
         A740RoleDsc = "";
         A980RoleCreUser = "";
         A982RoleUpdUser = "";
         A979RoleCreDate = (DateTime)(DateTime.MinValue);
         A981RoleUpdDate = (DateTime)(DateTime.MinValue);
         AV14Role = new SdtRoleSDT(context);
         pr_default = new DataStoreProvider(context, new gamgivenroleidgetchildren__default(),
            new Object[][] {
                new Object[] {
               P00ZC2_A18RoleMemRoleParent, P00ZC2_A1RepId, P00ZC2_A19RoleMemRoleChild, P00ZC2_A13RoleGUID, P00ZC2_A3RoleExtId, P00ZC2_n3RoleExtId, P00ZC2_A15RoleName, P00ZC2_A740RoleDsc, P00ZC2_A4RoleSecPolId, P00ZC2_n4RoleSecPolId,
               P00ZC2_A979RoleCreDate, P00ZC2_A980RoleCreUser, P00ZC2_A981RoleUpdDate, P00ZC2_A982RoleUpdUser
               }
            }
         );
      }

      private int AV8RepId ;
      private int AV13GXV1 ;
      private int A1RepId ;
      private int A4RoleSecPolId ;
      private long AV9RoleId ;
      private long A18RoleMemRoleParent ;
      private long A19RoleMemRoleChild ;
      private string A13RoleGUID ;
      private string A3RoleExtId ;
      private string A15RoleName ;
      private string A740RoleDsc ;
      private string A980RoleCreUser ;
      private string A982RoleUpdUser ;
      private DateTime A979RoleCreDate ;
      private DateTime A981RoleUpdDate ;
      private bool AV12isInList ;
      private bool n3RoleExtId ;
      private bool n4RoleSecPolId ;
      private IGxDataStore dsGAM ;
      private IDataStoreProvider pr_default ;
      private long[] P00ZC2_A18RoleMemRoleParent ;
      private int[] P00ZC2_A1RepId ;
      private long[] P00ZC2_A19RoleMemRoleChild ;
      private string[] P00ZC2_A13RoleGUID ;
      private string[] P00ZC2_A3RoleExtId ;
      private bool[] P00ZC2_n3RoleExtId ;
      private string[] P00ZC2_A15RoleName ;
      private string[] P00ZC2_A740RoleDsc ;
      private int[] P00ZC2_A4RoleSecPolId ;
      private bool[] P00ZC2_n4RoleSecPolId ;
      private DateTime[] P00ZC2_A979RoleCreDate ;
      private string[] P00ZC2_A980RoleCreUser ;
      private DateTime[] P00ZC2_A981RoleUpdDate ;
      private string[] P00ZC2_A982RoleUpdUser ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private GXBaseCollection<SdtRoleSDT> AV10Roles ;
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtRoleSDT AV14Role ;
   }

   public class gamgivenroleidgetchildren__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00ZC2;
            prmP00ZC2 = new Object[] {
            new ParDef("@AV8RepId",GXType.Int32,9,0) ,
            new ParDef("@AV9RoleId",GXType.Int64,12,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00ZC2", "SELECT T1.[RoleMemRoleParent], T1.[RepId], T1.[RoleMemRoleChild], T2.[RoleGUID], T2.[RoleExtId], T2.[RoleName], T2.[RoleDsc], T2.[RoleSecPolId], T2.[RoleCreDate], T2.[RoleCreUser], T2.[RoleUpdDate], T2.[RoleUpdUser] FROM (gam.[RoleMemRole] T1 WITH (NOLOCK) INNER JOIN gam.[Role] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId] AND T2.[RoleId] = T1.[RoleMemRoleChild]) WHERE T1.[RepId] = @AV8RepId and T1.[RoleMemRoleParent] = @AV9RoleId ORDER BY T1.[RepId], T1.[RoleMemRoleParent], T1.[RoleMemRoleChild] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00ZC2,100, GxCacheFrequency.OFF ,false,false )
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
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 40);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[5])[0] = rslt.wasNull(5);
                  ((string[]) buf[6])[0] = rslt.getString(6, 120);
                  ((string[]) buf[7])[0] = rslt.getString(7, 254);
                  ((int[]) buf[8])[0] = rslt.getInt(8);
                  ((bool[]) buf[9])[0] = rslt.wasNull(8);
                  ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(9);
                  ((string[]) buf[11])[0] = rslt.getVarchar(10);
                  ((DateTime[]) buf[12])[0] = rslt.getGXDateTime(11);
                  ((string[]) buf[13])[0] = rslt.getVarchar(12);
                  return;
         }
      }

      public override String getDataStoreName( )
      {
         return "GAM";
      }

   }

}
