using System;
using System.Collections.Generic;
namespace GeneXus.Security.API
{
   // Record of the SecurityPolicy transaction. Load, Save, Delete and Check hand it to securitypolicy_bc,
   // which reads and writes the properties below; _Z holds the loaded value, _N the null flag.
   public class SdtSecurityPolicy : GxSilentTrnSdt
   {
      public SdtSecurityPolicy( )
      {
         initialize( );
      }

      public SdtSecurityPolicy( IGxContext context ) : base(context)
      {
         initialize( );
         securitypolicy_bc obj = new securitypolicy_bc(context);
         obj.initialize();
         SetTransaction(obj);
         obj.SetSDT(this, 0);
      }

      public void Load( int AV1RepId, int AV16SecPolId )
      {
         getTransaction().LoadKey(new Object[] {AV1RepId, AV16SecPolId});
      }

      // Takes over the values set on sdt, except the key this record was loaded with, so the
      // others keep what was loaded.
      public void UpdateDirties( SdtSecurityPolicy sdt )
      {
         if ( sdt.dirties.Contains("Secpolactsesperuser") ) gxTpr_Secpolactsesperuser = sdt.gxTpr_Secpolactsesperuser;
         if ( sdt.dirties.Contains("Secpolamocharnumericpwd") ) gxTpr_Secpolamocharnumericpwd = sdt.gxTpr_Secpolamocharnumericpwd;
         if ( sdt.dirties.Contains("Secpolamocharspecialpwd") ) gxTpr_Secpolamocharspecialpwd = sdt.gxTpr_Secpolamocharspecialpwd;
         if ( sdt.dirties.Contains("Secpolamocharuppercasepwd") ) gxTpr_Secpolamocharuppercasepwd = sdt.gxTpr_Secpolamocharuppercasepwd;
         if ( sdt.dirties.Contains("Secpolamohispwd") ) gxTpr_Secpolamohispwd = sdt.gxTpr_Secpolamohispwd;
         if ( sdt.dirties.Contains("Secpolcredate") ) gxTpr_Secpolcredate = sdt.gxTpr_Secpolcredate;
         if ( sdt.dirties.Contains("Secpolcreuser") ) gxTpr_Secpolcreuser = sdt.gxTpr_Secpolcreuser;
         if ( sdt.dirties.Contains("Secpoldsc") ) gxTpr_Secpoldsc = sdt.gxTpr_Secpoldsc;
         if ( sdt.dirties.Contains("Secpolfrecminchangepwd") ) gxTpr_Secpolfrecminchangepwd = sdt.gxTpr_Secpolfrecminchangepwd;
         if ( sdt.dirties.Contains("Secpolguid") ) gxTpr_Secpolguid = sdt.gxTpr_Secpolguid;
         if ( sdt.dirties.Contains("Secpolminlenpwd") ) gxTpr_Secpolminlenpwd = sdt.gxTpr_Secpolminlenpwd;
         if ( sdt.dirties.Contains("Secpolname") ) gxTpr_Secpolname = sdt.gxTpr_Secpolname;
         if ( sdt.dirties.Contains("Secpoloauthgrantexpire") ) gxTpr_Secpoloauthgrantexpire = sdt.gxTpr_Secpoloauthgrantexpire;
         if ( sdt.dirties.Contains("Secpoloauthtokenexpire") ) gxTpr_Secpoloauthtokenexpire = sdt.gxTpr_Secpoloauthtokenexpire;
         if ( sdt.dirties.Contains("Secpoloauthtokenmaxrenew") ) gxTpr_Secpoloauthtokenmaxrenew = sdt.gxTpr_Secpoloauthtokenmaxrenew;
         if ( sdt.dirties.Contains("Secpolperchgpwd") ) gxTpr_Secpolperchgpwd = sdt.gxTpr_Secpolperchgpwd;
         if ( sdt.dirties.Contains("Secpolsestimeout") ) gxTpr_Secpolsestimeout = sdt.gxTpr_Secpolsestimeout;
         if ( sdt.dirties.Contains("Secpolupddate") ) gxTpr_Secpolupddate = sdt.gxTpr_Secpolupddate;
         if ( sdt.dirties.Contains("Secpolupduser") ) gxTpr_Secpolupduser = sdt.gxTpr_Secpolupduser;
      }

