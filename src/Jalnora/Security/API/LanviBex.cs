/*
 * Command-line entry that connects to the security repository as administrator, using a user and
 * password given as arguments. It decodes %20 sequences in both and reports the outcome as status
 * messages. Main and executeCmdLine pass the first two arguments to execute, which stores them,
 * resets fields in initialize and runs executePrivate.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
namespace Jalnora.Security.API {
   public class lanvibex : GXProcedure
   {
      public static int Main( string[] args )
      {
         try
         {
            System.Collections.ArrayList argList = new System.Collections.ArrayList();
            string arg;
            // Any argument starting with \config: is consumed to set the configuration file name
            // from the text after its eight-character prefix. The remaining arguments keep their
            // order.
            foreach (string cmdLineStr in args)
            {
               arg = cmdLineStr;
               if (arg.StartsWith("\\config:"))
                  GeneXus.Configuration.Config.ConfigFileName= arg.Substring(8);
               else
                  argList.Add(cmdLineStr);
            }
            args = (string[])argList.ToArray(typeof(string));
            string sArg0;
            string sArg1;
            sArg0 = new string(' ', 0) ;
            sArg1 = new string(' ', 0) ;
            // Missing arguments become empty strings, so a run without arguments still calls
            // execute.
            if (0<args.Length)
            {
               sArg0 = args[0] ;
            }
            else
            {
               sArg0 = "";
            }
            if (1<args.Length)
            {
               sArg1 = args[1] ;
            }
            else
            {
               sArg1 = "";
            }
            new lanvibex().execute(sArg0,
                      sArg1);
            // Exit code 0 is returned whether or not the administrator connection succeeded. Only
            // exceptions go through HandleException, whose result becomes the exit code.
            return 0;
         }
         catch(Exception e)
         {
            return GXUtil.HandleException(e, "lanvibex", args);
         }
      }

      public void executeCmdLine( string[] args)
      {
         string sArg0;
         string sArg1;
         sArg0 = new string(' ', 0) ;
         sArg1 = new string(' ', 0) ;
         if (0<args.Length)
         {
            sArg0 = args[0] ;
         }
         else
         {
            sArg0 = "";
         }
         if (1<args.Length)
         {
            sArg1 = args[1] ;
         }
         else
         {
            sArg1 = "";
         }
         execute(sArg0,
                   sArg1);
      }

      public lanvibex( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public lanvibex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_pAdminUser ,
                           string aP1_pAdminPass )
      {
         this.AV12pAdminUser = aP0_pAdminUser;
         this.AV11pAdminPass = aP1_pAdminPass;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // A doubled %20 is first swapped for a placeholder, so it survives the step that turns a
         // single %20 into a space and comes back as a literal %20. Example: a%20b%20%20c becomes
         // a b%20c.
         AV8AdminUser = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV12pAdminUser, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
         AV13AdminPass = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV11pAdminPass, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
         new gamconnectasadministrator(context ).execute( AV8AdminUser,  AV13AdminPass, out  AV10isOK, out  AV9Errors) ;
         // On failure the error list is written as JSON before the error marker.
         if ( AV10isOK )
         {
            context.StatusMessage( ">>> success") ;
         }
         else
         {
            context.StatusMessage( AV9Errors.ToJSonString(false)) ;
            context.StatusMessage( ">>> error") ;
         }
         cleanup();
      }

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

      public override void initialize( )
      {
         AV8AdminUser = "" ;
         AV13AdminPass = "" ;
         AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         context.Gx_err = 0;
      }

      private string AV11pAdminPass ;
      private string AV13AdminPass ;
      private bool AV10isOK ;
      private string AV12pAdminUser ;
      private string AV8AdminUser ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
   }

}
