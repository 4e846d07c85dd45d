/*
 * Decides whether a user's stored profile holds the data a repository requires. executePrivate
 * reads one row for the given user GUID through cursor 0 of pr_default. It sets a has-flag on a
 * SdtValidRequiredDataParSDT for each profile field that is not blank. It then passes those flags,
 * the authentication type name and the cache repository to gamuservalidrequireddatarepository,
 * whose answer becomes the boolean output. When no row matches, an error with code 18 is returned
 * instead and the repository check is skipped. Every entry point sets the input fields and calls
 * initialize before executePrivate.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Programs;
using GeneXus.Security.Api;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Inputs, cursor buffers and outputs all live in instance fields that every entry point shares,
   /// so one instance holds the state of one call at a time.
   /// </summary>
   public class gamuservalidrequireddata : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: builds its own context and loads the data stores, and IsMain =
      /// true makes cleanup close that context's connections.
      /// </summary>
      public gamuservalidrequireddata( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
            IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for calls made from another procedure: reuses the caller's context, and IsMain
      /// = false leaves closing its connections to the caller.
      /// </summary>
      public gamuservalidrequireddata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. Errors is replaced by a fresh empty collection and the result
      /// starts at false, so a caller sees false unless the repository check reports complete data.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
                           out bool aP3_CompleteUserDataOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV14UserGUID = aP1_UserGUID;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         this.AV9CompleteUserDataOK = false ;
         // initialize must run before executePrivate because it creates the cursor buffers and the
         // data store provider that executePrivate reads.
         initialize();
         executePrivate();
         // Outputs are copied only after executePrivate returns, because executePrivate may
         // replace AV11Errors with the collection returned by the repository procedure.
         aP2_Errors=this.AV11Errors;
         aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
      }

      /// <summary>
      /// Does the same work as execute, but also returns the completion flag as the function value
      /// so it can be used inside expressions.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              string aP1_UserGUID ,
                              out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV14UserGUID = aP1_UserGUID;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         this.AV9CompleteUserDataOK = false ;
         initialize();
         executePrivate();
         aP2_Errors=this.AV11Errors;
         aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
         return AV9CompleteUserDataOK ;
      }

      /// <summary>
      /// Runs the check on a thread-pool thread, against a new instance whose context takes this
      /// instance's submit configuration, and returns without waiting for it.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
                                 out bool aP3_CompleteUserDataOK )
      {
         gamuservalidrequireddata objgamuservalidrequireddata;
         objgamuservalidrequireddata = new gamuservalidrequireddata();
         objgamuservalidrequireddata.AV8CacheRepository = aP0_CacheRepository;
         objgamuservalidrequireddata.AV14UserGUID = aP1_UserGUID;
         objgamuservalidrequireddata.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         objgamuservalidrequireddata.AV9CompleteUserDataOK = false ;
         objgamuservalidrequireddata.context.SetSubmitInitialConfig(context);
         objgamuservalidrequireddata.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objgamuservalidrequireddata));
         aP2_Errors=this.AV11Errors;
         aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
      }

      /// <summary>
      /// Thread-pool callback: runs executePrivate on the instance passed as state, writes any
      /// exception to the event log and then rethrows it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamuservalidrequireddata)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw ;
         }
      }

      /// <summary>
      /// Reads the user, records which profile fields are filled, then asks the repository-level
      /// procedure whether those fields meet its requirements.
      /// </summary>
      private void executePrivate( )
      {
         AV9CompleteUserDataOK = false;
         // AV16GXLvl3 records whether the cursor produced a row: it stays 0 when the user GUID
         // matches nothing.
         AV16GXLvl3 = 0;
         /* Using cursor P00HR2 */
         pr_default.execute(0, new Object[] {AV14UserGUID});
         // The body runs at most once because of the break below. Status 101 from getStatus ends
         // the loop before its first pass when no row is found.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Column values arrive in the one-element buffer arrays registered with pr_default in
            // initialize, and are copied into the A fields here.
            A286UserGUID = P00HR2_A286UserGUID[0] ;
            A358UserAutTypeName = P00HR2_A358UserAutTypeName[0] ;
            A41UserEMail = P00HR2_A41UserEMail[0] ;
            A43UserFirstName = P00HR2_A43UserFirstName[0] ;
            n43UserFirstName = P00HR2_n43UserFirstName[0] ;
            A44UserLastName = P00HR2_A44UserLastName[0] ;
            n44UserLastName = P00HR2_n44UserLastName[0] ;
            A46UserBirthday = P00HR2_A46UserBirthday[0] ;
            n46UserBirthday = P00HR2_n46UserBirthday[0] ;
            A45UserGender = P00HR2_A45UserGender[0] ;
            A513UserPhone = P00HR2_A513UserPhone[0] ;
            n513UserPhone = P00HR2_n513UserPhone[0] ;
            A514UserAddress = P00HR2_A514UserAddress[0] ;
            n514UserAddress = P00HR2_n514UserAddress[0] ;
            A516UserCity = P00HR2_A516UserCity[0] ;
            n516UserCity = P00HR2_n516UserCity[0] ;
            A517UserState = P00HR2_A517UserState[0] ;
            n517UserState = P00HR2_n517UserState[0] ;
            A509UserPostCode = P00HR2_A509UserPostCode[0] ;
            n509UserPostCode = P00HR2_n509UserPostCode[0] ;
            A510CountryId = P00HR2_A510CountryId[0] ;
            n510CountryId = P00HR2_n510CountryId[0] ;
            A518UserLng = P00HR2_A518UserLng[0] ;
            n518UserLng = P00HR2_n518UserLng[0] ;
            A512UserTimeZone = P00HR2_A512UserTimeZone[0] ;
            n512UserTimeZone = P00HR2_n512UserTimeZone[0] ;
            A1036UserURLImage = P00HR2_A1036UserURLImage[0] ;
            n1036UserURLImage = P00HR2_n1036UserURLImage[0] ;
            AV12UserAutTypeType = A358UserAutTypeName;
            // A field counts as present only if it is non-blank after trailing spaces are trimmed.
            // For example, an e-mail of "   " trims to empty and leaves Hasemail unset. This code
            // only ever sets these flags to true.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A41UserEMail)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hasemail = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A43UserFirstName)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hasfirstname = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A44UserLastName)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Haslastname = true;
            }
            // Birthday has no blank string to test, so DateTime.MinValue, the value initialize
            // stores before the read, serves as its empty marker.
            if ( ! (DateTime.MinValue==A46UserBirthday) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hasbirthday = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A45UserGender)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hasgender = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A513UserPhone)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hasphone = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A514UserAddress)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hasaddress = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A516UserCity)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hascity = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A517UserState)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hasstate = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A509UserPostCode)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Haspostcode = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A510CountryId)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hascountry = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A518UserLng)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Haslanguage = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A512UserTimeZone)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hastimezone = true;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1036UserURLImage)) )
            {
               AV15ValidRequiredDataPar.gxTpr_Hasphoto = true;
            }
            AV16GXLvl3 = 1;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // The cursor is closed after the single read, whether or not a row was found.
         pr_default.close(0);
         // No matching user: an error with code 18 is added, carrying the description
         // gxdomaingamerrormessages gives for that code, and the result stays false.
         if ( AV16GXLvl3 == 0 )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 18;
            AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
            AV11Errors.Add(AV10Error, 0);
         }
         // The repository check runs only when no error was recorded, which in this method means
         // the user row was found.
         if ( AV11Errors.Count == 0 )
         {
            // The authentication type name read from the user row is passed along with the field
            // flags.
            AV15ValidRequiredDataPar.gxTpr_Userauttypetype = AV12UserAutTypeType;
            // This call overwrites AV11Errors with the errors from
            // gamuservalidrequireddatarepository, so those become the caller's Errors output.
            new gamuservalidrequireddatarepository(context ).execute( AV8CacheRepository,  AV15ValidRequiredDataPar, out  AV11Errors, out  AV13UserDataReqComplete) ;
            // The result turns true only when the repository procedure reports complete data;
            // otherwise it keeps the false set at the start.
            if ( AV13UserDataReqComplete )
            {
               AV9CompleteUserDataOK = true;
            }
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then calls exitApplication.
      /// executePrivate calls this itself at its end, so callers do not.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets every buffer and field to empty values and builds pr_default over the buffer
      /// arrays. The order of the arrays in the Object array must match the order in which the
      /// cursor delivers its columns.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00HR2_A286UserGUID = new string[] {""} ;
         P00HR2_A358UserAutTypeName = new string[] {""} ;
         P00HR2_A41UserEMail = new string[] {""} ;
         P00HR2_A43UserFirstName = new string[] {""} ;
         P00HR2_n43UserFirstName = new bool[] {false} ;
         P00HR2_A44UserLastName = new string[] {""} ;
         P00HR2_n44UserLastName = new bool[] {false} ;
         P00HR2_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
         P00HR2_n46UserBirthday = new bool[] {false} ;
         P00HR2_A45UserGender = new string[] {""} ;
         P00HR2_A513UserPhone = new string[] {""} ;
         P00HR2_n513UserPhone = new bool[] {false} ;
         P00HR2_A514UserAddress = new string[] {""} ;
         P00HR2_n514UserAddress = new bool[] {false} ;
         P00HR2_A516UserCity = new string[] {""} ;
         P00HR2_n516UserCity = new bool[] {false} ;
         P00HR2_A517UserState = new string[] {""} ;
         P00HR2_n517UserState = new bool[] {false} ;
         P00HR2_A509UserPostCode = new string[] {""} ;
         P00HR2_n509UserPostCode = new bool[] {false} ;
         P00HR2_A510CountryId = new string[] {""} ;
         P00HR2_n510CountryId = new bool[] {false} ;
         P00HR2_A518UserLng = new string[] {""} ;
         P00HR2_n518UserLng = new bool[] {false} ;
         P00HR2_A512UserTimeZone = new string[] {""} ;
         P00HR2_n512UserTimeZone = new bool[] {false} ;
         P00HR2_A1036UserURLImage = new string[] {""} ;
         P00HR2_n1036UserURLImage = new bool[] {false} ;
         A286UserGUID = "";
         A358UserAutTypeName = "";
         A41UserEMail = "";
         A43UserFirstName = "";
         A44UserLastName = "";
         A46UserBirthday = DateTime.MinValue;
         A45UserGender = "";
         A513UserPhone = "";
         A514UserAddress = "";
         A516UserCity = "";
         A517UserState = "";
         A509UserPostCode = "";
         A510CountryId = "";
         A518UserLng = "";
         A512UserTimeZone = "";
         A1036UserURLImage = "";
         AV12UserAutTypeType = "";
         AV15ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
         AV10Error = new SdtErrorSDT(context);
         AV13UserDataReqComplete = true;
         pr_default = new DataStoreProvider(context, new gamuservalidrequireddata__default(),
            new Object[][] {
                new Object[] {
               P00HR2_A286UserGUID, P00HR2_A358UserAutTypeName, P00HR2_A41UserEMail, P00HR2_A43UserFirstName, P00HR2_n43UserFirstName, P00HR2_A44UserLastName, P00HR2_n44UserLastName, P00HR2_A46UserBirthday, P00HR2_n46UserBirthday, P00HR2_A45UserGender,
               P00HR2_A513UserPhone, P00HR2_n513UserPhone, P00HR2_A514UserAddress, P00HR2_n514UserAddress, P00HR2_A516UserCity, P00HR2_n516UserCity, P00HR2_A517UserState, P00HR2_n517UserState, P00HR2_A509UserPostCode, P00HR2_n509UserPostCode,
               P00HR2_A510CountryId, P00HR2_n510CountryId, P00HR2_A518UserLng, P00HR2_n518UserLng, P00HR2_A512UserTimeZone, P00HR2_n512UserTimeZone, P00HR2_A1036UserURLImage, P00HR2_n1036UserURLImage
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Row-found marker for the single-row read: 0 or 1.
      /// </summary>
      private short AV16GXLvl3 ;
      private String AV14UserGUID ;
      private String scmdbuf ;
      private String A286UserGUID ;
      private String A358UserAutTypeName ;
      private String A43UserFirstName ;
      private String A44UserLastName ;
      private String A45UserGender ;
      private String A513UserPhone ;
      private String A514UserAddress ;
      private String A516UserCity ;
      private String A517UserState ;
      private String A509UserPostCode ;
      private String A510CountryId ;
      private String A518UserLng ;
      private String A512UserTimeZone ;
      private String AV12UserAutTypeType ;
      private DateTime A46UserBirthday ;
      /// <summary>
      /// Result handed to callers; it is true only when the repository check reports complete data.
      /// </summary>
      private bool AV9CompleteUserDataOK ;
      private bool n43UserFirstName ;
      private bool n44UserLastName ;
      private bool n46UserBirthday ;
      private bool n513UserPhone ;
      private bool n514UserAddress ;
      private bool n516UserCity ;
      private bool n517UserState ;
      private bool n509UserPostCode ;
      private bool n510CountryId ;
      private bool n518UserLng ;
      private bool n512UserTimeZone ;
      private bool n1036UserURLImage ;
      private bool AV13UserDataReqComplete ;
      private bool GXt_boolean1 ;
      private String A41UserEMail ;
      private String A1036UserURLImage ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that the data store provider fills for the current row, in the order
      /// they are listed in initialize.
      /// </summary>
      private String[] P00HR2_A286UserGUID ;
      private String[] P00HR2_A358UserAutTypeName ;
      private String[] P00HR2_A41UserEMail ;
      private String[] P00HR2_A43UserFirstName ;
      private bool[] P00HR2_n43UserFirstName ;
      private String[] P00HR2_A44UserLastName ;
      private bool[] P00HR2_n44UserLastName ;
      private DateTime[] P00HR2_A46UserBirthday ;
      private bool[] P00HR2_n46UserBirthday ;
      private String[] P00HR2_A45UserGender ;
      private String[] P00HR2_A513UserPhone ;
      private bool[] P00HR2_n513UserPhone ;
      private String[] P00HR2_A514UserAddress ;
      private bool[] P00HR2_n514UserAddress ;
      private String[] P00HR2_A516UserCity ;
      private bool[] P00HR2_n516UserCity ;
      private String[] P00HR2_A517UserState ;
      private bool[] P00HR2_n517UserState ;
      private String[] P00HR2_A509UserPostCode ;
      private bool[] P00HR2_n509UserPostCode ;
      private String[] P00HR2_A510CountryId ;
      private bool[] P00HR2_n510CountryId ;
      private String[] P00HR2_A518UserLng ;
      private bool[] P00HR2_n518UserLng ;
      private String[] P00HR2_A512UserTimeZone ;
      private bool[] P00HR2_n512UserTimeZone ;
      private String[] P00HR2_A1036UserURLImage ;
      private bool[] P00HR2_n1036UserURLImage ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private bool aP3_CompleteUserDataOK ;
      /// <summary>
      /// Error list returned to callers: created fresh on each call and possibly replaced by the
      /// repository procedure's list.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV10Error ;
      /// <summary>
      /// Flags for the profile fields the user has filled, passed on to the repository check.
      /// </summary>
      private SdtValidRequiredDataParSDT AV15ValidRequiredDataPar ;
      private IGxDataStore dsGAM;
      private IGxDataStore dsDefault;
   }

}
