/*
 * Loads one user by GUID through the user business component, checks it against the caller's
 * validity flags, and fills a user SDT with its profile, repository settings, theme and
 * attributes, or adds error entries instead. execute copies the parameters into fields, initialize
 * builds the working objects and the data store provider, executePrivate does the work, and
 * cleanup closes connections only when the instance owns its context. executePrivate reads the
 * user-repository row with cursor 0 and the user property rows with cursor 1 of
 * gamgetuserdata__default. getResults copies each fetched row into the one-element arrays handed
 * to the DataStoreProvider, and the loops read them from there.
 */
using GeneXus.Utils;
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using System.EnterpriseServices;
namespace GeneXus.Security.API
{
	/// <summary>
	/// All working state lives in instance fields, so an instance runs one call at a time.
	/// </summary>
	public class gamgetuserdata : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores; IsMain is true, so cleanup closes this
		/// context's connections when the call ends.
		/// </summary>
		public gamgetuserdata( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context; IsMain is false, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public gamgetuserdata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// The user is passed by ref and its existing object is overwritten in place by
		/// executePrivate, so the caller's instance receives the data; the errors come back through
		/// out as a collection created for this call.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 string aP1_UserGUID ,
							 SdtGAMGetUserDataValid_SDT aP2_GAMGetUserDataValid_SDT ,
							 ref SdtUserSDT aP3_User ,
							 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV17CacheRepository = aP0_CacheRepository;
			this.AV16UserGUID = aP1_UserGUID;
			this.AV23GAMGetUserDataValid_SDT = aP2_GAMGetUserDataValid_SDT;
			this.AV9User = aP3_User;
			this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			initialize();
			executePrivate();
			aP3_User=this.AV9User;
			aP4_Errors=this.AV8Errors;
		}

