/*
 * Runs one create, read, update or delete request for a security policy, chosen by the mode string
 * passed to execute. The caller's SecurityPolicySDT is mapped field by field onto a SecurityPolicy
 * business component, including its description and property collections. securitypolicybc then
 * executes that component against the repository returned by gamgetrepositoryconnection. Update
 * and Delete first load the stored record with a Display call. Results come back through the same
 * SDT object, which is filled in on Insert and Display. Problems come back through the returned
 * error collection, which gathers connection errors, an unknown-mode error and component messages.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Security.API {
	/// <summary>
	/// Each instance holds the state of one call in its fields. initialize must run before
	/// executePrivate, because it creates the working objects that executePrivate fills and reads.
	/// </summary>
	public class securitypolicyapi : GXProcedure {
		/// <summary>
		/// For standalone use the instance owns a new context with its data stores loaded, and
		/// IsMain makes cleanup close that context's connections.
		/// </summary>
		public securitypolicyapi() {
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// For nested use the caller's context is shared and IsMain stays false, so cleanup leaves
		/// the caller's connections open.
		/// </summary>
		public securitypolicyapi(IGxContext context) {
			this.context = context;
			IsMain = false;
		}

		public void release() {
		}

		/// <summary>
		/// The inputs go into fields, the work runs on the calling thread, and the collected errors
		/// are handed back through the out parameter.
		/// </summary>
		public void execute( string aP0_APIMode ,
                             SdtSecurityPolicySDT aP1_SecurityPolicy ,
                             out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV8APIMode = aP0_APIMode;
			this.AV14SecurityPolicy = aP1_SecurityPolicy;
			// The collection created here is replaced by the one gamgetrepositoryconnection hands
			// back at the start of executePrivate.
			this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP2_Errors=this.AV16Errors;
		}

		/// <summary>
		/// Follows the same flow as execute, but returns the errors as the result instead of
		/// through an out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_APIMode ,
                                                         SdtSecurityPolicySDT aP1_SecurityPolicy )
		{
			this.AV8APIMode = aP0_APIMode;
			this.AV14SecurityPolicy = aP1_SecurityPolicy;
			this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP2_Errors=this.AV16Errors;
			return AV16Errors ;
		}

		/// <summary>
		/// Runs the request on a thread-pool thread using a separate instance built with the
		/// parameterless constructor, whose context takes this one's submit configuration.
		/// </summary>
		public void executeSubmit( string aP0_APIMode ,
                                   SdtSecurityPolicySDT aP1_SecurityPolicy ,
                                   out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			securitypolicyapi objsecuritypolicyapi;
			objsecuritypolicyapi = new securitypolicyapi();
			objsecuritypolicyapi.AV8APIMode = aP0_APIMode;
			objsecuritypolicyapi.AV14SecurityPolicy = aP1_SecurityPolicy;
			objsecuritypolicyapi.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objsecuritypolicyapi.context.SetSubmitInitialConfig(context);
			objsecuritypolicyapi.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objsecuritypolicyapi);
			aP2_Errors=this.AV16Errors;
		}

		/// <summary>
		/// This is the thread-pool callback: it writes any exception to the event log and then
		/// rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo)
		{
			try
			{
				((securitypolicyapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 16 U4 - Trunk", e);
				throw e ;
			}
		}

		void executePrivate()
		{
			// Every mode needs the repository id, so a connection error ends the call before any
			// component work. The out argument replaces the error collection set in execute.
			new gamgetrepositoryconnection(context ).execute( ref  AV10CacheRepository, out  AV9CacheConnectionCli, out  AV16Errors) ;
			if ( AV16Errors.Count > 0 )
			{
				cleanup();
				if (true) return;
			}
			// Stays false unless a component call succeeds. The unknown-mode branch leaves it
			// false, so the final message merge also runs there, with the still empty message list
			// from initialize.
			AV13StatusBC = false;
			if ( StringUtil.StrCmp(AV8APIMode, "Insert") == 0 )
			{
				AV15SecurityPolicyBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				// A GUID is generated only when the supplied one is empty or all blanks, and it is
				// written back into the caller's SDT as well as the component.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14SecurityPolicy.gxTpr_Guid)) )
				{
					GXt_char1 = "";
					new gamgenerateguid(context ).execute( out  GXt_char1) ;
					AV14SecurityPolicy.gxTpr_Guid = GXt_char1;
				}
				AV15SecurityPolicyBC.gxTpr_Secpolguid = AV14SecurityPolicy.gxTpr_Guid;
				AV15SecurityPolicyBC.gxTpr_Secpolactsesperuser = AV14SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions;
				// The web session timeout, and below it the minimum time to change passwords, are
				// narrowed with a (short) cast, so values outside the short range do not reach the
				// component unchanged.
				AV15SecurityPolicyBC.gxTpr_Secpolsestimeout = (short)(AV14SecurityPolicy.gxTpr_Websessiontimeout);
				AV15SecurityPolicyBC.gxTpr_Secpoloauthtokenexpire = AV14SecurityPolicy.gxTpr_Oauthtokenexpire;
				AV15SecurityPolicyBC.gxTpr_Secpoloauthtokenmaxrenew = AV14SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations;
				AV15SecurityPolicyBC.gxTpr_Secpolperchgpwd = AV14SecurityPolicy.gxTpr_Periodchangepassword;
				AV15SecurityPolicyBC.gxTpr_Secpolfrecminchangepwd = (short)(AV14SecurityPolicy.gxTpr_Minimumtimetochangepasswords);
				AV15SecurityPolicyBC.gxTpr_Secpolminlenpwd = AV14SecurityPolicy.gxTpr_Minimumlengthpassword;
				AV15SecurityPolicyBC.gxTpr_Secpolamocharnumericpwd = AV14SecurityPolicy.gxTpr_Minimumnumericcharacterspassword;
				AV15SecurityPolicyBC.gxTpr_Secpolamocharuppercasepwd = AV14SecurityPolicy.gxTpr_Minimumuppercasecharacterspassword;
				AV15SecurityPolicyBC.gxTpr_Secpolamocharspecialpwd = AV14SecurityPolicy.gxTpr_Minimumspecialcharacterspassword;
				AV15SecurityPolicyBC.gxTpr_Secpolamohispwd = AV14SecurityPolicy.gxTpr_Maximumpasswordhistoryentries;
				AV15SecurityPolicyBC.gxTpr_Secpolname = AV14SecurityPolicy.gxTpr_Name;
				AV24GXV1 = 1;
				// Collections are walked from 1 to Count inclusive, and each description becomes a
				// new language row on the component; two descriptions give two rows, zero give
				// none.
				while ( AV24GXV1 <= AV14SecurityPolicy.gxTpr_Descriptions.Count )
				{
					AV18Description = ((SdtDescriptionSDT)AV14SecurityPolicy.gxTpr_Descriptions.Item(AV24GXV1));
					AV19LanguageBC = new SdtSecurityPolicy_Language(context);
					AV19LanguageBC.gxTpr_Secpollngid = AV18Description.gxTpr_Language;
					AV19LanguageBC.gxTpr_Secpolnamelng = AV18Description.gxTpr_Name;
					AV19LanguageBC.gxTpr_Secpoldsclng = AV18Description.gxTpr_Text;
					AV15SecurityPolicyBC.gxTpr_Lng.Add(AV19LanguageBC, 0);
					AV24GXV1 = (int)(AV24GXV1+1);
				}
				AV25GXV2 = 1;
				while ( AV25GXV2 <= AV14SecurityPolicy.gxTpr_Properties.Count )
				{
					AV20Property = ((SdtPropertySDT)AV14SecurityPolicy.gxTpr_Properties.Item(AV25GXV2));
					AV21PropertyBC = new SdtSecurityPolicy_Property(context);
					AV21PropertyBC.gxTpr_Secpolpropid = AV20Property.gxTpr_Id;
					AV21PropertyBC.gxTpr_Secpolproptoken = AV20Property.gxTpr_Token;
					AV21PropertyBC.gxTpr_Secpolpropvalue = AV20Property.gxTpr_Value;
					AV15SecurityPolicyBC.gxTpr_Prop.Add(AV21PropertyBC, 0);
					AV25GXV2 = (int)(AV25GXV2+1);
				}
				GXt_char1 = "Insert";
				new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13StatusBC) ;
				// Only on success is the id assigned by the insert copied back into the caller's
				// SDT.
				if ( AV13StatusBC )
				{
					AV14SecurityPolicy.gxTpr_Id = AV15SecurityPolicyBC.gxTpr_Secpolid;
				}
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Update") == 0 )
			{
				// Update loads the stored record first, so fields this branch does not set, such
				// as the GUID and the audit data, keep their stored values when it is saved.
				AV15SecurityPolicyBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15SecurityPolicyBC.gxTpr_Secpolid = AV14SecurityPolicy.gxTpr_Id;
				GXt_char1 = "Display";
				new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13StatusBC) ;
				// If the load fails, the update is skipped and the load's messages become errors.
				if ( AV13StatusBC )
				{
					AV15SecurityPolicyBC.gxTpr_Secpolactsesperuser = AV14SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions;
					AV15SecurityPolicyBC.gxTpr_Secpolsestimeout = (short)(AV14SecurityPolicy.gxTpr_Websessiontimeout);
					AV15SecurityPolicyBC.gxTpr_Secpoloauthtokenexpire = AV14SecurityPolicy.gxTpr_Oauthtokenexpire;
					AV15SecurityPolicyBC.gxTpr_Secpoloauthtokenmaxrenew = AV14SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations;
					AV15SecurityPolicyBC.gxTpr_Secpolperchgpwd = AV14SecurityPolicy.gxTpr_Periodchangepassword;
					AV15SecurityPolicyBC.gxTpr_Secpolminlenpwd = AV14SecurityPolicy.gxTpr_Minimumlengthpassword;
					AV15SecurityPolicyBC.gxTpr_Secpolamocharnumericpwd = AV14SecurityPolicy.gxTpr_Minimumnumericcharacterspassword;
					AV15SecurityPolicyBC.gxTpr_Secpolamocharuppercasepwd = AV14SecurityPolicy.gxTpr_Minimumuppercasecharacterspassword;
					AV15SecurityPolicyBC.gxTpr_Secpolamocharspecialpwd = AV14SecurityPolicy.gxTpr_Minimumspecialcharacterspassword;
					AV15SecurityPolicyBC.gxTpr_Secpolfrecminchangepwd = (short)(AV14SecurityPolicy.gxTpr_Minimumtimetochangepasswords);
					AV15SecurityPolicyBC.gxTpr_Secpolamohispwd = AV14SecurityPolicy.gxTpr_Maximumpasswordhistoryentries;
					AV15SecurityPolicyBC.gxTpr_Secpolname = AV14SecurityPolicy.gxTpr_Name;
					// Language and property rows are cleared before refilling, so the caller's
					// lists replace the stored ones rather than adding to them; an empty list
					// removes every row.
					AV15SecurityPolicyBC.gxTpr_Lng.Clear();
					AV26GXV3 = 1;
					while ( AV26GXV3 <= AV14SecurityPolicy.gxTpr_Descriptions.Count )
					{
						AV18Description = ((SdtDescriptionSDT)AV14SecurityPolicy.gxTpr_Descriptions.Item(AV26GXV3));
						AV19LanguageBC = new SdtSecurityPolicy_Language(context);
						AV19LanguageBC.gxTpr_Secpollngid = AV18Description.gxTpr_Language;
						AV19LanguageBC.gxTpr_Secpolnamelng = AV18Description.gxTpr_Name;
						AV19LanguageBC.gxTpr_Secpoldsclng = AV18Description.gxTpr_Text;
						AV15SecurityPolicyBC.gxTpr_Lng.Add(AV19LanguageBC, 0);
						AV26GXV3 = (int)(AV26GXV3+1);
					}
					AV15SecurityPolicyBC.gxTpr_Prop.Clear();
					AV27GXV4 = 1;
					while ( AV27GXV4 <= AV14SecurityPolicy.gxTpr_Properties.Count )
					{
						AV20Property = ((SdtPropertySDT)AV14SecurityPolicy.gxTpr_Properties.Item(AV27GXV4));
						AV21PropertyBC = new SdtSecurityPolicy_Property(context);
						AV21PropertyBC.gxTpr_Secpolpropid = AV20Property.gxTpr_Id;
						AV21PropertyBC.gxTpr_Secpolproptoken = AV20Property.gxTpr_Token;
						AV21PropertyBC.gxTpr_Secpolpropvalue = AV20Property.gxTpr_Value;
						AV15SecurityPolicyBC.gxTpr_Prop.Add(AV21PropertyBC, 0);
						AV27GXV4 = (int)(AV27GXV4+1);
					}
					GXt_char1 = "Update";
					new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13StatusBC) ;
				}
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Delete") == 0 )
			{
				AV15SecurityPolicyBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15SecurityPolicyBC.gxTpr_Secpolid = AV14SecurityPolicy.gxTpr_Id;
				GXt_char1 = "Display";
				new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13StatusBC) ;
				// Delete runs only on a record that Display could load; otherwise the Display
				// messages are reported.
				if ( AV13StatusBC )
				{
					GXt_char1 = "Delete";
					new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13StatusBC) ;
				}
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Display") == 0 )
			{
				AV15SecurityPolicyBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15SecurityPolicyBC.gxTpr_Secpolid = AV14SecurityPolicy.gxTpr_Id;
				GXt_char1 = "Display";
				new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13StatusBC) ;
				// On success the stored fields, the child rows and the audit data are copied into
				// the caller's SDT.
				if ( AV13StatusBC )
				{
					AV14SecurityPolicy.gxTpr_Id = AV15SecurityPolicyBC.gxTpr_Secpolid;
					AV14SecurityPolicy.gxTpr_Guid = AV15SecurityPolicyBC.gxTpr_Secpolguid;
					AV14SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions = AV15SecurityPolicyBC.gxTpr_Secpolactsesperuser;
					AV14SecurityPolicy.gxTpr_Websessiontimeout = AV15SecurityPolicyBC.gxTpr_Secpolsestimeout;
					AV14SecurityPolicy.gxTpr_Oauthtokenexpire = AV15SecurityPolicyBC.gxTpr_Secpoloauthtokenexpire;
					AV14SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations = AV15SecurityPolicyBC.gxTpr_Secpoloauthtokenmaxrenew;
					AV14SecurityPolicy.gxTpr_Periodchangepassword = AV15SecurityPolicyBC.gxTpr_Secpolperchgpwd;
					AV14SecurityPolicy.gxTpr_Minimumtimetochangepasswords = AV15SecurityPolicyBC.gxTpr_Secpolfrecminchangepwd;
					AV14SecurityPolicy.gxTpr_Minimumlengthpassword = AV15SecurityPolicyBC.gxTpr_Secpolminlenpwd;
					AV14SecurityPolicy.gxTpr_Minimumnumericcharacterspassword = AV15SecurityPolicyBC.gxTpr_Secpolamocharnumericpwd;
					AV14SecurityPolicy.gxTpr_Minimumuppercasecharacterspassword = AV15SecurityPolicyBC.gxTpr_Secpolamocharuppercasepwd;
					AV14SecurityPolicy.gxTpr_Minimumspecialcharacterspassword = AV15SecurityPolicyBC.gxTpr_Secpolamocharspecialpwd;
					AV14SecurityPolicy.gxTpr_Maximumpasswordhistoryentries = AV15SecurityPolicyBC.gxTpr_Secpolamohispwd;
					AV14SecurityPolicy.gxTpr_Name = AV15SecurityPolicyBC.gxTpr_Secpolname;
					AV28GXV5 = 1;
					// Rows are appended to the caller's Descriptions and Properties collections
					// without clearing them first, so entries already there stay in front of the
					// loaded ones.
					while ( AV28GXV5 <= AV15SecurityPolicyBC.gxTpr_Lng.Count )
					{
						AV19LanguageBC = ((SdtSecurityPolicy_Language)AV15SecurityPolicyBC.gxTpr_Lng.Item(AV28GXV5));
						AV18Description = new SdtDescriptionSDT(context);
						AV18Description.gxTpr_Language = AV19LanguageBC.gxTpr_Secpollngid;
						AV18Description.gxTpr_Name = AV19LanguageBC.gxTpr_Secpolnamelng;
						AV18Description.gxTpr_Text = AV19LanguageBC.gxTpr_Secpoldsclng;
						AV14SecurityPolicy.gxTpr_Descriptions.Add(AV18Description, 0);
						AV28GXV5 = (int)(AV28GXV5+1);
					}
					AV29GXV6 = 1;
					while ( AV29GXV6 <= AV15SecurityPolicyBC.gxTpr_Prop.Count )
					{
						AV21PropertyBC = ((SdtSecurityPolicy_Property)AV15SecurityPolicyBC.gxTpr_Prop.Item(AV29GXV6));
						AV20Property = new SdtPropertySDT(context);
						AV20Property.gxTpr_Id = AV21PropertyBC.gxTpr_Secpolpropid;
						AV20Property.gxTpr_Token = AV21PropertyBC.gxTpr_Secpolproptoken;
						AV20Property.gxTpr_Value = AV21PropertyBC.gxTpr_Secpolpropvalue;
						AV14SecurityPolicy.gxTpr_Properties.Add(AV20Property, 0);
						AV29GXV6 = (int)(AV29GXV6+1);
					}
					AV14SecurityPolicy.gxTpr_Datecreated = AV15SecurityPolicyBC.gxTpr_Secpolcredate;
					AV14SecurityPolicy.gxTpr_Usercreated = AV15SecurityPolicyBC.gxTpr_Secpolcreuser;
					AV14SecurityPolicy.gxTpr_Dateupdated = AV15SecurityPolicyBC.gxTpr_Secpolupddate;
					AV14SecurityPolicy.gxTpr_Userupdated = AV15SecurityPolicyBC.gxTpr_Secpolupduser;
				}
			}
			else
			{
				// Any mode other than the four handled ones adds error 48, whose text comes from
				// the GAM error message domain.
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 48;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV16Errors.Add(AV11Error, 0);
			}
			// After a failed component call, gamconcaterrorsmessagesbc merges the component's
			// messages into the error collection.
			if ( ! ( AV13StatusBC ) )
			{
				new gamconcaterrorsmessagesbc(context ).execute( ref  AV16Errors, AV12Messages) ;
			}
			cleanup();
			if (true) return;
		}

		/// <summary>
		/// Called on each path out of executePrivate. Connections are closed only for an instance
		/// that owns its context.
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
		/// Gives each working object a new instance, so values from an earlier call on the same
		/// object do not carry over. The inputs and the error collection set by the caller are left
		/// as they are.
		/// </summary>
		public override void initialize( )
		{
			AV10CacheRepository = new SdtCacheRepository(context);
			AV9CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV15SecurityPolicyBC = new SdtSecurityPolicy(context);
			AV18Description = new SdtDescriptionSDT(context);
			AV19LanguageBC = new SdtSecurityPolicy_Language(context);
			AV20Property = new SdtPropertySDT(context);
			AV21PropertyBC = new SdtSecurityPolicy_Property(context);
			AV12Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
			GXt_char1 = "";
			AV11Error = new SdtErrorSDT(context);
			context.Gx_err = 0;
		}

		/// <summary>
		/// These are loop counters, one for each collection walk in executePrivate.
		/// </summary>
		private int AV24GXV1 ;
		private int AV25GXV2 ;
		private int AV26GXV3 ;
		private int AV27GXV4 ;
		private int AV28GXV5 ;
		private int AV29GXV6 ;
		private String AV8APIMode ;
		private String GXt_char1 ;
		private bool AV13StatusBC ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV16Errors ;
		private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV12Messages ;
		private SdtCacheConnectionCli AV9CacheConnectionCli ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtPropertySDT AV20Property ;
		private SdtDescriptionSDT AV18Description ;
		private SdtErrorSDT AV11Error ;
		private SdtSecurityPolicy AV15SecurityPolicyBC ;
		private SdtSecurityPolicy_Language AV19LanguageBC ;
		private SdtSecurityPolicy_Property AV21PropertyBC ;
		private SdtSecurityPolicySDT AV14SecurityPolicy ;
	}

}
