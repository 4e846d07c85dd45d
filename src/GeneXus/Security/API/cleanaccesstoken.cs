/*
 * Cleans up an access token taken from an authorization header. A leading "OAuth " or "Bearer "
 * scheme, matched without regard to case, is cut off, and the rest goes back to the caller through
 * the ref parameter. If nothing but blanks is left, an error with code 114 and its message from
 * gxdomaingamerrormessages is added to the returned errors. Both execute and the instance that
 * executeSubmit creates run executePrivate, which ends by calling cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Http;
using System.Xml.Serialization;
using GeneXus.Programs;

namespace GeneXus.Security.API{
	public class cleanaccesstoken : GXProcedure
   {
	   /// <summary>
	   /// Standalone entry: builds its own context and data stores, and IsMain makes cleanup close
	   /// that context's connections.
	   /// </summary>
	   public cleanaccesstoken()
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Entry used from other code: it shares the caller's context, and because IsMain is false,
      /// cleanup leaves the caller's connections open.
      /// </summary>
      public cleanaccesstoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref string aP0_AccessToken ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV10AccessToken = aP0_AccessToken;
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize replaces the collection created just above with a new empty one, so the
         // returned errors hold only what executePrivate adds.
         initialize();
         executePrivate();
         aP0_AccessToken=this.AV10AccessToken;
         aP1_Errors=this.AV9Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( ref string aP0_AccessToken )
      {
         execute(ref aP0_AccessToken, out aP1_Errors);
         return AV9Errors ;
      }

      public void executeSubmit( ref string aP0_AccessToken ,
                                 out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         cleanaccesstoken objcleanaccesstoken;
         objcleanaccesstoken = new cleanaccesstoken();
         objcleanaccesstoken.AV10AccessToken = aP0_AccessToken;
         objcleanaccesstoken.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objcleanaccesstoken.context.SetSubmitInitialConfig(context);
         objcleanaccesstoken.initialize();
         // executePrivate runs on the freshly built instance through Submit, with
         // executePrivateCatch as the callback.
         Submit( executePrivateCatch,objcleanaccesstoken);
         aP0_AccessToken=this.AV10AccessToken;
         aP1_Errors=this.AV9Errors;
      }

      void executePrivateCatch( object stateInfo )
      {
         // Writes any exception from executePrivate to the event log, then rethrows it unchanged.
         try
         {
            ((cleanaccesstoken)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Substring is 1-based, so positions 1 to 6 hold the scheme plus its space; "OAuth abc"
         // lowers to "oauth " and keeps "abc" from position 7. Only one prefix is removed, so
         // "Bearer Bearer x" becomes "Bearer x".
         if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Substring( AV10AccessToken, 1, 6)), "oauth ") == 0 )
         {
            AV10AccessToken = StringUtil.Substring( AV10AccessToken, 7, StringUtil.Len( AV10AccessToken));
         }
         else
         {
            // Checked only when there is no oauth prefix; "Bearer xyz" keeps "xyz" from position
            // 8.
            if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Substring( AV10AccessToken, 1, 7)), "bearer ") == 0 )
            {
               AV10AccessToken = StringUtil.Substring( AV10AccessToken, 8, StringUtil.Len( AV10AccessToken));
            }
         }
         // RTrim makes a token of only blanks count as empty, so "Bearer   " also fails here. The
         // token passed back is not trimmed.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( AV10AccessToken)) )
         {
            AV8Error = new SdtErrorSDT(context);
            AV8Error.gxTpr_Code = 114;
            AV8Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV8Error.gxTpr_Code) ;
            AV9Errors.Add(AV8Error, 0);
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
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV8Error = new SdtErrorSDT(context);
      }

      private string AV10AccessToken ;
		private string aP0_AccessToken ;
		private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV9Errors ;
	    private SdtErrorSDT AV8Error ;
	}

}
