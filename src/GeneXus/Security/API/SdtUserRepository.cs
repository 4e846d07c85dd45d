using System;
using System.Collections.Generic;
namespace GeneXus.Security.API
{
   // Record of the UserRepository transaction. Load, Save, Delete and Check hand it to userrepository_bc,
   // which reads and writes the properties below; _Z holds the loaded value, _N the null flag.
   public class SdtUserRepository : GxSilentTrnSdt
   {
      public SdtUserRepository( )
      {
         initialize( );
      }

      public SdtUserRepository( IGxContext context ) : base(context)
      {
         initialize( );
         userrepository_bc obj = new userrepository_bc(context);
         obj.initialize();
         SetTransaction(obj);
         obj.SetSDT(this, 0);
      }

      public void Load( string AV286UserGUID, int AV1RepId )
      {
         getTransaction().LoadKey(new Object[] {AV286UserGUID, AV1RepId});
      }

      public void Copy( GxUserType source )
      {
         SdtUserRepository sdt = (SdtUserRepository)(source);
         gxTpr_Prop = sdt.gxTpr_Prop;
         gxTpr_Repid = sdt.gxTpr_Repid;
         gxTpr_Userguid = sdt.gxTpr_Userguid;
         gxTpr_Userrepcredate = sdt.gxTpr_Userrepcredate;
         gxTpr_Userrepcreuser = sdt.gxTpr_Userrepcreuser;
         gxTpr_Userrepmainroleid = sdt.gxTpr_Userrepmainroleid;
         gxTpr_Userrepqstuserid = sdt.gxTpr_Userrepqstuserid;
         gxTpr_Userreprecpwdans = sdt.gxTpr_Userreprecpwdans;
         gxTpr_Userrepsecpolid = sdt.gxTpr_Userrepsecpolid;
         gxTpr_Userrepupddate = sdt.gxTpr_Userrepupddate;
         gxTpr_Userrepupduser = sdt.gxTpr_Userrepupduser;
         gxTpr_Repid_Z = sdt.gxTpr_Repid_Z;
         gxTpr_Userguid_Z = sdt.gxTpr_Userguid_Z;
         gxTpr_Userrepcredate_Z = sdt.gxTpr_Userrepcredate_Z;
         gxTpr_Userrepcreuser_Z = sdt.gxTpr_Userrepcreuser_Z;
         gxTpr_Userrepmainroleid_Z = sdt.gxTpr_Userrepmainroleid_Z;
         gxTpr_Userrepqstuserid_Z = sdt.gxTpr_Userrepqstuserid_Z;
         gxTpr_Userreprecpwdans_Z = sdt.gxTpr_Userreprecpwdans_Z;
         gxTpr_Userrepsecpolid_Z = sdt.gxTpr_Userrepsecpolid_Z;
         gxTpr_Userrepupddate_Z = sdt.gxTpr_Userrepupddate_Z;
         gxTpr_Userrepupduser_Z = sdt.gxTpr_Userrepupduser_Z;
         gxTpr_Userguid_N = sdt.gxTpr_Userguid_N;
         gxTpr_Userrepcredate_N = sdt.gxTpr_Userrepcredate_N;
         gxTpr_Userrepcreuser_N = sdt.gxTpr_Userrepcreuser_N;
         gxTpr_Userrepmainroleid_N = sdt.gxTpr_Userrepmainroleid_N;
         gxTpr_Userrepqstuserid_N = sdt.gxTpr_Userrepqstuserid_N;
         gxTpr_Userreprecpwdans_N = sdt.gxTpr_Userreprecpwdans_N;
         gxTpr_Userrepsecpolid_N = sdt.gxTpr_Userrepsecpolid_N;
         gxTpr_Userrepupddate_N = sdt.gxTpr_Userrepupddate_N;
         gxTpr_Userrepupduser_N = sdt.gxTpr_Userrepupduser_N;
         gxTpr_Mode = sdt.gxTpr_Mode;
      }

