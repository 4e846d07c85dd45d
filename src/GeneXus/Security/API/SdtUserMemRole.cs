using System;
using System.Collections.Generic;
namespace GeneXus.Security.API
{
   // Record of the UserMemRole transaction. Load, Save, Delete and Check hand it to usermemrole_bc,
   // which reads and writes the properties below; _Z holds the loaded value, _N the null flag.
   public class SdtUserMemRole : GxSilentTrnSdt
   {
      public SdtUserMemRole( )
      {
         initialize( );
      }

      public SdtUserMemRole( IGxContext context ) : base(context)
      {
         initialize( );
         usermemrole_bc obj = new usermemrole_bc(context);
         obj.initialize();
         SetTransaction(obj);
         obj.SetSDT(this, 0);
      }

      public void Load( string AV286UserGUID, int AV1RepId, long AV78UserMemRoleRoleId )
      {
         getTransaction().LoadKey(new Object[] {AV286UserGUID, AV1RepId, AV78UserMemRoleRoleId});
      }

      public void Copy( GxUserType source )
      {
         SdtUserMemRole sdt = (SdtUserMemRole)(source);
         gxTpr_Prop = sdt.gxTpr_Prop;
         gxTpr_Repid = sdt.gxTpr_Repid;
         gxTpr_Userguid = sdt.gxTpr_Userguid;
         gxTpr_Usermemrolecredate = sdt.gxTpr_Usermemrolecredate;
         gxTpr_Usermemrolecreuser = sdt.gxTpr_Usermemrolecreuser;
         gxTpr_Usermemroleroledsc = sdt.gxTpr_Usermemroleroledsc;
         gxTpr_Usermemroleroleextid = sdt.gxTpr_Usermemroleroleextid;
         gxTpr_Usermemroleroleguid = sdt.gxTpr_Usermemroleroleguid;
         gxTpr_Usermemroleroleid = sdt.gxTpr_Usermemroleroleid;
         gxTpr_Usermemrolerolename = sdt.gxTpr_Usermemrolerolename;
         gxTpr_Usermemrolerolesecpolid = sdt.gxTpr_Usermemrolerolesecpolid;
         gxTpr_Usermemroleupddate = sdt.gxTpr_Usermemroleupddate;
         gxTpr_Usermemroleupduser = sdt.gxTpr_Usermemroleupduser;
         gxTpr_Repid_Z = sdt.gxTpr_Repid_Z;
         gxTpr_Userguid_Z = sdt.gxTpr_Userguid_Z;
         gxTpr_Usermemrolecredate_Z = sdt.gxTpr_Usermemrolecredate_Z;
         gxTpr_Usermemrolecreuser_Z = sdt.gxTpr_Usermemrolecreuser_Z;
         gxTpr_Usermemroleroledsc_Z = sdt.gxTpr_Usermemroleroledsc_Z;
         gxTpr_Usermemroleroleextid_Z = sdt.gxTpr_Usermemroleroleextid_Z;
         gxTpr_Usermemroleroleguid_Z = sdt.gxTpr_Usermemroleroleguid_Z;
         gxTpr_Usermemroleroleid_Z = sdt.gxTpr_Usermemroleroleid_Z;
         gxTpr_Usermemrolerolename_Z = sdt.gxTpr_Usermemrolerolename_Z;
         gxTpr_Usermemrolerolesecpolid_Z = sdt.gxTpr_Usermemrolerolesecpolid_Z;
         gxTpr_Usermemroleupddate_Z = sdt.gxTpr_Usermemroleupddate_Z;
         gxTpr_Usermemroleupduser_Z = sdt.gxTpr_Usermemroleupduser_Z;
         gxTpr_Usermemrolecredate_N = sdt.gxTpr_Usermemrolecredate_N;
         gxTpr_Usermemrolecreuser_N = sdt.gxTpr_Usermemrolecreuser_N;
         gxTpr_Usermemroleroledsc_N = sdt.gxTpr_Usermemroleroledsc_N;
         gxTpr_Usermemroleroleextid_N = sdt.gxTpr_Usermemroleroleextid_N;
         gxTpr_Usermemroleroleguid_N = sdt.gxTpr_Usermemroleroleguid_N;
         gxTpr_Usermemrolerolename_N = sdt.gxTpr_Usermemrolerolename_N;
         gxTpr_Usermemrolerolesecpolid_N = sdt.gxTpr_Usermemrolerolesecpolid_N;
         gxTpr_Usermemroleupddate_N = sdt.gxTpr_Usermemroleupddate_N;
         gxTpr_Usermemroleupduser_N = sdt.gxTpr_Usermemroleupduser_N;
         gxTpr_Mode = sdt.gxTpr_Mode;
      }

