/*
 * Looks up the one-time-password email subject and body for a named authentication type in a given
 * language. execute stores the inputs in fields. initialize resets the outputs and builds the
 * data-store provider around two sets of one-element row buffers. ExecutePrivate fetches the
 * repository through gamgetrepositoryconnection, then walks two cursors, copying each row from
 * those buffers into the A-prefixed fields. Only the email type "OTP" is served; any other type
 * adds error 472. Results leave through out parameters after cleanup has closed the cursors, and
 * also the connections when this object created its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class authenticationtypegetemailtext : GXProcedure
	{
		public authenticationtypegetemailtext( )
		{
			// Used when the procedure runs on its own: it builds its own context and loads the
			// data stores, so IsMain is true and cleanup will close this context's connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Used when called from another procedure: it shares the caller's context and keeps IsMain
		/// false, so cleanup leaves the caller's connections open.
		/// </summary>
		public authenticationtypegetemailtext( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		public void execute( string aP0_EmailType ,
							 string aP1_Language ,
							 string aP2_AuthTypeName ,
							 out string aP3_EmailSubject ,
							 out string aP4_EmailBody ,
							 out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			this.AV12EmailType = aP0_EmailType;
			this.AV15Language = aP1_Language;
			this.AV16AuthTypeName = aP2_AuthTypeName;
			this.AV11EmailSubject = "" ;
			this.AV10EmailBody = "" ;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize runs after the inputs are stored. It resets subject, body and errors
			// again but never touches the three input fields, so they reach ExecutePrivate intact.
			initialize();
			ExecutePrivate();
			aP3_EmailSubject=this.AV11EmailSubject;
			aP4_EmailBody=this.AV10EmailBody;
			aP5_Errors=this.AV14Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_EmailType ,
														 string aP1_Language ,
														 string aP2_AuthTypeName ,
														 out string aP3_EmailSubject ,
														 out string aP4_EmailBody )
		{
			// Forwards to execute, which writes the errors into the aP5_Errors field and also
			// leaves them in AV14Errors. This overload returns them, while subject and body still
			// come back through out parameters.
			execute(aP0_EmailType, aP1_Language, aP2_AuthTypeName, out aP3_EmailSubject, out aP4_EmailBody, out aP5_Errors);
			return AV14Errors ;
		}

		public void executeSubmit( string aP0_EmailType ,
								   string aP1_Language ,
								   string aP2_AuthTypeName ,
								   out string aP3_EmailSubject ,
								   out string aP4_EmailBody ,
								   out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			this.AV12EmailType = aP0_EmailType;
			this.AV15Language = aP1_Language;
			this.AV16AuthTypeName = aP2_AuthTypeName;
			this.AV11EmailSubject = "" ;
			this.AV10EmailBody = "" ;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// Unlike execute, this path does not call initialize itself; the out values are read
			// from the fields after SubmitImpl returns.
			SubmitImpl();
			aP3_EmailSubject=this.AV11EmailSubject;
			aP4_EmailBody=this.AV10EmailBody;
			aP5_Errors=this.AV14Errors;
		}

		protected override void ExecutePrivate( )
		{
			// The errors collection is replaced by the one this call returns. Any entry in it ends
			// the procedure at once, so the caller gets an empty subject and body together with
			// those errors.
			new gamgetrepositoryconnection(context ).execute( ref  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV14Errors) ;
			if ( AV14Errors.Count > 0 )
			{
				cleanup();
				if (true) return;
			}
			// Tracing traces the three inputs and the repository as JSON, then the call stack.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++AuthenticationTypeGetEmailText ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+AV12EmailType);
				context.StatusMessage( "GAMTrace-Parm2:"+AV15Language);
				context.StatusMessage( "GAMTrace-Parm3:"+AV16AuthTypeName);
				context.StatusMessage( "GAMTrace-&CacheRepository:"+AV9CacheRepository.ToJSonString(false, true));
				new gamgetstacktrace(context ).execute( ) ;
			}
			if ( StringUtil.StrCmp(AV12EmailType, "OTP") == 0 )
			{
				/* Using cursor P00ST2 */
				pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id, AV16AuthTypeName, AV15Language});
				// Cursor 0 receives the repository id, the type name and the language. Each row
				// arrives in the P00ST2 buffers at index 0 and is copied into the A fields. A row
				// sets the subject only when its property id equals the localized
				// "Email.SubjectForOneTimePassword" message. If several rows match, the last one
				// read wins.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A752AutTypePropToken = P00ST2_A752AutTypePropToken[0];
					A341AutTypePropId = P00ST2_A341AutTypePropId[0];
					A344AutTypeName = P00ST2_A344AutTypeName[0];
					A1RepId = P00ST2_A1RepId[0];
					A343AutTypePropValue = P00ST2_A343AutTypePropValue[0];
					n343AutTypePropValue = P00ST2_n343AutTypePropValue[0];
					if ( StringUtil.StrCmp(A341AutTypePropId, context.GetMessage( "Email.SubjectForOneTimePassword", "")) == 0 )
					{
						AV11EmailSubject = StringUtil.Trim( A343AutTypePropValue);
					}
					pr_default.readNext(0);
				}
				pr_default.close(0);
				/* Using cursor P00ST3 */
				pr_default.execute(1, new Object[] {AV9CacheRepository.gxTpr_Id, AV16AuthTypeName, AV15Language});
				// Cursor 1 takes the same three parameters and works the same way, but it fills
				// the body from the row whose property id equals the localized
				// "Email.BodyForOneTimePassword" message.
				while ( (pr_default.getStatus(1) != 101) )
				{
					A752AutTypePropToken = P00ST3_A752AutTypePropToken[0];
					A341AutTypePropId = P00ST3_A341AutTypePropId[0];
					A344AutTypeName = P00ST3_A344AutTypeName[0];
					A1RepId = P00ST3_A1RepId[0];
					A343AutTypePropValue = P00ST3_A343AutTypePropValue[0];
					n343AutTypePropValue = P00ST3_n343AutTypePropValue[0];
					if ( StringUtil.StrCmp(A341AutTypePropId, context.GetMessage( "Email.BodyForOneTimePassword", "")) == 0 )
					{
						AV10EmailBody = StringUtil.Trim( A343AutTypePropValue);
					}
					pr_default.readNext(1);
				}
				pr_default.close(1);
			}
			else
			{
				// Any other email type adds one error whose message is the domain description of
				// code 472. Subject and body stay empty.
				AV13Error = new SdtErrorSDT(context);
				AV13Error.gxTpr_Code = 472;
				AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)AV13Error.gxTpr_Code);
				AV14Errors.Add(AV13Error, 0);
			}
			// The end trace shows the outputs as they will be returned, including an empty subject
			// or body when no property row matched.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&EmailSubject:"+AV11EmailSubject);
				context.StatusMessage( "GAMTrace-&EmailBody:"+AV10EmailBody);
				context.StatusMessage( "GAMTrace-&Errors:"+AV14Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-AuthenticationTypeGetEmailText ====== END !!!");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			// Cursors close first, then the context's connections only if this object owns the
			// context, then ExitApp runs.
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV11EmailSubject = "";
			AV10EmailBody = "";
			AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV9CacheRepository = new SdtCacheRepository(context);
			AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
			P00ST2_A752AutTypePropToken = new string[] {""} ;
			P00ST2_A341AutTypePropId = new string[] {""} ;
			P00ST2_A344AutTypeName = new string[] {""} ;
			P00ST2_A1RepId = new int[1] ;
			P00ST2_A343AutTypePropValue = new string[] {""} ;
			P00ST2_n343AutTypePropValue = new bool[] {false} ;
			A752AutTypePropToken = "";
			A341AutTypePropId = "";
			A344AutTypeName = "";
			A343AutTypePropValue = "";
			P00ST3_A752AutTypePropToken = new string[] {""} ;
			P00ST3_A341AutTypePropId = new string[] {""} ;
			P00ST3_A344AutTypeName = new string[] {""} ;
			P00ST3_A1RepId = new int[1] ;
			P00ST3_A343AutTypePropValue = new string[] {""} ;
			P00ST3_n343AutTypePropValue = new bool[] {false} ;
			AV13Error = new SdtErrorSDT(context);
			// The first inner array belongs to cursor 0 and the second to cursor 1. ExecutePrivate
			// reads each buffer at index 0 in the same order as they are listed here.
			pr_default = new DataStoreProvider(context, new authenticationtypegetemailtext__default(),
				new Object[][] {
					new Object[] {
					P00ST2_A752AutTypePropToken, P00ST2_A341AutTypePropId, P00ST2_A344AutTypeName, P00ST2_A1RepId, P00ST2_A343AutTypePropValue, P00ST2_n343AutTypePropValue
					}
					, new Object[] {
					P00ST3_A752AutTypePropToken, P00ST3_A341AutTypePropId, P00ST3_A344AutTypeName, P00ST3_A1RepId, P00ST3_A343AutTypePropValue, P00ST3_n343AutTypePropValue
					}
				}
			);
		}

		private int A1RepId ;
		private string AV12EmailType ;
		private string AV15Language ;
		private string AV16AuthTypeName ;
		private string AV11EmailSubject ;
		private string A752AutTypePropToken ;
		private string A341AutTypePropId ;
		private string A344AutTypeName ;
		private bool n343AutTypePropValue ;
		private string AV10EmailBody ;
		private string A343AutTypePropValue ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheConnectionCli AV8CacheConnectionCli ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element row buffers for cursor 0. After each execute or readNext, ExecutePrivate
		/// reads the current row from index 0.
		/// </summary>
		private string[] P00ST2_A752AutTypePropToken ;
		private string[] P00ST2_A341AutTypePropId ;
		private string[] P00ST2_A344AutTypeName ;
		private int[] P00ST2_A1RepId ;
		private string[] P00ST2_A343AutTypePropValue ;
		private bool[] P00ST2_n343AutTypePropValue ;
		private string[] P00ST3_A752AutTypePropToken ;
		private string[] P00ST3_A341AutTypePropId ;
		private string[] P00ST3_A344AutTypeName ;
		private int[] P00ST3_A1RepId ;
		private string[] P00ST3_A343AutTypePropValue ;
		private bool[] P00ST3_n343AutTypePropValue ;
		private SdtErrorSDT AV13Error ;
		private string aP3_EmailSubject ;
		private string aP4_EmailBody ;
		private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
	}

}