      private void initialize( )
      {
         gxTpr_Lng = new GXBaseCollection<SdtSecurityPolicy_Language>( context, "SecurityPolicy.Language", "genexus.security");
         gxTpr_Mode = "";
         gxTpr_Prop = new GXBaseCollection<SdtSecurityPolicy_Property>( context, "SecurityPolicy.Property", "genexus.security");
         gxTv_SdtSecurityPolicy_Repid = 0;
         gxTpr_Repid_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolactsesperuser = 0;
         gxTpr_Secpolactsesperuser_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd = 0;
         gxTpr_Secpolamocharnumericpwd_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd = 0;
         gxTpr_Secpolamocharspecialpwd_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd = 0;
         gxTpr_Secpolamocharuppercasepwd_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolamohispwd = 0;
         gxTpr_Secpolamohispwd_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolcredate = DateTime.MinValue;
         gxTpr_Secpolcredate_N = 0;
         gxTpr_Secpolcredate_Z = DateTime.MinValue;
         gxTv_SdtSecurityPolicy_Secpolcreuser = "";
         gxTpr_Secpolcreuser_N = 0;
         gxTpr_Secpolcreuser_Z = "";
         gxTv_SdtSecurityPolicy_Secpoldsc = "";
         gxTpr_Secpoldsc_N = 0;
         gxTpr_Secpoldsc_Z = "";
         gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd = 0;
         gxTpr_Secpolfrecminchangepwd_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolguid = "";
         gxTpr_Secpolguid_Z = "";
         gxTv_SdtSecurityPolicy_Secpolid = 0;
         gxTpr_Secpolid_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolminlenpwd = 0;
         gxTpr_Secpolminlenpwd_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolname = "";
         gxTpr_Secpolname_N = 0;
         gxTpr_Secpolname_Z = "";
         gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire = 0;
         gxTpr_Secpoloauthgrantexpire_Z = 0;
         gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire = 0;
         gxTpr_Secpoloauthtokenexpire_Z = 0;
         gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew = 0;
         gxTpr_Secpoloauthtokenmaxrenew_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolperchgpwd = 0;
         gxTpr_Secpolperchgpwd_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolsestimeout = 0;
         gxTpr_Secpolsestimeout_Z = 0;
         gxTv_SdtSecurityPolicy_Secpolupddate = DateTime.MinValue;
         gxTpr_Secpolupddate_N = 0;
         gxTpr_Secpolupddate_Z = DateTime.MinValue;
         gxTv_SdtSecurityPolicy_Secpolupduser = "";
         gxTpr_Secpolupduser_N = 0;
         gxTpr_Secpolupduser_Z = "";
      }

      public GXBaseCollection<SdtSecurityPolicy_Language> gxTpr_Lng { get; set; }
      public string gxTpr_Mode { get; set; }
      public GXBaseCollection<SdtSecurityPolicy_Property> gxTpr_Prop { get; set; }

      public int gxTpr_Repid
      {
         get { return gxTv_SdtSecurityPolicy_Repid ; }
         set { gxTv_SdtSecurityPolicy_Repid = value; dirties.Add("Repid"); }
      }
      public int gxTpr_Repid_Z { get; set; }

      public short gxTpr_Secpolactsesperuser
      {
         get { return gxTv_SdtSecurityPolicy_Secpolactsesperuser ; }
         set { gxTv_SdtSecurityPolicy_Secpolactsesperuser = value; dirties.Add("Secpolactsesperuser"); }
      }
      public short gxTpr_Secpolactsesperuser_Z { get; set; }

      public short gxTpr_Secpolamocharnumericpwd
      {
         get { return gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd ; }
         set { gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd = value; dirties.Add("Secpolamocharnumericpwd"); }
      }
      public short gxTpr_Secpolamocharnumericpwd_Z { get; set; }

