using System;
using System.Collections.Generic;
namespace GeneXus.Security.API
{
   // Record of the Role transaction. Load, Save, Delete and Check hand it to role_bc,
   // which reads and writes the properties below; _Z holds the loaded value, _N the null flag.
   public class SdtRole : GxSilentTrnSdt
   {
      public SdtRole( )
      {
         initialize( );
      }

      public SdtRole( IGxContext context ) : base(context)
      {
         initialize( );
         role_bc obj = new role_bc(context);
         obj.initialize();
         SetTransaction(obj);
         obj.SetSDT(this, 0);
      }

      public void Load( int AV1RepId, long AV2RoleId )
      {
         getTransaction().LoadKey(new Object[] {AV1RepId, AV2RoleId});
      }

      public void Copy( GxUserType source )
      {
         SdtRole sdt = (SdtRole)(source);
         gxTpr_Lng = sdt.gxTpr_Lng;
         gxTpr_Prop = sdt.gxTpr_Prop;
         gxTpr_Repid = sdt.gxTpr_Repid;
         gxTpr_Rolecredate = sdt.gxTpr_Rolecredate;
         gxTpr_Rolecreuser = sdt.gxTpr_Rolecreuser;
         gxTpr_Roledsc = sdt.gxTpr_Roledsc;
         gxTpr_Roleextid = sdt.gxTpr_Roleextid;
         gxTpr_Roleguid = sdt.gxTpr_Roleguid;
         gxTpr_Roleid = sdt.gxTpr_Roleid;
         gxTpr_Rolename = sdt.gxTpr_Rolename;
         gxTpr_Rolesecpolid = sdt.gxTpr_Rolesecpolid;
         gxTpr_Roleupddate = sdt.gxTpr_Roleupddate;
         gxTpr_Roleupduser = sdt.gxTpr_Roleupduser;
         gxTpr_Repid_Z = sdt.gxTpr_Repid_Z;
         gxTpr_Rolecredate_Z = sdt.gxTpr_Rolecredate_Z;
         gxTpr_Rolecreuser_Z = sdt.gxTpr_Rolecreuser_Z;
         gxTpr_Roledsc_Z = sdt.gxTpr_Roledsc_Z;
         gxTpr_Roleextid_Z = sdt.gxTpr_Roleextid_Z;
         gxTpr_Roleguid_Z = sdt.gxTpr_Roleguid_Z;
         gxTpr_Roleid_Z = sdt.gxTpr_Roleid_Z;
         gxTpr_Rolename_Z = sdt.gxTpr_Rolename_Z;
         gxTpr_Rolesecpolid_Z = sdt.gxTpr_Rolesecpolid_Z;
         gxTpr_Roleupddate_Z = sdt.gxTpr_Roleupddate_Z;
         gxTpr_Roleupduser_Z = sdt.gxTpr_Roleupduser_Z;
         gxTpr_Rolecredate_N = sdt.gxTpr_Rolecredate_N;
         gxTpr_Rolecreuser_N = sdt.gxTpr_Rolecreuser_N;
         gxTpr_Roledsc_N = sdt.gxTpr_Roledsc_N;
         gxTpr_Roleextid_N = sdt.gxTpr_Roleextid_N;
         gxTpr_Rolename_N = sdt.gxTpr_Rolename_N;
         gxTpr_Rolesecpolid_N = sdt.gxTpr_Rolesecpolid_N;
         gxTpr_Roleupddate_N = sdt.gxTpr_Roleupddate_N;
         gxTpr_Roleupduser_N = sdt.gxTpr_Roleupduser_N;
         gxTpr_Mode = sdt.gxTpr_Mode;
      }

