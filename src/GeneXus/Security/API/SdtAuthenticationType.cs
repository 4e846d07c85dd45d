using System;
using System.Collections.Generic;
namespace GeneXus.Security.API
{
   // Record of the AuthenticationType transaction. Load, Save, Delete and Check hand it to authenticationtype_bc,
   // which reads and writes the properties below; _Z holds the loaded value, _N the null flag.
   public class SdtAuthenticationType : GxSilentTrnSdt
   {
      public SdtAuthenticationType( )
      {
         initialize( );
      }

      public SdtAuthenticationType( IGxContext context ) : base(context)
      {
         initialize( );
         authenticationtype_bc obj = new authenticationtype_bc(context);
         obj.initialize();
         SetTransaction(obj);
         obj.SetSDT(this, 0);
      }

      public void Load( int AV1RepId, string AV344AutTypeName )
      {
         getTransaction().LoadKey(new Object[] {AV1RepId, AV344AutTypeName});
      }

      public void Copy( GxUserType source )
      {
         SdtAuthenticationType sdt = (SdtAuthenticationType)(source);
         gxTpr_Auttypecredate = sdt.gxTpr_Auttypecredate;
         gxTpr_Auttypecreuser = sdt.gxTpr_Auttypecreuser;
         gxTpr_Auttypedsc = sdt.gxTpr_Auttypedsc;
         gxTpr_Auttypefunc = sdt.gxTpr_Auttypefunc;
         gxTpr_Auttypeisena = sdt.gxTpr_Auttypeisena;
         gxTpr_Auttypename = sdt.gxTpr_Auttypename;
         gxTpr_Auttypetype = sdt.gxTpr_Auttypetype;
         gxTpr_Auttypeupddate = sdt.gxTpr_Auttypeupddate;
         gxTpr_Auttypeupduser = sdt.gxTpr_Auttypeupduser;
         gxTpr_Lng = sdt.gxTpr_Lng;
         gxTpr_Prop = sdt.gxTpr_Prop;
         gxTpr_Repid = sdt.gxTpr_Repid;
         gxTpr_Auttypecredate_Z = sdt.gxTpr_Auttypecredate_Z;
         gxTpr_Auttypecreuser_Z = sdt.gxTpr_Auttypecreuser_Z;
         gxTpr_Auttypedsc_Z = sdt.gxTpr_Auttypedsc_Z;
         gxTpr_Auttypefunc_Z = sdt.gxTpr_Auttypefunc_Z;
         gxTpr_Auttypeisena_Z = sdt.gxTpr_Auttypeisena_Z;
         gxTpr_Auttypename_Z = sdt.gxTpr_Auttypename_Z;
         gxTpr_Auttypetype_Z = sdt.gxTpr_Auttypetype_Z;
         gxTpr_Auttypeupddate_Z = sdt.gxTpr_Auttypeupddate_Z;
         gxTpr_Auttypeupduser_Z = sdt.gxTpr_Auttypeupduser_Z;
         gxTpr_Repid_Z = sdt.gxTpr_Repid_Z;
         gxTpr_Auttypedsc_N = sdt.gxTpr_Auttypedsc_N;
         gxTpr_Mode = sdt.gxTpr_Mode;
      }

      // Takes over the values set on sdt, except the key this record was loaded with, so the
      // others keep what was loaded.
      public void UpdateDirties( SdtAuthenticationType sdt )
      {
         if ( sdt.dirties.Contains("Auttypecredate") ) gxTpr_Auttypecredate = sdt.gxTpr_Auttypecredate;
         if ( sdt.dirties.Contains("Auttypecreuser") ) gxTpr_Auttypecreuser = sdt.gxTpr_Auttypecreuser;
         if ( sdt.dirties.Contains("Auttypedsc") ) gxTpr_Auttypedsc = sdt.gxTpr_Auttypedsc;
         if ( sdt.dirties.Contains("Auttypefunc") ) gxTpr_Auttypefunc = sdt.gxTpr_Auttypefunc;
         if ( sdt.dirties.Contains("Auttypeisena") ) gxTpr_Auttypeisena = sdt.gxTpr_Auttypeisena;
         if ( sdt.dirties.Contains("Auttypetype") ) gxTpr_Auttypetype = sdt.gxTpr_Auttypetype;
         if ( sdt.dirties.Contains("Auttypeupddate") ) gxTpr_Auttypeupddate = sdt.gxTpr_Auttypeupddate;
         if ( sdt.dirties.Contains("Auttypeupduser") ) gxTpr_Auttypeupduser = sdt.gxTpr_Auttypeupduser;
      }