		/// <summary>
		/// Same flow as execute, returning the error collection; the user still comes back through
		/// the ref parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 string aP1_UserGUID ,
														 SdtGAMGetUserDataValid_SDT aP2_GAMGetUserDataValid_SDT ,
														 ref SdtUserSDT aP3_User )
		{
			// The out target is the aP4_Errors field, used only as a holder here; the returned
			// value is the same AV8Errors collection.
			execute(aP0_CacheRepository, aP1_UserGUID, aP2_GAMGetUserDataValid_SDT, ref aP3_User, out aP4_Errors);
			return AV8Errors ;
		}

		/// <summary>
		/// Runs the procedure on a fresh instance with its own context, whose settings are copied
		/// from this context, and hands it to Submit with executePrivateCatch as the callback.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   string aP1_UserGUID ,
								   SdtGAMGetUserDataValid_SDT aP2_GAMGetUserDataValid_SDT ,
								   ref SdtUserSDT aP3_User ,
								   out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			gamgetuserdata objgamgetuserdata;
			objgamgetuserdata = new gamgetuserdata();
			objgamgetuserdata.AV17CacheRepository = aP0_CacheRepository;
			objgamgetuserdata.AV16UserGUID = aP1_UserGUID;
			objgamgetuserdata.AV23GAMGetUserDataValid_SDT = aP2_GAMGetUserDataValid_SDT;
			objgamgetuserdata.AV9User = aP3_User;
			objgamgetuserdata.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamgetuserdata.context.SetSubmitInitialConfig(context);
			objgamgetuserdata.initialize();
			Submit( executePrivateCatch,objgamgetuserdata);
			aP3_User=objgamgetuserdata.AV9User;
			aP4_Errors=objgamgetuserdata.AV8Errors;
		}

		/// <summary>
		/// Logs any exception to the event log, then rethrows it with throw alone, which keeps the
		/// original stack trace.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetuserdata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Any positive tracing level writes the input parameters and a stack trace as status
			// messages.
			if ( AV17CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMGetUserData ====== START  ---");
				context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Str( (decimal)(AV17CacheRepository.gxTpr_Id), 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:" + AV16UserGUID);
				context.StatusMessage( "GAMTrace-Parm3:" + ((GxUserType)(AV23GAMGetUserDataValid_SDT)).ToJSonString( false, true));
				new GeneXus.Security.API.gamgetstacktrace(context ).execute(  );
			}
			// Resets the caller's user object by loading the JSON of a new blank SDT into it, so
			// values left from an earlier use do not survive into this result.
			AV25BlankUser = new SdtUserSDT(context);
			AV9User.FromJSonString(AV25BlankUser.ToJSonString(false, true), null);
			// Emptied so the attribute loop further down starts from an empty list.
			AV9User.gxTpr_Attributes.Clear();
			AV10UserBC.gxTpr_Userguid = AV16UserGUID;
			// GXt_char1 is a shared scratch string; here it carries the mode, later it receives
			// the country name and the status. A true status means the user record was loaded;
			// otherwise AV11Messages holds the reasons.
			GXt_char1 = "Display";
			new GeneXus.Security.API.userbc(context ).execute( ref  AV10UserBC, ref  GXt_char1, ref  AV11Messages, out  AV12StatusBC) ;
			if ( AV12StatusBC )
			{
				// Each flag in the validity SDT turns on one check, and once a check fails the
				// later ones are skipped. Example: with Isactive set and the stored user inactive,
				// isUserOK becomes false and error code 7 is returned with no user data.
				AV24isUserOK = true;
				if ( AV24isUserOK && AV23GAMGetUserDataValid_SDT.gxTpr_Isdeleted )
				{
					if ( AV10UserBC.gxTpr_Userisdlt )
					{
						AV24isUserOK = false;
					}
				}
				if ( AV24isUserOK && AV23GAMGetUserDataValid_SDT.gxTpr_Isactive )
				{
					if ( ! AV10UserBC.gxTpr_Userisact )
					{
						AV24isUserOK = false;
					}
				}
				if ( AV24isUserOK && AV23GAMGetUserDataValid_SDT.gxTpr_Isblocked )
				{
					if ( AV10UserBC.gxTpr_Userisblk )
					{
						AV24isUserOK = false;
					}
				}
				if ( AV24isUserOK && AV23GAMGetUserDataValid_SDT.gxTpr_Issamenamespace )
				{
					// The repository's anonymous user passes the namespace check whatever its
					// namespace; both GUIDs are trimmed before comparing.
					if ( StringUtil.StrCmp(StringUtil.Trim( AV16UserGUID), StringUtil.Trim( AV17CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
					{
					}
					else
					{
						if ( StringUtil.StrCmp(AV17CacheRepository.gxTpr_Namespace, StringUtil.Trim( AV10UserBC.gxTpr_Usernamespace)) != 0 )
						{
							AV24isUserOK = false;
						}
					}
				}
				if ( AV24isUserOK )
				{
					// Set to 1 only when cursor 0 returns a row; the loop breaks after the first
					// row, so at most one row is read.
					AV27GXLvl47 = 0;
					/* Using cursor P00HT2 */
					pr_default.execute(0, new Object[] {AV10UserBC.gxTpr_Userguid, AV17CacheRepository.gxTpr_Id});
					// Status 101 marks the end of data for a cursor.
					while ( (pr_default.getStatus(0) != 101) )
					{
						A286UserGUID = P00HT2_A286UserGUID[0];
						A1RepId = P00HT2_A1RepId[0];
						A60UserRepSecPolId = P00HT2_A60UserRepSecPolId[0];
						n60UserRepSecPolId = P00HT2_n60UserRepSecPolId[0];
						A503UserRepMainRoleId = P00HT2_A503UserRepMainRoleId[0];
						n503UserRepMainRoleId = P00HT2_n503UserRepMainRoleId[0];
						AV27GXLvl47 = 1;
						// Nothing else in this method writes these two fields, so when no row
						// exists they keep the blank user's values.
						AV9User.gxTpr_Securitypolicyid = A60UserRepSecPolId;
						AV9User.gxTpr_Defaultroleid = A503UserRepMainRoleId;
						AV26IsEnabledInRepository = true;
						/* Exiting from a For First loop. */
						if (true) break;
					}
					pr_default.close(0);
					if ( AV27GXLvl47 == 0 )
					{
						// No user-repository row for this repository means the user exists but is
						// not enabled in it.
						AV26IsEnabledInRepository = false;
					}
					// Copies the business component fields into the SDT, trimming string fields;
					// Login and the non-string fields are copied as they are.
					AV9User.gxTpr_Guid = StringUtil.Trim( AV10UserBC.gxTpr_Userguid);
					AV9User.gxTpr_Namespace = StringUtil.Trim( AV10UserBC.gxTpr_Usernamespace);
					AV9User.gxTpr_Authenticationtypename = StringUtil.Trim( AV10UserBC.gxTpr_Userauttypename);
					AV9User.gxTpr_Name = StringUtil.Trim( AV10UserBC.gxTpr_Username);
					AV9User.gxTpr_Email = StringUtil.Trim( AV10UserBC.gxTpr_Useremail);
					AV9User.gxTpr_Login = AV10UserBC.gxTpr_Userlogin;
					AV9User.gxTpr_Externalid = StringUtil.Trim( AV10UserBC.gxTpr_Userextid);
					AV9User.gxTpr_Firstname = StringUtil.Trim( AV10UserBC.gxTpr_Userfirstname);
					AV9User.gxTpr_Lastname = StringUtil.Trim( AV10UserBC.gxTpr_Userlastname);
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
					GXt_char1 = "";
					// The country name is not stored on the user; it is looked up from the country
					// id set on the previous line.
					new GeneXus.Security.API.gamgetcountryname(context ).execute(  AV9User.gxTpr_Country.gxTpr_Id, out  GXt_char1) ;
					AV9User.gxTpr_Country.gxTpr_Name = GXt_char1;
					AV9User.gxTpr_Postcode = StringUtil.Trim( AV10UserBC.gxTpr_Userpostcode);
					AV9User.gxTpr_Language = StringUtil.Trim( AV10UserBC.gxTpr_Userlngid);
					AV9User.gxTpr_Timezone = StringUtil.Trim( AV10UserBC.gxTpr_Usertimezone);
					AV9User.gxTpr_Dontreceiveinformation = AV10UserBC.gxTpr_Usernotrcvinf;
					AV9User.gxTpr_Isblocked = AV10UserBC.gxTpr_Userisblk;
					AV9User.gxTpr_Lastblockeddate = AV10UserBC.gxTpr_Userblklastdate;
					AV9User.gxTpr_Isactive = AV10UserBC.gxTpr_Userisact;
					AV9User.gxTpr_Activationdate = AV10UserBC.gxTpr_Useractdate;
					AV9User.gxTpr_Cannotchangepassword = AV10UserBC.gxTpr_Usernotchgpwd;
					AV9User.gxTpr_Mustchangepassword = AV10UserBC.gxTpr_Userchgpwdnexlog;
					AV9User.gxTpr_Passwordneverexpires = AV10UserBC.gxTpr_Userpwdnevexp;
					AV9User.gxTpr_Recpwdkeydailynumber = AV10UserBC.gxTpr_Userrecpwdkeydailynumber;
					AV9User.gxTpr_Recpwdkeymonthnumber = AV10UserBC.gxTpr_Userrecpwdkeymonthnumber;
					AV9User.gxTpr_Recpwdkeylastdate = AV10UserBC.gxTpr_Userrecpwdkeylastdate;
					AV9User.gxTpr_Datelastchangepassword = AV10UserBC.gxTpr_Userdatelastchgpwd;
					AV9User.gxTpr_Datelastauthentication = AV10UserBC.gxTpr_Userdatelastauth;
					AV9User.gxTpr_Isdeleted = AV10UserBC.gxTpr_Userisdlt;
					// Set before gamgetuserstatus is called, which receives the user after every
					// field above has been filled.
					AV9User.gxTpr_Isenabledinrepository = AV26IsEnabledInRepository;
					GXt_char1 = "";
					new GeneXus.Security.API.gamgetuserstatus(context ).execute(  AV9User, out  GXt_char1) ;
					AV9User.gxTpr_Status = GXt_char1;
					AV9User.gxTpr_Enabletwofactorauthentication = AV10UserBC.gxTpr_Userenabletwofactorauth;
					AV9User.gxTpr_Otpnumberlocked = AV10UserBC.gxTpr_Userotpnumberlocked;
					AV9User.gxTpr_Otplastlockeddate = AV10UserBC.gxTpr_Userotplastlockeddate;
					AV9User.gxTpr_Otpdailynumbercodes = AV10UserBC.gxTpr_Userotpdailynumbercodes;
					AV9User.gxTpr_Otplastdaterequestcode = AV10UserBC.gxTpr_Userotplastdaterequestcode;
					AV9User.gxTpr_Otpfailedattempts = AV10UserBC.gxTpr_Userotpfailedattempts;
					AV9User.gxTpr_Totpenable = AV10UserBC.gxTpr_Usertotpenable;
					AV9User.gxTpr_Isautoregistereduser = AV10UserBC.gxTpr_Userisdevice;
					AV9User.gxTpr_Datecreated = AV10UserBC.gxTpr_Usercredate;
					AV9User.gxTpr_Usercreated = StringUtil.Trim( AV10UserBC.gxTpr_Usercreuser);
					AV9User.gxTpr_Dateupdated = AV10UserBC.gxTpr_Userupddate;
					AV9User.gxTpr_Userupdated = StringUtil.Trim( AV10UserBC.gxTpr_Userupduser);
					/* Using cursor P00HT3 */
					pr_default.execute(1, new Object[] {AV10UserBC.gxTpr_Userguid});
					while ( (pr_default.getStatus(1) != 101) )
					{
						A286UserGUID = P00HT3_A286UserGUID[0];
						A1165UserPropToken = P00HT3_A1165UserPropToken[0];
						A1164UserPropID = P00HT3_A1164UserPropID[0];
						A1166UserPropValue = P00HT3_A1166UserPropValue[0];
						n1166UserPropValue = P00HT3_n1166UserPropValue[0];
						if ( ( StringUtil.StrCmp(A1164UserPropID, "UserTheme") == 0 )
							&& ( StringUtil.StrCmp(A1165UserPropToken, "*") == 0 ) )
						{
							AV9User.gxTpr_Theme = StringUtil.Trim( A1166UserPropValue);
						}
						pr_default.readNext(1);
					}
					pr_default.close(1);
					// The attribute collections are 1-based, so both loop counters start at 1 and
					// run up to Count inclusive.
					AV29GXV1 = 1;
					while ( AV29GXV1 <= AV10UserBC.gxTpr_Attribute.Count )
					{
						AV13UserAttBC = ((SdtUser_Attribute)AV10UserBC.gxTpr_Attribute.Item(AV29GXV1));
						AV19Attribute = new SdtUserAttributeSDT(context);
						AV19Attribute.gxTpr_Id = StringUtil.Trim( AV13UserAttBC.gxTpr_Userattid);
						AV19Attribute.gxTpr_Ismultivalue = AV13UserAttBC.gxTpr_Userattismv;
						AV19Attribute.gxTpr_Value = StringUtil.Trim( AV13UserAttBC.gxTpr_Userattval);
						// Multi-value entries are copied only when the attribute is marked
						// multi-value; otherwise Multivalues stays empty.
						if ( AV19Attribute.gxTpr_Ismultivalue )
						{
							AV30GXV2 = 1;
							while ( AV30GXV2 <= AV13UserAttBC.gxTpr_Multivalue.Count )
							{
								AV14UserAttMVBC = ((SdtUser_Attribute_MultiValue)AV13UserAttBC.gxTpr_Multivalue.Item(AV30GXV2));
								AV20AttributeMV = new SdtUserAttributeSDT_MultiValue(context);
								AV20AttributeMV.gxTpr_Id = StringUtil.Trim( AV14UserAttMVBC.gxTpr_Userattmvid);
								AV20AttributeMV.gxTpr_Value = StringUtil.Trim( AV14UserAttMVBC.gxTpr_Userattmvval);
								AV19Attribute.gxTpr_Multivalues.Add(AV20AttributeMV, 0);
								AV30GXV2 = (int)(AV30GXV2+1);
							}
						}
						AV9User.gxTpr_Attributes.Add(AV19Attribute, 0);
						AV29GXV1 = (int)(AV29GXV1+1);
					}
				}
				else
				{
					// Code 7 is used both here, when the user fails a validity check, and below
					// for a user that does not exist; its text comes from the error-message
					// domain.
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 7;
					AV21Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
					AV8Errors.Add(AV21Error, 0);
				}
			}
			else
			{
				// The business component's first message decides the outcome: an id equal to
				// "primarykeynotfound" after trimming and lowering becomes error code 7, and any
				// other failure has all messages appended to the errors by
				// gamconcaterrorsmessagesbc.
				if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( ((SdtMessages_Message)AV11Messages.Item(1)).gxTpr_Id)), "primarykeynotfound") == 0 )
				{
					AV21Error = new SdtErrorSDT(context);
					AV21Error.gxTpr_Code = 7;
					AV21Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
					AV8Errors.Add(AV21Error, 0);
				}
				else
				{
					new GeneXus.Security.API.gamconcaterrorsmessagesbc(context ).execute( ref  AV8Errors, AV11Messages) ;
				}
			}
			// Traces the resulting user and errors as JSON when tracing is on.
			if ( AV17CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&User:" + ((GxUserType)(AV9User)).ToJSonString( false, true));
				context.StatusMessage( "GAMTrace-&Errors:" + AV8Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMGetUserData ====== END !!!");
			}
			// Called at the end of every execution, so the instance releases its resources before
			// control returns to execute or Submit.
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that created its own context closes its connections.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Creates every working object before a run; the one-element P00HT arrays are the row
		/// buffers, passed to the provider in cursor order so their positions match the buf indexes
		/// in getResults.
		/// </summary>
		public override void initialize( )
		{
			AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV25BlankUser = new SdtUserSDT(context);
			AV10UserBC = new SdtUser(context);
			AV11Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
			scmdbuf = "";
			P00HT2_A286UserGUID = new string[] {""} ;
			P00HT2_A1RepId = new int[1] ;
			P00HT2_A60UserRepSecPolId = new int[1] ;
			P00HT2_n60UserRepSecPolId = new bool[] {false} ;
			P00HT2_A503UserRepMainRoleId = new long[1] ;
			P00HT2_n503UserRepMainRoleId = new bool[] {false} ;
			A286UserGUID = "";
			GXt_char1 = "";
			P00HT3_A286UserGUID = new string[] {""} ;
			P00HT3_A1165UserPropToken = new string[] {""} ;
			P00HT3_A1164UserPropID = new string[] {""} ;
			P00HT3_A1166UserPropValue = new string[] {""} ;
			P00HT3_n1166UserPropValue = new bool[] {false} ;
			A1165UserPropToken = "";
			A1164UserPropID = "";
			A1166UserPropValue = "";
			AV13UserAttBC = new SdtUser_Attribute(context);
			AV19Attribute = new SdtUserAttributeSDT(context);
			AV14UserAttMVBC = new SdtUser_Attribute_MultiValue(context);
			AV20AttributeMV = new SdtUserAttributeSDT_MultiValue(context);
			AV21Error = new SdtErrorSDT(context);
			// The outer array's first entry holds cursor 0's buffers and the second cursor 1's.
			pr_default = new DataStoreProvider(context, new gamgetuserdata__default(),
				new Object[][] {
					new Object[] {
					P00HT2_A286UserGUID, P00HT2_A1RepId, P00HT2_A60UserRepSecPolId, P00HT2_n60UserRepSecPolId, P00HT2_A503UserRepMainRoleId, P00HT2_n503UserRepMainRoleId
					}
					, new Object[] {
					P00HT3_A286UserGUID, P00HT3_A1165UserPropToken, P00HT3_A1164UserPropID, P00HT3_A1166UserPropValue, P00HT3_n1166UserPropValue
					}
				}
			);
		}

		/// <summary>
		/// Set to 0 before cursor 0 runs and to 1 once it yields a row.
		/// </summary>
		private short AV27GXLvl47 ;
		private int A1RepId ;
		private int A60UserRepSecPolId ;
		private int AV29GXV1 ;
		private int AV30GXV2 ;
		private long A503UserRepMainRoleId ;
		private string AV16UserGUID ;
		private string scmdbuf ;
		private string A286UserGUID ;
		private string GXt_char1 ;
		private string A1165UserPropToken ;
		private string A1164UserPropID ;
		private bool AV12StatusBC ;
		private bool AV24isUserOK ;
		private bool n60UserRepSecPolId ;
		private bool n503UserRepMainRoleId ;
		private bool AV26IsEnabledInRepository ;
		private bool n1166UserPropValue ;
		private string A1166UserPropValue ;
		private GeneXus.Data.IGxDataStore dsGAM ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private SdtUserSDT aP3_User ;
		private IDataStoreProvider pr_default ;
		private string[] P00HT2_A286UserGUID ;
		private int[] P00HT2_A1RepId ;
		private int[] P00HT2_A60UserRepSecPolId ;
		private bool[] P00HT2_n60UserRepSecPolId ;
		private long[] P00HT2_A503UserRepMainRoleId ;
		private bool[] P00HT2_n503UserRepMainRoleId ;
		private string[] P00HT3_A286UserGUID ;
		private string[] P00HT3_A1165UserPropToken ;
		private string[] P00HT3_A1164UserPropID ;
		private string[] P00HT3_A1166UserPropValue ;
		private bool[] P00HT3_n1166UserPropValue ;
		private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV8Errors ;
		private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV11Messages ;
		private SdtErrorSDT AV21Error ;
		private SdtUserSDT AV9User ;
		private SdtUserSDT AV25BlankUser ;
		private SdtUserAttributeSDT AV19Attribute ;
		private SdtUserAttributeSDT_MultiValue AV20AttributeMV ;
		private SdtUser AV10UserBC ;
		private SdtUser_Attribute AV13UserAttBC ;
		private SdtUser_Attribute_MultiValue AV14UserAttMVBC ;
		private SdtCacheRepository AV17CacheRepository ;
		private SdtGAMGetUserDataValid_SDT AV23GAMGetUserDataValid_SDT ;
	}

	/// <summary>
	/// Supplies the SQL text, parameters and result mapping for the two cursors used by
	/// gamgetuserdata.
	/// </summary>
	public class gamgetuserdata__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// Static, so the cursor definitions are built on first use and shared by every instance
		/// afterwards.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Cursor 0 parameters: the user GUID as a varchar of up to 40 characters and the
				// repository id as a 32-bit integer, bound in that order.
				Object[] prmP00HT2;
				 prmP00HT2 = new Object[] {
				new ParDef("@AV10UserBC__Userguid",GXType.VarChar,40,0) ,
				new ParDef("@AV17CacheRepository__Id",GXType.Int32,9,0)
				};
				Object[] prmP00HT3;
				 prmP00HT3 = new Object[] {
				new ParDef("@AV10UserBC__Userguid",GXType.VarChar,40,0)
				};
				// Both queries use the SQL Server NOLOCK hint, so they read without taking shared
				// locks and can see uncommitted rows.
				def= new CursorDef[] {
					new CursorDef("P00HT2", "SELECT [UserGUID], [RepId], [UserRepSecPolId], [UserRepMainRoleId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @AV10UserBC__Userguid and [RepId] = @AV17CacheRepository__Id ORDER BY [UserGUID], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00HT2,1, GxCacheFrequency.OFF,false,true )
					,new CursorDef("P00HT3", "SELECT [UserGUID], [UserPropToken], [UserPropID], [UserPropValue] FROM gam.[UserProp] WITH (NOLOCK) WHERE [UserGUID] = @AV10UserBC__Userguid ORDER BY [UserGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00HT3,100, GxCacheFrequency.OFF,false,false )
				};
			}
		}

		/// <summary>
		/// Copies the current row into the buffers by 1-based column position; each nullable column
		/// gets a matching wasNull flag, and the numbers passed to getString are the maximum
		/// lengths read.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Cursor 0 returns GUID, repository id, security policy id and main role id,
					// with null flags for the last two.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 40);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((int[]) buf[2])[0] = rslt.getInt(3);
						((bool[]) buf[3])[0] = rslt.wasNull(3);
						((long[]) buf[4])[0] = rslt.getLong(4);
						((bool[]) buf[5])[0] = rslt.wasNull(4);
						return;
					// Cursor 1 returns GUID, token, property id and value, the value read as a
					// varchar with its own null flag.
					case 1 :
						((string[]) buf[0])[0] = rslt.getString(1, 40);
						((string[]) buf[1])[0] = rslt.getString(2, 40);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((string[]) buf[3])[0] = rslt.getVarchar(4);
						((bool[]) buf[4])[0] = rslt.wasNull(4);
						return;
			}
		}

		/// <summary>
		/// Runs the cursors against the data store registered as "GAM".
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

		/// <summary>
		/// Parameter binding is left entirely to the base class, which uses the ParDef lists given
		/// to each CursorDef.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,
											 IFieldSetter stmt ,
											 Object[] parms )
		{
			base.setParameters( cursor, stmt, parms);
		}

	}

	[InterfaceQueuing]
	public interface IlanvibexQC
	{
				void execute(string aP0_pAdminUser, string aP1_pAdminPass ) ;
	}
}