      // Takes over the values set on sdt, except the key this record was loaded with, so the
      // others keep what was loaded.
      public void UpdateDirties( SdtRole sdt )
      {
         if ( sdt.dirties.Contains("Rolecredate") ) gxTpr_Rolecredate = sdt.gxTpr_Rolecredate;
         if ( sdt.dirties.Contains("Rolecreuser") ) gxTpr_Rolecreuser = sdt.gxTpr_Rolecreuser;
         if ( sdt.dirties.Contains("Roledsc") ) gxTpr_Roledsc = sdt.gxTpr_Roledsc;
         if ( sdt.dirties.Contains("Roleextid") ) gxTpr_Roleextid = sdt.gxTpr_Roleextid;
         if ( sdt.dirties.Contains("Roleguid") ) gxTpr_Roleguid = sdt.gxTpr_Roleguid;
         if ( sdt.dirties.Contains("Rolename") ) gxTpr_Rolename = sdt.gxTpr_Rolename;
         if ( sdt.dirties.Contains("Rolesecpolid") ) gxTpr_Rolesecpolid = sdt.gxTpr_Rolesecpolid;
         if ( sdt.dirties.Contains("Roleupddate") ) gxTpr_Roleupddate = sdt.gxTpr_Roleupddate;
         if ( sdt.dirties.Contains("Roleupduser") ) gxTpr_Roleupduser = sdt.gxTpr_Roleupduser;
      }

      private void initialize( )
      {
         gxTpr_Lng = new GxSimpleCollection();
         gxTpr_Mode = "";
         gxTpr_Prop = new GxSimpleCollection();
         gxTv_SdtRole_Repid = 0;
         gxTpr_Repid_Z = 0;
         gxTv_SdtRole_Rolecredate = DateTime.MinValue;
         gxTpr_Rolecredate_N = 0;
         gxTpr_Rolecredate_Z = DateTime.MinValue;
         gxTv_SdtRole_Rolecreuser = "";
         gxTpr_Rolecreuser_N = 0;
         gxTpr_Rolecreuser_Z = "";
         gxTv_SdtRole_Roledsc = "";
         gxTpr_Roledsc_N = 0;
         gxTpr_Roledsc_Z = "";
         gxTv_SdtRole_Roleextid = "";
         gxTpr_Roleextid_N = 0;
         gxTpr_Roleextid_Z = "";
         gxTv_SdtRole_Roleguid = "";
         gxTpr_Roleguid_Z = "";
         gxTv_SdtRole_Roleid = 0;
         gxTpr_Roleid_Z = 0;
         gxTv_SdtRole_Rolename = "";
         gxTpr_Rolename_N = 0;
         gxTpr_Rolename_Z = "";
         gxTv_SdtRole_Rolesecpolid = 0;
         gxTpr_Rolesecpolid_N = 0;
         gxTpr_Rolesecpolid_Z = 0;
         gxTv_SdtRole_Roleupddate = DateTime.MinValue;
         gxTpr_Roleupddate_N = 0;
         gxTpr_Roleupddate_Z = DateTime.MinValue;
         gxTv_SdtRole_Roleupduser = "";
         gxTpr_Roleupduser_N = 0;
         gxTpr_Roleupduser_Z = "";
      }

      public GxSimpleCollection gxTpr_Lng { get; set; }
      public string gxTpr_Mode { get; set; }
      public GxSimpleCollection gxTpr_Prop { get; set; }

      public int gxTpr_Repid
      {
         get { return gxTv_SdtRole_Repid ; }
         set { gxTv_SdtRole_Repid = value; dirties.Add("Repid"); }
      }
      public int gxTpr_Repid_Z { get; set; }

      public DateTime gxTpr_Rolecredate
      {
         get { return gxTv_SdtRole_Rolecredate ; }
         set { gxTpr_Rolecredate_N = 0; gxTv_SdtRole_Rolecredate = value; dirties.Add("Rolecredate"); }
      }
      public short gxTpr_Rolecredate_N { get; set; }
      public DateTime gxTpr_Rolecredate_Z { get; set; }

