/*
 * Fetches one user's profile by GUID and returns it with a list of errors. The user record is
 * loaded through the userbc procedure in "Display" mode. It is copied into a SdtUserSDT, including
 * its attributes and their multi-value entries, only when the user is not deleted, is active and
 * is not blocked. Otherwise a single error with code 7 is returned. Callers run execute or
 * executeUdp synchronously, or executeSubmit to queue the work on the thread pool. In each case
 * initialize must run before executePrivate, which ends by calling cleanup.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	public class gamgetuserdata : GXProcedure
	{
		/// <summary>
		/// Standalone construction creates its own context and loads data stores, and sets IsMain
		/// so that cleanup closes this context's connections.
		/// </summary>
		public gamgetuserdata( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Sharing the caller's context leaves IsMain false, so cleanup will not close connections
		/// the caller still owns.
		/// </summary>
		public gamgetuserdata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Fresh User and Errors objects are created on every call, so results never mix with an
		/// earlier run; initialize must come first because executePrivate reads the objects it
		/// creates.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 String aP1_UserGUID ,
							 out SdtUserSDT aP2_User ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV17CacheRepository = aP0_CacheRepository;
			this.AV16UserGUID = aP1_UserGUID;
			this.AV9User = new SdtUserSDT(context) ;
			this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP2_User=this.AV9User;
			aP3_Errors=this.AV8Errors;
		}

		/// <summary>
		/// Same work as execute, but the error list is handed back as the return value; the out
		/// errors pass through the aP3_Errors field.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 String aP1_UserGUID ,
														 out SdtUserSDT aP2_User )
		{
			execute(aP0_CacheRepository, aP1_UserGUID, out aP2_User, out aP3_Errors);
			return AV8Errors ;
		}

		/// <summary>
		/// Builds a separate instance with its own new context, copies the inputs into it, and
		/// takes submit settings from this context. It then queues executePrivateCatch with the
		/// culture propagated and returns without waiting for the queued work.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   String aP1_UserGUID ,
								   out SdtUserSDT aP2_User ,
								   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			gamgetuserdata objgamgetuserdata;
			objgamgetuserdata = new gamgetuserdata();
			objgamgetuserdata.AV17CacheRepository = aP0_CacheRepository;
			objgamgetuserdata.AV16UserGUID = aP1_UserGUID;
			objgamgetuserdata.AV9User = new SdtUserSDT(context) ;
			objgamgetuserdata.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamgetuserdata.context.SetSubmitInitialConfig(context);
			objgamgetuserdata.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),(object)(objgamgetuserdata));
			aP2_User=this.AV9User;
			aP3_Errors=this.AV8Errors;
		}

		/// <summary>
		/// The exception is written to the event log and rethrown with a bare throw, which keeps
		/// its original stack trace.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamgetuserdata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Any positive Enabletracing value turns on the start trace, which dumps the cache
			// repository as JSON, the GUID and a stack trace; zero skips all of it.
			if ( AV17CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMGetUserData ====== START  ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+AV17CacheRepository.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-Parm2:"+AV16UserGUID) ;
				new gamgetstacktrace(context ).execute();
			}
			// Reset here so that only data copied below can appear in the result.
			AV9User = new SdtUserSDT(context) ;
			AV10UserBC.gxTpr_Userguid = AV16UserGUID;
			// The mode goes through GXt_char1 because userbc takes it by ref; the call reports
			// success in AV12StatusBC and any problems in AV11Messages.
			GXt_char1 = "Display";
			new userbc(context ).execute(  ref AV10UserBC,  ref  GXt_char1,  ref  AV11Messages,  out  AV12StatusBC) ;
			if ( AV12StatusBC )
			{
				// A user that loads but is deleted, inactive or blocked gets the same code 7 error
				// as a missing key. For example, an active user that is blocked is not returned.
				if ( ! AV10UserBC.gxTpr_Userisdlt && AV10UserBC.gxTpr_Userisact && ! AV10UserBC.gxTpr_Userisblk )
				{
					AV9User.gxTpr_Guid = AV10UserBC.gxTpr_Userguid;
					// Most text fields are trimmed; first name, last name, birthday and gender are
					// copied unchanged.
					AV9User.gxTpr_Namespace = StringUtil.Trim( AV10UserBC.gxTpr_Usernamespace);
					AV9User.gxTpr_Authenticationtypename = StringUtil.Trim( AV10UserBC.gxTpr_Userauttypename);
					AV9User.gxTpr_Name = StringUtil.Trim( AV10UserBC.gxTpr_Username);
					AV9User.gxTpr_Login = StringUtil.Trim( AV10UserBC.gxTpr_Userlogin);
					AV9User.gxTpr_Externalid = StringUtil.Trim( AV10UserBC.gxTpr_Userextid);
					AV9User.gxTpr_Email = StringUtil.Trim( AV10UserBC.gxTpr_Useremail);
					AV9User.gxTpr_Firstname = AV10UserBC.gxTpr_Userfirstname;
					AV9User.gxTpr_Lastname = AV10UserBC.gxTpr_Userlastname;
					AV9User.gxTpr_Birthday = AV10UserBC.gxTpr_Userbirthday;
					AV9User.gxTpr_Gender = AV10UserBC.gxTpr_Usergender;
					AV9User.gxTpr_Urlimage = StringUtil.Trim( AV10UserBC.gxTpr_Userurlimage);
					AV9User.gxTpr_Urlprofile = StringUtil.Trim( AV10UserBC.gxTpr_Userurlprof);
					AV9User.gxTpr_Phone = StringUtil.Trim( AV10UserBC.gxTpr_Userphone);
					AV9User.gxTpr_Address = StringUtil.Trim( AV10UserBC.gxTpr_Useraddress);
					AV9User.gxTpr_Address2 = StringUtil.Trim( AV10UserBC.gxTpr_Useraddress2);
					AV9User.gxTpr_City = StringUtil.Trim( AV10UserBC.gxTpr_Usercity);
					AV9User.gxTpr_State = StringUtil.Trim( AV10UserBC.gxTpr_Userstate);
					AV9User.gxTpr_Country.gxTpr_Id = StringUtil.Trim( AV10UserBC.gxTpr_Countryid);
					AV9User.gxTpr_Postcode = StringUtil.Trim( AV10UserBC.gxTpr_Userpostcode);
					AV9User.gxTpr_Language = StringUtil.Trim( AV10UserBC.gxTpr_Userlng);
					AV9User.gxTpr_Timezone = StringUtil.Trim( AV10UserBC.gxTpr_Usertimezone);
					AV9User.gxTpr_Dontreceiveinformation = AV10UserBC.gxTpr_Usernotrcvinf;
					AV9User.gxTpr_Isblocked = AV10UserBC.gxTpr_Userisblk;
					AV9User.gxTpr_Lastblockeddate = AV10UserBC.gxTpr_Userblklastdate;
					AV9User.gxTpr_Isactive = AV10UserBC.gxTpr_Userisact;
					AV9User.gxTpr_Activationdate = AV10UserBC.gxTpr_Useractdate;
					AV9User.gxTpr_Cannotchangepassword = AV10UserBC.gxTpr_Usernotchgpwd;
					AV9User.gxTpr_Mustchangepassword = AV10UserBC.gxTpr_Userchgpwdnexlog;
					AV9User.gxTpr_Passwordneverexpires = AV10UserBC.gxTpr_Userpwdnevexp;
					AV9User.gxTpr_Datelastchangepassword = AV10UserBC.gxTpr_Userdatelastchgpwd;
					AV9User.gxTpr_Datelastauthentication = AV10UserBC.gxTpr_Userdatelastauth;
					AV9User.gxTpr_Isdeleted = AV10UserBC.gxTpr_Userisdlt;
					AV9User.gxTpr_Isautoregistereduser = AV10UserBC.gxTpr_Userisdevice;
					AV9User.gxTpr_Datecreated = AV10UserBC.gxTpr_Usercredate;
					AV9User.gxTpr_Usercreated = AV10UserBC.gxTpr_Usercreuser;
					AV9User.gxTpr_Dateupdated = AV10UserBC.gxTpr_Userupddate;
					AV9User.gxTpr_Userupdated = AV10UserBC.gxTpr_Userupduser;
					// Collections are indexed from 1. A Count of 3 visits items 1, 2 and 3, and an
					// empty attribute list skips the loop, leaving Attributes empty.
					AV25GXV1 = 1;
					while ( AV25GXV1 <= AV10UserBC.gxTpr_Attribute.Count )
					{
						AV13UserAttBC = ((SdtUser_Attribute)AV10UserBC.gxTpr_Attribute.Item(AV25GXV1));
						AV19Attribute = new SdtUserAttributeSDT(context) ;
						AV19Attribute.gxTpr_Id = AV13UserAttBC.gxTpr_Userattid;
						AV19Attribute.gxTpr_Ismultivalue = AV13UserAttBC.gxTpr_Userattismv;
						AV19Attribute.gxTpr_Value = AV13UserAttBC.gxTpr_Userattval;
						// Multi-value entries are copied only when the attribute's flag is set, so
						// entries on a single-value attribute are not copied.
						if ( AV19Attribute.gxTpr_Ismultivalue )
						{
							AV26GXV2 = 1;
							while ( AV26GXV2 <= AV13UserAttBC.gxTpr_Multivalue.Count )
							{
								AV14UserAttMVBC = ((SdtUser_Attribute_MultiValue)AV13UserAttBC.gxTpr_Multivalue.Item(AV26GXV2));
								AV20AttributeMV = new SdtUserAttributeSDT_MultiValue(context) ;
								AV20AttributeMV.gxTpr_Id = AV14UserAttMVBC.gxTpr_Userattmvid;
								AV20AttributeMV.gxTpr_Value = AV14UserAttMVBC.gxTpr_Userattmvval;
								AV19Attribute.gxTpr_Multivalues.Add(AV20AttributeMV, 0);
								AV26GXV2 = (int)(AV26GXV2+1);
							}
						}
						AV9User.gxTpr_Attributes.Add(AV19Attribute, 0);
						AV25GXV1 = (int)(AV25GXV1+1);
					}
					// The security policy is looked up for the user just copied, and its errors
					// are merged into AV8Errors, so a filled User can still come back with errors.
					new gamgetsecuritypolicy(context ).execute( AV17CacheRepository,  AV9User.gxTpr_Guid, out  AV18SecurityPolicy, out  AV15Errors2) ;
					new gamconcaterrors(context ).execute( ref  AV8Errors,  AV15Errors2) ;
				}
				else
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 7;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
					AV8Errors.Add(AV21Error, 0);
				}
			}
			else
			{
				// The first message's id is trimmed and lowercased before comparison, so
				// "PrimaryKeyNotFound" also matches; any other failure has its BC messages
				// converted into error entries instead.
				if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( ((SdtMessages_Message)AV11Messages.Item(1)).gxTpr_Id)), "primarykeynotfound") == 0 )
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 7;
					AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
					AV8Errors.Add(AV21Error, 0);
				}
				else
				{
					new gamconcaterrorsmessagesbc(context).execute( ref  AV8Errors, AV11Messages) ;
				}
			}
			// The end trace dumps the final user and error list, so it shows exactly what callers
			// receive.
			if ( AV17CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&User:"+AV9User.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-&Errors:"+AV8Errors.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-==++-GAMGetUserData ====== END !!!") ;
			}
			// Cleanup runs here, so the queued path from executeSubmit also releases its
			// resources.
			this.cleanup();
		}

		/// <summary>
		/// Connections are closed only when this instance created its own context.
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
		/// Allocates every working object that executePrivate uses, and resets the context's error
		/// code to 0 before each run.
		/// </summary>
		public override void initialize( )
		{
			AV10UserBC = new SdtUser(context);
			GXt_char1 = "";
			AV11Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
			AV13UserAttBC = new SdtUser_Attribute(context);
			AV19Attribute = new SdtUserAttributeSDT(context);
			AV14UserAttMVBC = new SdtUser_Attribute_MultiValue(context);
			AV20AttributeMV = new SdtUserAttributeSDT_MultiValue(context);
			AV18SecurityPolicy = new SdtSecurityPolicySDT(context);
			AV15Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			AV21Error = new SdtErrorSDT(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Loop positions for the attribute and multi-value walks.
		/// </summary>
		private int AV25GXV1 ;
		private int AV26GXV2 ;
		private String AV16UserGUID ;
		private String GXt_char1 ;
		private bool AV12StatusBC ;
		/// <summary>
		/// Holds the out error list only while executeUdp forwards it to execute.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV8Errors ;
		private GXBaseCollection<SdtErrorSDT> AV15Errors2 ;
		private GXBaseCollection<SdtMessages_Message> AV11Messages ;
		private SdtErrorSDT AV21Error ;
		private SdtUserSDT AV9User ;
		private SdtUserAttributeSDT AV19Attribute ;
		private SdtUserAttributeSDT_MultiValue AV20AttributeMV ;
		private SdtUserSDT aP2_User ;
		private SdtCacheRepository AV17CacheRepository ;
		private SdtSecurityPolicySDT AV18SecurityPolicy ;
		private SdtUser AV10UserBC ;
		private SdtUser_Attribute AV13UserAttBC ;
		private SdtUser_Attribute_MultiValue AV14UserAttMVBC ;
	}

}
