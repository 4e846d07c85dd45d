/*
 * Checks a user's profile data against the fields a repository marks as required, and reports each
 * missing field as an error. A caller passes the repository settings and a parameter object whose
 * flags say which fields the user has. execute, executeUdp or executeSubmit store these in fields,
 * call initialize and then executePrivate. executePrivate compares fourteen flag pairs and appends
 * one code-60 error for each missing required field. The completeness flag is true only when no
 * error was added, and cleanup closes connections only for an instance that created its own
 * context.
 */
using System;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Messaging.Common;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Inputs and results live in instance fields, so each call overwrites what the previous call on
   /// the same instance left behind.
   /// </summary>
   public class gamuservalidrequireddatarepository : GXProcedure
   {
      /// <summary>
      /// Builds a standalone instance: it creates its own context, loads its data stores and sets
      /// the default theme. IsMain = true later makes cleanup close this context's connections.
      /// </summary>
      public gamuservalidrequireddatarepository( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Runs inside a caller's context; IsMain = false keeps cleanup from closing connections that
      /// belong to the caller.
      /// </summary>
      public gamuservalidrequireddatarepository( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. A fresh error collection is created on every call, so errors
      /// never carry over from earlier runs. Both outputs are read back from the fields after
      /// executePrivate has finished.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtValidRequiredDataParSDT aP1_ValidRequiredDataPar ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
                           out bool aP3_CompleteUserDataOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV14ValidRequiredDataPar = aP1_ValidRequiredDataPar;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         this.AV9CompleteUserDataOK = false ;
         initialize();
         executePrivate();
         aP2_Errors=this.AV11Errors;
         aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
      }

      /// <summary>
      /// Same run as execute, but the completeness flag is also the return value, so the procedure
      /// can be used as a function call; the error list still comes back through the out parameter.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              SdtValidRequiredDataParSDT aP1_ValidRequiredDataPar ,
                              out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV14ValidRequiredDataPar = aP1_ValidRequiredDataPar;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         this.AV9CompleteUserDataOK = false ;
         initialize();
         executePrivate();
         aP2_Errors=this.AV11Errors;
         aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
         return AV9CompleteUserDataOK ;
      }

      /// <summary>
      /// Runs the check on a new standalone instance on a thread-pool thread, so this call returns
      /// before the validation finishes. The new instance copies the submit configuration from the
      /// caller's context and is initialized here, before it is queued.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtValidRequiredDataParSDT aP1_ValidRequiredDataPar ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
                                 out bool aP3_CompleteUserDataOK )
      {
         gamuservalidrequireddatarepository objgamuservalidrequireddatarepository;
         objgamuservalidrequireddatarepository = new gamuservalidrequireddatarepository();
         objgamuservalidrequireddatarepository.AV8CacheRepository = aP0_CacheRepository;
         objgamuservalidrequireddatarepository.AV14ValidRequiredDataPar = aP1_ValidRequiredDataPar;
         objgamuservalidrequireddatarepository.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         objgamuservalidrequireddatarepository.AV9CompleteUserDataOK = false ;
         objgamuservalidrequireddatarepository.context.SetSubmitInitialConfig(context);
         objgamuservalidrequireddatarepository.initialize();
         // The callback is wrapped by PropagateCulture and receives the new instance as its state
         // object.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamuservalidrequireddatarepository);
         aP2_Errors=this.AV11Errors;
         aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
      }

      /// <summary>
      /// Thread-pool wrapper: any exception from the background run is written to the event log and
      /// then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamuservalidrequireddatarepository)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk",e);
            throw e;
         }
      }

      /// <summary>
      /// Starts optimistic and appends an error for each field whose parameter flag is false while
      /// the repository's matching Required flag is true; fields that are present or not required
      /// add nothing. For example, a user without a phone, checked against a repository that
      /// requires phone and city, with city present, yields one error and a false result.
      /// </summary>
      void executePrivate( )
      {
         AV9CompleteUserDataOK = true ;
         // Email is the only check with an extra condition: when the authentication type string
         // equals "Twitter", a missing email is not reported even if the repository requires it.
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hasemail && AV8CacheRepository.gxTpr_Requiredemail && ( StringUtil.StrCmp(AV14ValidRequiredDataPar.gxTpr_Userauttypetype, "Twitter") != 0 ) )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            // The message text is the description registered for code 60, formatted with the
            // localized field label as its first argument; the eight remaining arguments are
            // empty.
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Email", ""), "", "", "", "", "", "", "", "");
            // Errors are added in the order the fields are checked: email, first name, last name,
            // birthday, gender, phone, address, city, state, post code, country, language, time
            // zone, photo.
            AV11Errors.Add(AV10Error, 0);
         }
         // The remaining checks repeat the same pattern with no exemptions. AV10Error is replaced
         // by a new object each time, so every entry in the list is a distinct instance.
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hasfirstname && AV8CacheRepository.gxTpr_Requiredfirstname )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "First name", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Haslastname && AV8CacheRepository.gxTpr_Requiredlastname )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Last name", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hasbirthday && AV8CacheRepository.gxTpr_Requiredbirthday )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Birthday", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hasgender && AV8CacheRepository.gxTpr_Requiredgender )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Gender", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hasphone && AV8CacheRepository.gxTpr_Requiredphone )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Phone", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hasaddress && AV8CacheRepository.gxTpr_Requiredaddress )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Address", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hascity && AV8CacheRepository.gxTpr_Requiredcity )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "City", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hasstate && AV8CacheRepository.gxTpr_Requiredstate )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "State", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Haspostcode && AV8CacheRepository.gxTpr_Requiredpostcode )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Post Code", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hascountry && AV8CacheRepository.gxTpr_Requiredcountry )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Country", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Haslanguage && AV8CacheRepository.gxTpr_Requiredlanguage )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Language", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hastimezone && AV8CacheRepository.gxTpr_Requiredtimezone )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "TimeZone", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         if ( ! AV14ValidRequiredDataPar.gxTpr_Hasphoto && AV8CacheRepository.gxTpr_Requiredphoto )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 60;
            AV10Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code), context.GetMessage( "Photo", ""), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV10Error, 0);
         }
         // Any collected error turns the flag false; an empty list leaves it true.
         if ( AV11Errors.Count > 0 )
         {
            AV9CompleteUserDataOK = false ;
         }
         // cleanup runs inside executePrivate, so the background path through executePrivateCatch
         // also releases resources.
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, because an instance built on a caller's
      /// context shares that caller's connections; exitApplication runs in both cases.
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
      /// Resets the context's error code to 0 before each run and gives AV10Error an initial
      /// object; every error added later is a new object.
      /// </summary>
      public override void initialize( )
      {
         AV10Error = new SdtErrorSDT(context);
         context.Gx_err = 0;
      }

      private bool AV9CompleteUserDataOK ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private bool aP3_CompleteUserDataOK ;
      /// <summary>
      /// Output list, built anew by each entry point and filled by executePrivate.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV10Error ;
      private SdtValidRequiredDataParSDT AV14ValidRequiredDataPar ;
   }

}