      public string gxTpr_Rolecreuser
      {
         get { return gxTv_SdtRole_Rolecreuser ; }
         set { gxTpr_Rolecreuser_N = 0; gxTv_SdtRole_Rolecreuser = value; dirties.Add("Rolecreuser"); }
      }
      public short gxTpr_Rolecreuser_N { get; set; }
      public string gxTpr_Rolecreuser_Z { get; set; }

      public string gxTpr_Roledsc
      {
         get { return gxTv_SdtRole_Roledsc ; }
         set { gxTpr_Roledsc_N = 0; gxTv_SdtRole_Roledsc = value; dirties.Add("Roledsc"); }
      }
      public short gxTpr_Roledsc_N { get; set; }
      public string gxTpr_Roledsc_Z { get; set; }

      public string gxTpr_Roleextid
      {
         get { return gxTv_SdtRole_Roleextid ; }
         set { gxTpr_Roleextid_N = 0; gxTv_SdtRole_Roleextid = value; dirties.Add("Roleextid"); }
      }
      public short gxTpr_Roleextid_N { get; set; }
      public string gxTpr_Roleextid_Z { get; set; }

      public string gxTpr_Roleguid
      {
         get { return gxTv_SdtRole_Roleguid ; }
         set { gxTv_SdtRole_Roleguid = value; dirties.Add("Roleguid"); }
      }
      public string gxTpr_Roleguid_Z { get; set; }

      public long gxTpr_Roleid
      {
         get { return gxTv_SdtRole_Roleid ; }
         set { gxTv_SdtRole_Roleid = value; dirties.Add("Roleid"); }
      }
      public long gxTpr_Roleid_Z { get; set; }

      public string gxTpr_Rolename
      {
         get { return gxTv_SdtRole_Rolename ; }
         set { gxTpr_Rolename_N = 0; gxTv_SdtRole_Rolename = value; dirties.Add("Rolename"); }
      }
      public short gxTpr_Rolename_N { get; set; }
      public string gxTpr_Rolename_Z { get; set; }

      public int gxTpr_Rolesecpolid
      {
         get { return gxTv_SdtRole_Rolesecpolid ; }
         set { gxTpr_Rolesecpolid_N = 0; gxTv_SdtRole_Rolesecpolid = value; dirties.Add("Rolesecpolid"); }
      }
      public short gxTpr_Rolesecpolid_N { get; set; }
      public int gxTpr_Rolesecpolid_Z { get; set; }

      public DateTime gxTpr_Roleupddate
      {
         get { return gxTv_SdtRole_Roleupddate ; }
         set { gxTpr_Roleupddate_N = 0; gxTv_SdtRole_Roleupddate = value; dirties.Add("Roleupddate"); }
      }
      public short gxTpr_Roleupddate_N { get; set; }
      public DateTime gxTpr_Roleupddate_Z { get; set; }

      public string gxTpr_Roleupduser
      {
         get { return gxTv_SdtRole_Roleupduser ; }
         set { gxTpr_Roleupduser_N = 0; gxTv_SdtRole_Roleupduser = value; dirties.Add("Roleupduser"); }
      }
      public short gxTpr_Roleupduser_N { get; set; }
      public string gxTpr_Roleupduser_Z { get; set; }

      private int gxTv_SdtRole_Repid ;
      private DateTime gxTv_SdtRole_Rolecredate ;
      private string gxTv_SdtRole_Rolecreuser ;
      private string gxTv_SdtRole_Roledsc ;
      private string gxTv_SdtRole_Roleextid ;
      private string gxTv_SdtRole_Roleguid ;
      private long gxTv_SdtRole_Roleid ;
      private string gxTv_SdtRole_Rolename ;
      private int gxTv_SdtRole_Rolesecpolid ;
      private DateTime gxTv_SdtRole_Roleupddate ;
      private string gxTv_SdtRole_Roleupduser ;
      private HashSet<string> dirties = new HashSet<string>() ;
   }
}