      // Takes over the values set on sdt, except the key this record was loaded with, so the
      // others keep what was loaded.
      public void UpdateDirties( SdtUserRepository sdt )
      {
         if ( sdt.dirties.Contains("Userrepcredate") ) gxTpr_Userrepcredate = sdt.gxTpr_Userrepcredate;
         if ( sdt.dirties.Contains("Userrepcreuser") ) gxTpr_Userrepcreuser = sdt.gxTpr_Userrepcreuser;
         if ( sdt.dirties.Contains("Userrepmainroleid") ) gxTpr_Userrepmainroleid = sdt.gxTpr_Userrepmainroleid;
         if ( sdt.dirties.Contains("Userrepqstuserid") ) gxTpr_Userrepqstuserid = sdt.gxTpr_Userrepqstuserid;
         if ( sdt.dirties.Contains("Userreprecpwdans") ) gxTpr_Userreprecpwdans = sdt.gxTpr_Userreprecpwdans;
         if ( sdt.dirties.Contains("Userrepsecpolid") ) gxTpr_Userrepsecpolid = sdt.gxTpr_Userrepsecpolid;
         if ( sdt.dirties.Contains("Userrepupddate") ) gxTpr_Userrepupddate = sdt.gxTpr_Userrepupddate;
         if ( sdt.dirties.Contains("Userrepupduser") ) gxTpr_Userrepupduser = sdt.gxTpr_Userrepupduser;
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTpr_Prop = new GXBaseCollection<SdtUserRepository_Prop>( context, "UserRepository.Prop", "genexus.security");
         gxTv_SdtUserRepository_Repid = 0;
         gxTpr_Repid_Z = 0;
         gxTv_SdtUserRepository_Userguid = "";
         gxTpr_Userguid_N = 0;
         gxTpr_Userguid_Z = "";
         gxTv_SdtUserRepository_Userrepcredate = DateTime.MinValue;
         gxTpr_Userrepcredate_N = 0;
         gxTpr_Userrepcredate_Z = DateTime.MinValue;
         gxTv_SdtUserRepository_Userrepcreuser = "";
         gxTpr_Userrepcreuser_N = 0;
         gxTpr_Userrepcreuser_Z = "";
         gxTv_SdtUserRepository_Userrepmainroleid = 0;
         gxTpr_Userrepmainroleid_N = 0;
         gxTpr_Userrepmainroleid_Z = 0;
         gxTv_SdtUserRepository_Userrepqstuserid = 0;
         gxTpr_Userrepqstuserid_N = 0;
         gxTpr_Userrepqstuserid_Z = 0;
         gxTv_SdtUserRepository_Userreprecpwdans = "";
         gxTpr_Userreprecpwdans_N = 0;
         gxTpr_Userreprecpwdans_Z = "";
         gxTv_SdtUserRepository_Userrepsecpolid = 0;
         gxTpr_Userrepsecpolid_N = 0;
         gxTpr_Userrepsecpolid_Z = 0;
         gxTv_SdtUserRepository_Userrepupddate = DateTime.MinValue;
         gxTpr_Userrepupddate_N = 0;
         gxTpr_Userrepupddate_Z = DateTime.MinValue;
         gxTv_SdtUserRepository_Userrepupduser = "";
         gxTpr_Userrepupduser_N = 0;
         gxTpr_Userrepupduser_Z = "";
      }

      public string gxTpr_Mode { get; set; }
      public GXBaseCollection<SdtUserRepository_Prop> gxTpr_Prop { get; set; }

      public int gxTpr_Repid
      {
         get { return gxTv_SdtUserRepository_Repid ; }
         set { gxTv_SdtUserRepository_Repid = value; dirties.Add("Repid"); }
      }
      public int gxTpr_Repid_Z { get; set; }

      public string gxTpr_Userguid
      {
         get { return gxTv_SdtUserRepository_Userguid ; }
         set { gxTpr_Userguid_N = 0; gxTv_SdtUserRepository_Userguid = value; dirties.Add("Userguid"); }
      }
      public short gxTpr_Userguid_N { get; set; }
      public string gxTpr_Userguid_Z { get; set; }