      private void initialize( )
      {
         gxTv_SdtAuthenticationType_Auttypecredate = DateTime.MinValue;
         gxTpr_Auttypecredate_Z = DateTime.MinValue;
         gxTv_SdtAuthenticationType_Auttypecreuser = "";
         gxTpr_Auttypecreuser_Z = "";
         gxTv_SdtAuthenticationType_Auttypedsc = "";
         gxTpr_Auttypedsc_N = 0;
         gxTpr_Auttypedsc_Z = "";
         gxTv_SdtAuthenticationType_Auttypefunc = "";
         gxTpr_Auttypefunc_Z = "";
         gxTv_SdtAuthenticationType_Auttypeisena = false;
         gxTpr_Auttypeisena_Z = false;
         gxTv_SdtAuthenticationType_Auttypename = "";
         gxTpr_Auttypename_Z = "";
         gxTv_SdtAuthenticationType_Auttypetype = "";
         gxTpr_Auttypetype_Z = "";
         gxTv_SdtAuthenticationType_Auttypeupddate = DateTime.MinValue;
         gxTpr_Auttypeupddate_Z = DateTime.MinValue;
         gxTv_SdtAuthenticationType_Auttypeupduser = "";
         gxTpr_Auttypeupduser_Z = "";
         gxTpr_Lng = new GXBaseCollection<SdtAuthenticationType_Language>( context, "AuthenticationType.Language", "genexus.security");
         gxTpr_Mode = "";
         gxTpr_Prop = new GXBaseCollection<SdtAuthenticationType_Property>( context, "AuthenticationType.Property", "genexus.security");
         gxTv_SdtAuthenticationType_Repid = 0;
         gxTpr_Repid_Z = 0;
      }


      public DateTime gxTpr_Auttypecredate
      {
         get { return gxTv_SdtAuthenticationType_Auttypecredate ; }
         set { gxTv_SdtAuthenticationType_Auttypecredate = value; dirties.Add("Auttypecredate"); }
      }
      public DateTime gxTpr_Auttypecredate_Z { get; set; }

      public string gxTpr_Auttypecreuser
      {
         get { return gxTv_SdtAuthenticationType_Auttypecreuser ; }
         set { gxTv_SdtAuthenticationType_Auttypecreuser = value; dirties.Add("Auttypecreuser"); }
      }
      public string gxTpr_Auttypecreuser_Z { get; set; }

      public string gxTpr_Auttypedsc
      {
         get { return gxTv_SdtAuthenticationType_Auttypedsc ; }
         set { gxTpr_Auttypedsc_N = 0; gxTv_SdtAuthenticationType_Auttypedsc = value; dirties.Add("Auttypedsc"); }
      }
      public short gxTpr_Auttypedsc_N { get; set; }
      public string gxTpr_Auttypedsc_Z { get; set; }

      public string gxTpr_Auttypefunc
      {
         get { return gxTv_SdtAuthenticationType_Auttypefunc ; }
         set { gxTv_SdtAuthenticationType_Auttypefunc = value; dirties.Add("Auttypefunc"); }
      }
      public string gxTpr_Auttypefunc_Z { get; set; }

      public bool gxTpr_Auttypeisena
      {
         get { return gxTv_SdtAuthenticationType_Auttypeisena ; }
         set { gxTv_SdtAuthenticationType_Auttypeisena = value; dirties.Add("Auttypeisena"); }
      }
      public bool gxTpr_Auttypeisena_Z { get; set; }

      public string gxTpr_Auttypename
      {
         get { return gxTv_SdtAuthenticationType_Auttypename ; }
         set { gxTv_SdtAuthenticationType_Auttypename = value; dirties.Add("Auttypename"); }
      }
      public string gxTpr_Auttypename_Z { get; set; }

      public string gxTpr_Auttypetype
      {
         get { return gxTv_SdtAuthenticationType_Auttypetype ; }
         set { gxTv_SdtAuthenticationType_Auttypetype = value; dirties.Add("Auttypetype"); }
      }
      public string gxTpr_Auttypetype_Z { get; set; }

      public DateTime gxTpr_Auttypeupddate
      {
         get { return gxTv_SdtAuthenticationType_Auttypeupddate ; }
         set { gxTv_SdtAuthenticationType_Auttypeupddate = value; dirties.Add("Auttypeupddate"); }
      }
      public DateTime gxTpr_Auttypeupddate_Z { get; set; }

      public string gxTpr_Auttypeupduser
      {
         get { return gxTv_SdtAuthenticationType_Auttypeupduser ; }
         set { gxTv_SdtAuthenticationType_Auttypeupduser = value; dirties.Add("Auttypeupduser"); }
      }
      public string gxTpr_Auttypeupduser_Z { get; set; }
      public GXBaseCollection<SdtAuthenticationType_Language> gxTpr_Lng { get; set; }
      public string gxTpr_Mode { get; set; }
      public GXBaseCollection<SdtAuthenticationType_Property> gxTpr_Prop { get; set; }

      public int gxTpr_Repid
      {
         get { return gxTv_SdtAuthenticationType_Repid ; }
         set { gxTv_SdtAuthenticationType_Repid = value; dirties.Add("Repid"); }
      }
      public int gxTpr_Repid_Z { get; set; }

      private DateTime gxTv_SdtAuthenticationType_Auttypecredate ;
      private string gxTv_SdtAuthenticationType_Auttypecreuser ;
      private string gxTv_SdtAuthenticationType_Auttypedsc ;
      private string gxTv_SdtAuthenticationType_Auttypefunc ;
      private bool gxTv_SdtAuthenticationType_Auttypeisena ;
      private string gxTv_SdtAuthenticationType_Auttypename ;
      private string gxTv_SdtAuthenticationType_Auttypetype ;
      private DateTime gxTv_SdtAuthenticationType_Auttypeupddate ;
      private string gxTv_SdtAuthenticationType_Auttypeupduser ;
      private int gxTv_SdtAuthenticationType_Repid ;
      private HashSet<string> dirties = new HashSet<string>() ;
   }
}
