/*
 * Checks that one URL appears in a semicolon-separated list of allowed URLs, after both are
 * lowered in case and trimmed. ExecutePrivate splits the list, scans it from the first item and
 * stops at the first exact match. A missing match or an empty URL adds one error: its code is the
 * caller's aP3_GAMErrorMessage, and its text is that code's description formatted with the URL.
 * Callers learn the result only from the errors collection, where an empty collection means the
 * URL was accepted. No cursor is opened, so cleanup just closes what the context holds and exits.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamvalidurlfromalist : GXProcedure
	{
		public gamvalidurlfromalist( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context and leaves IsMain false, so cleanup will not close the
		/// caller's connections.
		/// </summary>
		public gamvalidurlfromalist( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 String aP1_ValidURLs ,
							 String aP2_ValidateURL ,
							 long aP3_GAMErrorMessage ,
							 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV17ValidURLs = aP1_ValidURLs;
			this.AV15ValidateURL = aP2_ValidateURL;
			this.AV18GAMErrorMessage = aP3_GAMErrorMessage;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize rebuilds only the errors collection and the working fields, so the four
			// inputs stored above survive it.
			initialize();
			ExecutePrivate();
			aP4_Errors=this.AV11Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 String aP1_ValidURLs ,
														 String aP2_ValidateURL ,
														 long aP3_GAMErrorMessage )
		{
			// Forwards to execute and returns the same collection that execute hands back through
			// its out parameter.
			execute(aP0_CacheRepository, aP1_ValidURLs, aP2_ValidateURL, aP3_GAMErrorMessage, out aP4_Errors);
			return AV11Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   String aP1_ValidURLs ,
								   String aP2_ValidateURL ,
								   long aP3_GAMErrorMessage ,
								   out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV17ValidURLs = aP1_ValidURLs;
			this.AV15ValidateURL = aP2_ValidateURL;
			this.AV18GAMErrorMessage = aP3_GAMErrorMessage;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP4_Errors=this.AV11Errors;
		}

		protected override void ExecutePrivate( )
		{
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMValidURLFromAList ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV9CacheRepository.gxTpr_Id), 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:"+AV17ValidURLs);
				context.StatusMessage( "GAMTrace-Parm3:"+AV15ValidateURL);
			}
			AV13isOKAppURL = false;
			AV14URLtoValid = StringUtil.Trim( StringUtil.Lower( AV15ValidateURL));
			AV16ValidURLList = StringUtil.Trim( StringUtil.Lower( AV17ValidURLs));
			// The collection is indexed from 1, so the loop runs i from 1 through Count. In the
			// example above, the match is found at i = 2.
			AV8aURL = GxRegex.Split(AV16ValidURLList,";");
			if ( AV8aURL.Count > 0 )
			{
				AV12i = 1;
				while ( AV12i <= AV8aURL.Count )
				{
					// Exact string comparison after normalizing; the loop breaks at the first hit,
					// so later duplicates are never examined.
					if ( StringUtil.StrCmp(((string)AV8aURL.Item(AV12i)), AV14URLtoValid) == 0 )
					{
						AV13isOKAppURL = true;
						if (true) break;
					}
					AV12i = (int)(AV12i+1);
				}
			}
			// The empty check stands apart because an empty URL is rejected even when it matches
			// an empty entry, as with the list "a;;b" or an empty list string.
			if ( ! ( AV13isOKAppURL ) || String.IsNullOrEmpty(StringUtil.RTrim( AV14URLtoValid)) )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = AV18GAMErrorMessage;
				// The normalized URL, not the raw input, is passed as the first format argument of
				// the description text.
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV10Error.gxTpr_Code), AV14URLtoValid, "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&Errors:"+AV11Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMValidURLFromAList ====== END !!!");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			// Closes cursors, closes the connections only when this object created its own
			// context, then calls ExitApp.
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV14URLtoValid = "";
			AV16ValidURLList = "";
			AV8aURL = new GxSimpleCollection<string>();
			AV10Error = new SdtErrorSDT(context);
		}

		private int AV12i ;
		private long AV18GAMErrorMessage ;
		private bool AV13isOKAppURL ;
		private string AV17ValidURLs ;
		private string AV16ValidURLList ;
		private string AV15ValidateURL ;
		private string AV14URLtoValid ;
		private SdtCacheRepository AV9CacheRepository ;
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private GxSimpleCollection<string> AV8aURL ;
		private SdtErrorSDT AV10Error ;
		private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
	}

}