      public DateTime gxTpr_Userrepcredate
      {
         get { return gxTv_SdtUserRepository_Userrepcredate ; }
         set { gxTpr_Userrepcredate_N = 0; gxTv_SdtUserRepository_Userrepcredate = value; dirties.Add("Userrepcredate"); }
      }
      public short gxTpr_Userrepcredate_N { get; set; }
      public DateTime gxTpr_Userrepcredate_Z { get; set; }

      public string gxTpr_Userrepcreuser
      {
         get { return gxTv_SdtUserRepository_Userrepcreuser ; }
         set { gxTpr_Userrepcreuser_N = 0; gxTv_SdtUserRepository_Userrepcreuser = value; dirties.Add("Userrepcreuser"); }
      }
      public short gxTpr_Userrepcreuser_N { get; set; }
      public string gxTpr_Userrepcreuser_Z { get; set; }

      public long gxTpr_Userrepmainroleid
      {
         get { return gxTv_SdtUserRepository_Userrepmainroleid ; }
         set { gxTpr_Userrepmainroleid_N = 0; gxTv_SdtUserRepository_Userrepmainroleid = value; dirties.Add("Userrepmainroleid"); }
      }
      public short gxTpr_Userrepmainroleid_N { get; set; }
      public long gxTpr_Userrepmainroleid_Z { get; set; }

      public int gxTpr_Userrepqstuserid
      {
         get { return gxTv_SdtUserRepository_Userrepqstuserid ; }
         set { gxTpr_Userrepqstuserid_N = 0; gxTv_SdtUserRepository_Userrepqstuserid = value; dirties.Add("Userrepqstuserid"); }
      }
      public short gxTpr_Userrepqstuserid_N { get; set; }
      public int gxTpr_Userrepqstuserid_Z { get; set; }

      public string gxTpr_Userreprecpwdans
      {
         get { return gxTv_SdtUserRepository_Userreprecpwdans ; }
         set { gxTpr_Userreprecpwdans_N = 0; gxTv_SdtUserRepository_Userreprecpwdans = value; dirties.Add("Userreprecpwdans"); }
      }
      public short gxTpr_Userreprecpwdans_N { get; set; }
      public string gxTpr_Userreprecpwdans_Z { get; set; }

      public int gxTpr_Userrepsecpolid
      {
         get { return gxTv_SdtUserRepository_Userrepsecpolid ; }
         set { gxTpr_Userrepsecpolid_N = 0; gxTv_SdtUserRepository_Userrepsecpolid = value; dirties.Add("Userrepsecpolid"); }
      }
      public short gxTpr_Userrepsecpolid_N { get; set; }
      public int gxTpr_Userrepsecpolid_Z { get; set; }

      public DateTime gxTpr_Userrepupddate
      {
         get { return gxTv_SdtUserRepository_Userrepupddate ; }
         set { gxTpr_Userrepupddate_N = 0; gxTv_SdtUserRepository_Userrepupddate = value; dirties.Add("Userrepupddate"); }
      }
      public short gxTpr_Userrepupddate_N { get; set; }
      public DateTime gxTpr_Userrepupddate_Z { get; set; }

      public string gxTpr_Userrepupduser
      {
         get { return gxTv_SdtUserRepository_Userrepupduser ; }
         set { gxTpr_Userrepupduser_N = 0; gxTv_SdtUserRepository_Userrepupduser = value; dirties.Add("Userrepupduser"); }
      }
      public short gxTpr_Userrepupduser_N { get; set; }
      public string gxTpr_Userrepupduser_Z { get; set; }

      private int gxTv_SdtUserRepository_Repid ;
      private string gxTv_SdtUserRepository_Userguid ;
      private DateTime gxTv_SdtUserRepository_Userrepcredate ;
      private string gxTv_SdtUserRepository_Userrepcreuser ;
      private long gxTv_SdtUserRepository_Userrepmainroleid ;
      private int gxTv_SdtUserRepository_Userrepqstuserid ;
      private string gxTv_SdtUserRepository_Userreprecpwdans ;
      private int gxTv_SdtUserRepository_Userrepsecpolid ;
      private DateTime gxTv_SdtUserRepository_Userrepupddate ;
      private string gxTv_SdtUserRepository_Userrepupduser ;
      private HashSet<string> dirties = new HashSet<string>() ;
   }
}
