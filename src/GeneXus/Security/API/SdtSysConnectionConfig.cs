using System;
using System.Collections.Generic;
namespace GeneXus.Security.API
{
   // Record of the SysConnectionConfig transaction. Load, Save, Delete and Check hand it to sysconnectionconfig_bc,
   // which reads and writes the properties below; _Z holds the loaded value, _N the null flag.
   public class SdtSysConnectionConfig : GxSilentTrnSdt
   {
      public SdtSysConnectionConfig( )
      {
         initialize( );
      }

      public SdtSysConnectionConfig( IGxContext context ) : base(context)
      {
         initialize( );
         sysconnectionconfig_bc obj = new sysconnectionconfig_bc(context);
         obj.initialize();
         SetTransaction(obj);
         obj.SetSDT(this, 0);
      }

      public void Load( string AV1144SysConnCfgKey, string AV1145SysConnCfgRep, string AV1146SysConnCfgName )
      {
         getTransaction().LoadKey(new Object[] {AV1144SysConnCfgKey, AV1145SysConnCfgRep, AV1146SysConnCfgName});
      }

      public void Copy( GxUserType source )
      {
         SdtSysConnectionConfig sdt = (SdtSysConnectionConfig)(source);
         gxTpr_Sysconncfgjson = sdt.gxTpr_Sysconncfgjson;
         gxTpr_Sysconncfgkey = sdt.gxTpr_Sysconncfgkey;
         gxTpr_Sysconncfgname = sdt.gxTpr_Sysconncfgname;
         gxTpr_Sysconncfgpwd = sdt.gxTpr_Sysconncfgpwd;
         gxTpr_Sysconncfgrep = sdt.gxTpr_Sysconncfgrep;
         gxTpr_Sysconncfguser = sdt.gxTpr_Sysconncfguser;
         gxTpr_Sysconncfgkey_Z = sdt.gxTpr_Sysconncfgkey_Z;
         gxTpr_Sysconncfgname_Z = sdt.gxTpr_Sysconncfgname_Z;
         gxTpr_Sysconncfgpwd_Z = sdt.gxTpr_Sysconncfgpwd_Z;
         gxTpr_Sysconncfgrep_Z = sdt.gxTpr_Sysconncfgrep_Z;
         gxTpr_Sysconncfguser_Z = sdt.gxTpr_Sysconncfguser_Z;
         gxTpr_Sysconncfgjson_N = sdt.gxTpr_Sysconncfgjson_N;
         gxTpr_Sysconncfguser_N = sdt.gxTpr_Sysconncfguser_N;
         gxTpr_Mode = sdt.gxTpr_Mode;
      }

      // Takes over the values set on sdt, except the key this record was loaded with, so the
      // others keep what was loaded.
      public void UpdateDirties( SdtSysConnectionConfig sdt )
      {
         if ( sdt.dirties.Contains("Sysconncfgjson") ) gxTpr_Sysconncfgjson = sdt.gxTpr_Sysconncfgjson;
         if ( sdt.dirties.Contains("Sysconncfgpwd") ) gxTpr_Sysconncfgpwd = sdt.gxTpr_Sysconncfgpwd;
         if ( sdt.dirties.Contains("Sysconncfguser") ) gxTpr_Sysconncfguser = sdt.gxTpr_Sysconncfguser;
      }

      private void initialize( )
      {
         gxTpr_Mode = "";
         gxTv_SdtSysConnectionConfig_Sysconncfgjson = "";
         gxTpr_Sysconncfgjson_N = 0;
         gxTv_SdtSysConnectionConfig_Sysconncfgkey = "";
         gxTpr_Sysconncfgkey_Z = "";
         gxTv_SdtSysConnectionConfig_Sysconncfgname = "";
         gxTpr_Sysconncfgname_Z = "";
         gxTv_SdtSysConnectionConfig_Sysconncfgpwd = "";
         gxTpr_Sysconncfgpwd_Z = "";
         gxTv_SdtSysConnectionConfig_Sysconncfgrep = "";
         gxTpr_Sysconncfgrep_Z = "";
         gxTv_SdtSysConnectionConfig_Sysconncfguser = "";
         gxTpr_Sysconncfguser_N = 0;
         gxTpr_Sysconncfguser_Z = "";
      }

      public string gxTpr_Mode { get; set; }

      public string gxTpr_Sysconncfgjson
      {
         get { return gxTv_SdtSysConnectionConfig_Sysconncfgjson ; }
         set { gxTpr_Sysconncfgjson_N = 0; gxTv_SdtSysConnectionConfig_Sysconncfgjson = value; dirties.Add("Sysconncfgjson"); }
      }
      public short gxTpr_Sysconncfgjson_N { get; set; }

      public string gxTpr_Sysconncfgkey
      {
         get { return gxTv_SdtSysConnectionConfig_Sysconncfgkey ; }
         set { gxTv_SdtSysConnectionConfig_Sysconncfgkey = value; dirties.Add("Sysconncfgkey"); }
      }
      public string gxTpr_Sysconncfgkey_Z { get; set; }

      public string gxTpr_Sysconncfgname
      {
         get { return gxTv_SdtSysConnectionConfig_Sysconncfgname ; }
         set { gxTv_SdtSysConnectionConfig_Sysconncfgname = value; dirties.Add("Sysconncfgname"); }
      }
      public string gxTpr_Sysconncfgname_Z { get; set; }

      public string gxTpr_Sysconncfgpwd
      {
         get { return gxTv_SdtSysConnectionConfig_Sysconncfgpwd ; }
         set { gxTv_SdtSysConnectionConfig_Sysconncfgpwd = value; dirties.Add("Sysconncfgpwd"); }
      }
      public string gxTpr_Sysconncfgpwd_Z { get; set; }

      public string gxTpr_Sysconncfgrep
      {
         get { return gxTv_SdtSysConnectionConfig_Sysconncfgrep ; }
         set { gxTv_SdtSysConnectionConfig_Sysconncfgrep = value; dirties.Add("Sysconncfgrep"); }
      }
      public string gxTpr_Sysconncfgrep_Z { get; set; }

      public string gxTpr_Sysconncfguser
      {
         get { return gxTv_SdtSysConnectionConfig_Sysconncfguser ; }
         set { gxTpr_Sysconncfguser_N = 0; gxTv_SdtSysConnectionConfig_Sysconncfguser = value; dirties.Add("Sysconncfguser"); }
      }
      public short gxTpr_Sysconncfguser_N { get; set; }
      public string gxTpr_Sysconncfguser_Z { get; set; }

      private string gxTv_SdtSysConnectionConfig_Sysconncfgjson ;
      private string gxTv_SdtSysConnectionConfig_Sysconncfgkey ;
      private string gxTv_SdtSysConnectionConfig_Sysconncfgname ;
      private string gxTv_SdtSysConnectionConfig_Sysconncfgpwd ;
      private string gxTv_SdtSysConnectionConfig_Sysconncfgrep ;
      private string gxTv_SdtSysConnectionConfig_Sysconncfguser ;
      private HashSet<string> dirties = new HashSet<string>() ;
   }
}