      public short gxTpr_Secpolamocharspecialpwd
      {
         get { return gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd ; }
         set { gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd = value; dirties.Add("Secpolamocharspecialpwd"); }
      }
      public short gxTpr_Secpolamocharspecialpwd_Z { get; set; }

      public short gxTpr_Secpolamocharuppercasepwd
      {
         get { return gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd ; }
         set { gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd = value; dirties.Add("Secpolamocharuppercasepwd"); }
      }
      public short gxTpr_Secpolamocharuppercasepwd_Z { get; set; }

      public short gxTpr_Secpolamohispwd
      {
         get { return gxTv_SdtSecurityPolicy_Secpolamohispwd ; }
         set { gxTv_SdtSecurityPolicy_Secpolamohispwd = value; dirties.Add("Secpolamohispwd"); }
      }
      public short gxTpr_Secpolamohispwd_Z { get; set; }

      public DateTime gxTpr_Secpolcredate
      {
         get { return gxTv_SdtSecurityPolicy_Secpolcredate ; }
         set { gxTpr_Secpolcredate_N = 0; gxTv_SdtSecurityPolicy_Secpolcredate = value; dirties.Add("Secpolcredate"); }
      }
      public short gxTpr_Secpolcredate_N { get; set; }
      public DateTime gxTpr_Secpolcredate_Z { get; set; }

      public string gxTpr_Secpolcreuser
      {
         get { return gxTv_SdtSecurityPolicy_Secpolcreuser ; }
         set { gxTpr_Secpolcreuser_N = 0; gxTv_SdtSecurityPolicy_Secpolcreuser = value; dirties.Add("Secpolcreuser"); }
      }
      public short gxTpr_Secpolcreuser_N { get; set; }
      public string gxTpr_Secpolcreuser_Z { get; set; }

      public string gxTpr_Secpoldsc
      {
         get { return gxTv_SdtSecurityPolicy_Secpoldsc ; }
         set { gxTpr_Secpoldsc_N = 0; gxTv_SdtSecurityPolicy_Secpoldsc = value; dirties.Add("Secpoldsc"); }
      }
      public short gxTpr_Secpoldsc_N { get; set; }
      public string gxTpr_Secpoldsc_Z { get; set; }

      public short gxTpr_Secpolfrecminchangepwd
      {
         get { return gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd ; }
         set { gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd = value; dirties.Add("Secpolfrecminchangepwd"); }
      }
      public short gxTpr_Secpolfrecminchangepwd_Z { get; set; }

      public string gxTpr_Secpolguid
      {
         get { return gxTv_SdtSecurityPolicy_Secpolguid ; }
         set { gxTv_SdtSecurityPolicy_Secpolguid = value; dirties.Add("Secpolguid"); }
      }
      public string gxTpr_Secpolguid_Z { get; set; }

      public int gxTpr_Secpolid
      {
         get { return gxTv_SdtSecurityPolicy_Secpolid ; }
         set { gxTv_SdtSecurityPolicy_Secpolid = value; dirties.Add("Secpolid"); }
      }
      public int gxTpr_Secpolid_Z { get; set; }

      public short gxTpr_Secpolminlenpwd
      {
         get { return gxTv_SdtSecurityPolicy_Secpolminlenpwd ; }
         set { gxTv_SdtSecurityPolicy_Secpolminlenpwd = value; dirties.Add("Secpolminlenpwd"); }
      }
      public short gxTpr_Secpolminlenpwd_Z { get; set; }

      public string gxTpr_Secpolname
      {
         get { return gxTv_SdtSecurityPolicy_Secpolname ; }
         set { gxTpr_Secpolname_N = 0; gxTv_SdtSecurityPolicy_Secpolname = value; dirties.Add("Secpolname"); }
      }
      public short gxTpr_Secpolname_N { get; set; }
      public string gxTpr_Secpolname_Z { get; set; }

      public int gxTpr_Secpoloauthgrantexpire
      {
         get { return gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire ; }
         set { gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire = value; dirties.Add("Secpoloauthgrantexpire"); }
      }
      public int gxTpr_Secpoloauthgrantexpire_Z { get; set; }