      // Takes over the values set on sdt, except the key this record was loaded with, so the
      // others keep what was loaded.
      public void UpdateDirties( SdtUserMemRole sdt )
      {
         if ( sdt.dirties.Contains("Usermemrolecredate") ) gxTpr_Usermemrolecredate = sdt.gxTpr_Usermemrolecredate;
         if ( sdt.dirties.Contains("Usermemrolecreuser") ) gxTpr_Usermemrolecreuser = sdt.gxTpr_Usermemrolecreuser;
         if ( sdt.dirties.Contains("Usermemroleroledsc") ) gxTpr_Usermemroleroledsc = sdt.gxTpr_Usermemroleroledsc;
         if ( sdt.dirties.Contains("Usermemroleroleextid") ) gxTpr_Usermemroleroleextid = sdt.gxTpr_Usermemroleroleextid;
         if ( sdt.dirties.Contains("Usermemroleroleguid") ) gxTpr_Usermemroleroleguid = sdt.gxTpr_Usermemroleroleguid;
         if ( sdt.dirties.Contains("Usermemrolerolename") ) gxTpr_Usermemrolerolename = sdt.gxTpr_Usermemrolerolename;
         if ( sdt.dirties.Contains("Usermemrolerolesecpolid") ) gxTpr_Usermemrolerolesecpolid = sdt.gxTpr_Usermemrolerolesecpolid;
         if ( sdt.dirties.Contains("Usermemroleupddate") ) gxTpr_Usermemroleupddate = sdt.gxTpr_Usermemroleupddate;
         if ( sdt.dirties.Contains("Usermemroleupduser") ) gxTpr_Usermemroleupduser = sdt.gxTpr_Usermemroleupduser;
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Prop = new GXBaseCollection<SdtUserMemRole_Property>( context, "UserMemRole.Property", "genexus.security");
         gxTv_SdtUserMemRole_Repid = 0;
         gxTpr_Repid_Z = 0;
         gxTv_SdtUserMemRole_Userguid = "";
         gxTpr_Userguid_Z = "";
         gxTv_SdtUserMemRole_Usermemrolecredate = DateTime.MinValue;
         gxTpr_Usermemrolecredate_N = 0;
         gxTpr_Usermemrolecredate_Z = DateTime.MinValue;
         gxTv_SdtUserMemRole_Usermemrolecreuser = "";
         gxTpr_Usermemrolecreuser_N = 0;
         gxTpr_Usermemrolecreuser_Z = "";
         gxTv_SdtUserMemRole_Usermemroleroledsc = "";
         gxTpr_Usermemroleroledsc_N = 0;
         gxTpr_Usermemroleroledsc_Z = "";
         gxTv_SdtUserMemRole_Usermemroleroleextid = "";
         gxTpr_Usermemroleroleextid_N = 0;
         gxTpr_Usermemroleroleextid_Z = "";
         gxTv_SdtUserMemRole_Usermemroleroleguid = "";
         gxTpr_Usermemroleroleguid_N = 0;
         gxTpr_Usermemroleroleguid_Z = "";
         gxTv_SdtUserMemRole_Usermemroleroleid = 0;
         gxTpr_Usermemroleroleid_Z = 0;
         gxTv_SdtUserMemRole_Usermemrolerolename = "";
         gxTpr_Usermemrolerolename_N = 0;
         gxTpr_Usermemrolerolename_Z = "";
         gxTv_SdtUserMemRole_Usermemrolerolesecpolid = 0;
         gxTpr_Usermemrolerolesecpolid_N = 0;
         gxTpr_Usermemrolerolesecpolid_Z = 0;
         gxTv_SdtUserMemRole_Usermemroleupddate = DateTime.MinValue;
         gxTpr_Usermemroleupddate_N = 0;
         gxTpr_Usermemroleupddate_Z = DateTime.MinValue;
         gxTv_SdtUserMemRole_Usermemroleupduser = "";
         gxTpr_Usermemroleupduser_N = 0;
         gxTpr_Usermemroleupduser_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public GXBaseCollection<SdtUserMemRole_Property> gxTpr_Prop { get; set; }

      public int gxTpr_Repid
      {
         get { return gxTv_SdtUserMemRole_Repid ; }
         set { gxTv_SdtUserMemRole_Repid = value; dirties.Add("Repid"); }
      }
      public int gxTpr_Repid_Z { get; set; }

      public string gxTpr_Userguid
      {
         get { return gxTv_SdtUserMemRole_Userguid ; }
         set { gxTv_SdtUserMemRole_Userguid = value; dirties.Add("Userguid"); }
      }
      public string gxTpr_Userguid_Z { get; set; }

      public DateTime gxTpr_Usermemrolecredate
      {
         get { return gxTv_SdtUserMemRole_Usermemrolecredate ; }
         set { gxTpr_Usermemrolecredate_N = 0; gxTv_SdtUserMemRole_Usermemrolecredate = value; dirties.Add("Usermemrolecredate"); }
      }
      public short gxTpr_Usermemrolecredate_N { get; set; }
      public DateTime gxTpr_Usermemrolecredate_Z { get; set; }

      public string gxTpr_Usermemrolecreuser
      {
         get { return gxTv_SdtUserMemRole_Usermemrolecreuser ; }
         set { gxTpr_Usermemrolecreuser_N = 0; gxTv_SdtUserMemRole_Usermemrolecreuser = value; dirties.Add("Usermemrolecreuser"); }
      }
      public short gxTpr_Usermemrolecreuser_N { get; set; }
      public string gxTpr_Usermemrolecreuser_Z { get; set; }

      public string gxTpr_Usermemroleroledsc
      {
         get { return gxTv_SdtUserMemRole_Usermemroleroledsc ; }
         set { gxTpr_Usermemroleroledsc_N = 0; gxTv_SdtUserMemRole_Usermemroleroledsc = value; dirties.Add("Usermemroleroledsc"); }
      }
      public short gxTpr_Usermemroleroledsc_N { get; set; }
      public string gxTpr_Usermemroleroledsc_Z { get; set; }

      public string gxTpr_Usermemroleroleextid
      {
         get { return gxTv_SdtUserMemRole_Usermemroleroleextid ; }
         set { gxTpr_Usermemroleroleextid_N = 0; gxTv_SdtUserMemRole_Usermemroleroleextid = value; dirties.Add("Usermemroleroleextid"); }
      }
      public short gxTpr_Usermemroleroleextid_N { get; set; }
      public string gxTpr_Usermemroleroleextid_Z { get; set; }

      public string gxTpr_Usermemroleroleguid
      {
         get { return gxTv_SdtUserMemRole_Usermemroleroleguid ; }
         set { gxTpr_Usermemroleroleguid_N = 0; gxTv_SdtUserMemRole_Usermemroleroleguid = value; dirties.Add("Usermemroleroleguid"); }
      }
      public short gxTpr_Usermemroleroleguid_N { get; set; }
      public string gxTpr_Usermemroleroleguid_Z { get; set; }

      public long gxTpr_Usermemroleroleid
      {
         get { return gxTv_SdtUserMemRole_Usermemroleroleid ; }
         set { gxTv_SdtUserMemRole_Usermemroleroleid = value; dirties.Add("Usermemroleroleid"); }
      }
      public long gxTpr_Usermemroleroleid_Z { get; set; }

      public string gxTpr_Usermemrolerolename
      {
         get { return gxTv_SdtUserMemRole_Usermemrolerolename ; }
         set { gxTpr_Usermemrolerolename_N = 0; gxTv_SdtUserMemRole_Usermemrolerolename = value; dirties.Add("Usermemrolerolename"); }
      }
      public short gxTpr_Usermemrolerolename_N { get; set; }
      public string gxTpr_Usermemrolerolename_Z { get; set; }

      public int gxTpr_Usermemrolerolesecpolid
      {
         get { return gxTv_SdtUserMemRole_Usermemrolerolesecpolid ; }
         set { gxTpr_Usermemrolerolesecpolid_N = 0; gxTv_SdtUserMemRole_Usermemrolerolesecpolid = value; dirties.Add("Usermemrolerolesecpolid"); }
      }
      public short gxTpr_Usermemrolerolesecpolid_N { get; set; }
      public int gxTpr_Usermemrolerolesecpolid_Z { get; set; }

      public DateTime gxTpr_Usermemroleupddate
      {
         get { return gxTv_SdtUserMemRole_Usermemroleupddate ; }
         set { gxTpr_Usermemroleupddate_N = 0; gxTv_SdtUserMemRole_Usermemroleupddate = value; dirties.Add("Usermemroleupddate"); }
      }
      public short gxTpr_Usermemroleupddate_N { get; set; }
      public DateTime gxTpr_Usermemroleupddate_Z { get; set; }

      public string gxTpr_Usermemroleupduser
      {
         get { return gxTv_SdtUserMemRole_Usermemroleupduser ; }
         set { gxTpr_Usermemroleupduser_N = 0; gxTv_SdtUserMemRole_Usermemroleupduser = value; dirties.Add("Usermemroleupduser"); }
      }
      public short gxTpr_Usermemroleupduser_N { get; set; }
      public string gxTpr_Usermemroleupduser_Z { get; set; }

      private int gxTv_SdtUserMemRole_Repid ;
      private string gxTv_SdtUserMemRole_Userguid ;
      private DateTime gxTv_SdtUserMemRole_Usermemrolecredate ;
      private string gxTv_SdtUserMemRole_Usermemrolecreuser ;
      private string gxTv_SdtUserMemRole_Usermemroleroledsc ;
      private string gxTv_SdtUserMemRole_Usermemroleroleextid ;
      private string gxTv_SdtUserMemRole_Usermemroleroleguid ;
      private long gxTv_SdtUserMemRole_Usermemroleroleid ;
      private string gxTv_SdtUserMemRole_Usermemrolerolename ;
      private int gxTv_SdtUserMemRole_Usermemrolerolesecpolid ;
      private DateTime gxTv_SdtUserMemRole_Usermemroleupddate ;
      private string gxTv_SdtUserMemRole_Usermemroleupduser ;
      private HashSet<string> dirties = new HashSet<string>() ;
   }
}
