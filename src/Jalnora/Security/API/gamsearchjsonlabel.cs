/*
 * Finds the value of a named label in a JSON string by plain text search rather than parsing, and
 * returns the value text and whether the label was present. executePrivate looks for the quoted
 * label followed by a colon and skips whitespace. It then takes either a quoted string up to its
 * closing quote or an unquoted token up to the next comma or closing brace. When the repository's
 * tracing setting is above zero, the input, the positions used and the result are written as
 * status messages. Only the first occurrence of the label text is used, wherever it sits in the
 * string.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace Jalnora.Security.API {
	public class gamsearchjsonlabel : GXProcedure {
		public gamsearchjsonlabel() {
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamsearchjsonlabel(IGxContext context) {
			this.context = context;
			IsMain = false;
		}

		public void release() {
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             string aP1_jsonIn ,
                             string aP2_SearchLabel ,
                             out string aP3_Value ,
                             out bool aP4_isFounded )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV12jsonIn = aP1_jsonIn;
			this.AV17SearchLabel = aP2_SearchLabel;
			this.AV20Value = "" ;
			this.AV11isFounded = false ;
			initialize();
			executePrivate();
			aP3_Value=this.AV20Value;
			aP4_isFounded=this.AV11isFounded;
		}

		/// <summary>
		/// Returns the found flag and hands out the value, which stays empty when the label is
		/// missing.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_jsonIn ,
                                string aP2_SearchLabel ,
                                out string aP3_Value )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV12jsonIn = aP1_jsonIn;
			this.AV17SearchLabel = aP2_SearchLabel;
			this.AV20Value = "" ;
			this.AV11isFounded = false ;
			initialize();
			executePrivate();
			aP3_Value=this.AV20Value;
			aP4_isFounded=this.AV11isFounded;
			return AV11isFounded ;
		}

		/// <summary>
		/// Queues a separate instance, whose context takes this one's submit configuration, to run
		/// the search on a thread-pool thread.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   string aP1_jsonIn ,
                                   string aP2_SearchLabel ,
                                   out string aP3_Value ,
                                   out bool aP4_isFounded )
		{
			gamsearchjsonlabel objgamsearchjsonlabel;
			objgamsearchjsonlabel = new gamsearchjsonlabel();
			objgamsearchjsonlabel.AV9CacheRepository = aP0_CacheRepository;
			objgamsearchjsonlabel.AV12jsonIn = aP1_jsonIn;
			objgamsearchjsonlabel.AV17SearchLabel = aP2_SearchLabel;
			objgamsearchjsonlabel.AV20Value = "" ;
			objgamsearchjsonlabel.AV11isFounded = false ;
			objgamsearchjsonlabel.context.SetSubmitInitialConfig(context);
			objgamsearchjsonlabel.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamsearchjsonlabel);
			aP3_Value=this.AV20Value;
			aP4_isFounded=this.AV11isFounded;
		}

		private void executePrivateCatch( object stateInfo)
		{
			try
			{
				((gamsearchjsonlabel)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk", e);
				throw e ;
			}
		}

		void executePrivate()
		{
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"==+GAMSearchJsonLabel ====== START ---");
				context.StatusMessage( "GAMTrace-"+"Parm1:"+AV12jsonIn);
				context.StatusMessage( "GAMTrace-"+"Parm2:"+AV17SearchLabel);
			}
			// Positions are 1-based as StringSearch returns them, with 0 meaning not found. For
			// {"id":42} and label id, the pattern "id": has length 5 and is found at 2, so the
			// value starts at 7.
			AV13jsonLabelName = AV17SearchLabel;
			AV13jsonLabelName = "\"" + AV13jsonLabelName + "\":";
			AV14jsonLabelNameLen = (short)(StringUtil.Len( AV13jsonLabelName));
			AV18StartJson = (short)(StringUtil.StringSearch( AV12jsonIn, AV13jsonLabelName, 1));
			if ( AV18StartJson > 0 )
			{
				AV18StartJson = (short)(AV18StartJson+AV14jsonLabelNameLen);
				// Indexing the string directly needs the 1-based position minus one, and the
				// length check stops the scan at the end of the input.
				while ( AV18StartJson <= AV12jsonIn.Length && char.IsWhiteSpace( AV12jsonIn[AV18StartJson-1]) )
				{
					AV18StartJson = (short)(AV18StartJson+1);
				}
				if ( StringUtil.StrCmp(StringUtil.Substring( AV12jsonIn, AV18StartJson, 1), "\"") != 0 )
				{
					// An unquoted value ends before the next comma, unless there is none or a
					// closing brace comes first. In the example no comma follows, so the brace at
					// 9 gives a length of 9 - 7 = 2 and the value 42.
					AV10EndJson = (short)(StringUtil.StringSearch( AV12jsonIn, ",", AV18StartJson)-AV18StartJson);
					if ( ! ( AV10EndJson > 0 ) || ( StringUtil.StringSearch( AV12jsonIn, "}", AV18StartJson) > 0 && StringUtil.StringSearch( AV12jsonIn, "}", AV18StartJson)-AV18StartJson < AV10EndJson ) )
					{
						AV10EndJson = (short)(StringUtil.StringSearch( AV12jsonIn, "}", AV18StartJson)-AV18StartJson);
					}
				}
				else
				{
					// For a quoted value the opening quote is skipped and the value runs to the
					// next quote. In the example above the start is 10, the quote is at 13, and
					// the value is "abc". An escaped quote inside the value is skipped.
					AV18StartJson = (short)(AV18StartJson+1);
					AV10EndJson = (short)(StringUtil.StringSearch( AV12jsonIn, "\"", AV18StartJson)-AV18StartJson);
					// The character before the closing quote sits at 1-based position start +
					// length - 1 and is read with a 0-based index, hence the minus two. The search
					// then resumes just after that quote.
					while ( AV10EndJson > 0 && AV12jsonIn[AV18StartJson+AV10EndJson-2] == '\\' )
					{
						AV10EndJson = (short)(StringUtil.StringSearch( AV12jsonIn, "\"", AV18StartJson+AV10EndJson+1)-AV18StartJson);
					}
				}
				AV15jsonValueResponse = StringUtil.Substring( AV12jsonIn, AV18StartJson, AV10EndJson);
				// Surrounding blanks are trimmed from the returned value only; the traced response
				// keeps them.
				AV20Value = StringUtil.Trim( AV15jsonValueResponse);
			}
			else
			{
				// This sentinel is what marks a missing label for the found flag below.
				AV15jsonValueResponse = "Not_Found";
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"Property   - Label:"+StringUtil.Trim( AV13jsonLabelName)+context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV18StartJson), 4, 0))+" Chars:"+StringUtil.Trim( StringUtil.Str( (decimal)(AV10EndJson), 4, 0))+"  Name:"+StringUtil.Trim( AV8PropertySimpleSDT.gxTpr_Value)+"  Value:"+AV15jsonValueResponse);
			}
			if ( StringUtil.StrCmp(AV15jsonValueResponse, "Not_Found") != 0 )
			{
				AV11isFounded = true;
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"&Value......:"+AV20Value);
				context.StatusMessage( "GAMTrace-"+"&isFounded:"+StringUtil.BoolToStr( AV11isFounded));
				context.StatusMessage( "GAMTrace-"+"==++-GAMSearchJsonLabel ====== END !!!");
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

		/// <summary>
		/// Resets the working strings. It is called after the inputs are set and does not touch
		/// them.
		/// </summary>
		public override void initialize( )
		{
			AV13jsonLabelName = "";
			AV15jsonValueResponse = "";
			AV8PropertySimpleSDT = new SdtPropertySimpleSDT(context);
			context.Gx_err = 0;
		}

		private short AV14jsonLabelNameLen ;
		private short AV18StartJson ;
		private short AV10EndJson ;
		private String AV17SearchLabel ;
		private String AV13jsonLabelName ;
		private String AV15jsonValueResponse ;
		private bool AV11isFounded ;
		private String AV12jsonIn ;
		private String AV20Value ;
		private String aP3_Value ;
		private bool aP4_isFounded ;
		private SdtPropertySimpleSDT AV8PropertySimpleSDT ;
		private SdtCacheRepository AV9CacheRepository ;
	}

}