      public int gxTpr_Secpoloauthtokenexpire
      {
         get { return gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire ; }
         set { gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire = value; dirties.Add("Secpoloauthtokenexpire"); }
      }
      public int gxTpr_Secpoloauthtokenexpire_Z { get; set; }

      public short gxTpr_Secpoloauthtokenmaxrenew
      {
         get { return gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew ; }
         set { gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew = value; dirties.Add("Secpoloauthtokenmaxrenew"); }
      }
      public short gxTpr_Secpoloauthtokenmaxrenew_Z { get; set; }

      public short gxTpr_Secpolperchgpwd
      {
         get { return gxTv_SdtSecurityPolicy_Secpolperchgpwd ; }
         set { gxTv_SdtSecurityPolicy_Secpolperchgpwd = value; dirties.Add("Secpolperchgpwd"); }
      }
      public short gxTpr_Secpolperchgpwd_Z { get; set; }

      public short gxTpr_Secpolsestimeout
      {
         get { return gxTv_SdtSecurityPolicy_Secpolsestimeout ; }
         set { gxTv_SdtSecurityPolicy_Secpolsestimeout = value; dirties.Add("Secpolsestimeout"); }
      }
      public short gxTpr_Secpolsestimeout_Z { get; set; }

      public DateTime gxTpr_Secpolupddate
      {
         get { return gxTv_SdtSecurityPolicy_Secpolupddate ; }
         set { gxTpr_Secpolupddate_N = 0; gxTv_SdtSecurityPolicy_Secpolupddate = value; dirties.Add("Secpolupddate"); }
      }
      public short gxTpr_Secpolupddate_N { get; set; }
      public DateTime gxTpr_Secpolupddate_Z { get; set; }

      public string gxTpr_Secpolupduser
      {
         get { return gxTv_SdtSecurityPolicy_Secpolupduser ; }
         set { gxTpr_Secpolupduser_N = 0; gxTv_SdtSecurityPolicy_Secpolupduser = value; dirties.Add("Secpolupduser"); }
      }
      public short gxTpr_Secpolupduser_N { get; set; }
      public string gxTpr_Secpolupduser_Z { get; set; }

      private int gxTv_SdtSecurityPolicy_Repid ;
      private short gxTv_SdtSecurityPolicy_Secpolactsesperuser ;
      private short gxTv_SdtSecurityPolicy_Secpolamocharnumericpwd ;
      private short gxTv_SdtSecurityPolicy_Secpolamocharspecialpwd ;
      private short gxTv_SdtSecurityPolicy_Secpolamocharuppercasepwd ;
      private short gxTv_SdtSecurityPolicy_Secpolamohispwd ;
      private DateTime gxTv_SdtSecurityPolicy_Secpolcredate ;
      private string gxTv_SdtSecurityPolicy_Secpolcreuser ;
      private string gxTv_SdtSecurityPolicy_Secpoldsc ;
      private short gxTv_SdtSecurityPolicy_Secpolfrecminchangepwd ;
      private string gxTv_SdtSecurityPolicy_Secpolguid ;
      private int gxTv_SdtSecurityPolicy_Secpolid ;
      private short gxTv_SdtSecurityPolicy_Secpolminlenpwd ;
      private string gxTv_SdtSecurityPolicy_Secpolname ;
      private int gxTv_SdtSecurityPolicy_Secpoloauthgrantexpire ;
      private int gxTv_SdtSecurityPolicy_Secpoloauthtokenexpire ;
      private short gxTv_SdtSecurityPolicy_Secpoloauthtokenmaxrenew ;
      private short gxTv_SdtSecurityPolicy_Secpolperchgpwd ;
      private short gxTv_SdtSecurityPolicy_Secpolsestimeout ;
      private DateTime gxTv_SdtSecurityPolicy_Secpolupddate ;
      private string gxTv_SdtSecurityPolicy_Secpolupduser ;
      private HashSet<string> dirties = new HashSet<string>() ;
   }
}
