/*
 * Normalizes an e-mail address and checks its syntax. executePrivate lowercases and trims the
 * address, which returns to the caller through the ref parameter. It accepts an empty address or
 * one that gamisemailregexp approves. Otherwise it adds a single error with code 62 and the
 * message gxdomaingamerrormessages gives for that code. The error list comes back through the out
 * parameter, or as executeUdp's return value.
 */
using System;
using GeneXus.Utils;

namespace Jalnora.Security.API
{
    public class gamvalidemailsyntax : GeneXus.Procedure.GXProcedure
    {
        public gamvalidemailsyntax( )
        {
            context = new GeneXus.Application.GxContext( );
            GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }

        public gamvalidemailsyntax( GeneXus.Application.IGxContext context )
        {
            this.context = context;
            IsMain = false;
        }

        public void release( )
        {
        }

        /// <summary>
        /// The address is written back after executePrivate, so the caller gets the lowercased,
        /// trimmed form even when an error is reported.
        /// </summary>
        public void execute( ref string aP0_Email ,
                             out GXBaseCollection<SdtErrorSDT> aP1_Errors )
        {
            this.AV8Email = aP0_Email;
            this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            initialize();
            executePrivate();
            aP0_Email=this.AV8Email;
            aP1_Errors=this.AV10Errors;
         }

        public GXBaseCollection<SdtErrorSDT> executeUdp( ref string aP0_Email )
        {
            this.AV8Email = aP0_Email;
            this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            initialize();
            executePrivate();
            aP0_Email=this.AV8Email;
            aP1_Errors=this.AV10Errors;
            return AV10Errors ;
         }

        public void executeSubmit( ref string aP0_Email ,
                                   out GXBaseCollection<SdtErrorSDT> aP1_Errors )
        {
            gamvalidemailsyntax objgamvalidemailsyntax;
            objgamvalidemailsyntax = new gamvalidemailsyntax();
            objgamvalidemailsyntax.AV8Email = aP0_Email;
            objgamvalidemailsyntax.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
            objgamvalidemailsyntax.context.SetSubmitInitialConfig(context);
            objgamvalidemailsyntax.initialize();
            System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamvalidemailsyntax);
            aP0_Email=this.AV8Email;
            aP1_Errors=this.AV10Errors;
         }

        private void executePrivateCatch( object stateInfo )
        {
            try
            {
                ((gamvalidemailsyntax)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
                GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
                throw e;
            }
        }

        void executePrivate( )
        {
            AV8Email = StringUtil.Trim( StringUtil.Lower( AV8Email));
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Email)) )
            {
               // On both accepting paths, cleanup runs before the early return, just as it does at
               // the end of the method.
               cleanup();
               if (true) return;
            }
            if ( new gamisemailregexp(context).executeUdp( AV8Email) )
            {
               cleanup();
               if (true) return;
            }
            // Reached only when gamisemailregexp returns false. A new error object is built here,
            // replacing the one created in initialize.
            AV9Error = new SdtErrorSDT(context);
            AV9Error.gxTpr_Code = 62;
            AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
            AV10Errors.Add(AV9Error, 0);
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
            AV9Error = new SdtErrorSDT(context);
            context.Gx_err = 0;
         }

        private string AV8Email ;
        private string aP0_Email ;
        private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
        private GXBaseCollection<SdtErrorSDT> AV10Errors ;
        private SdtErrorSDT AV9Error ;
   }

}
