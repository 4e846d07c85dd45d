/*
 * Looks up one stored user by namespace, authentication type and user name, checks that account
 * against the repository's activation rules, and returns the user's data and authentication type
 * along with any errors. execute copies its inputs into fields, calls initialize to reset state
 * and bind the cursor buffers, then runs executePrivate; executeSubmit does the same on a fresh
 * instance queued on the thread pool. executePrivate first builds and checks the login through
 * gamvaliduserlogin, reads the first row of the user cursor, and may then mark that user deleted
 * or active through later cursors. Every method works on the same AV and A fields and on
 * pr_default, so initialize has to run before executePrivate.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;

namespace GeneXus.Security.API
{
	public class gamgetusergivenlogin : GXProcedure
	{	
		/// <summary>
		/// Standalone use: builds its own context and loads its data stores, and sets IsMain so
		/// that cleanup also closes this context's connections.
		/// </summary>
		public gamgetusergivenlogin()
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsGAM =  context.GetDataStore("GAM");
			dsDefault =  context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Embedded use: shares the caller's context, and IsMain stays false so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gamgetusergivenlogin( IGxContext context )
		{
			 this.context = context;
			IsMain = false;
			dsGAM =  context.GetDataStore("GAM");
			dsDefault =  context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Outputs are read back from fields only after executePrivate has run, so callers get the
		/// objects that executePrivate last assigned. UserAutType is passed by ref, but
		/// executePrivate only reads it, so the caller gets back the value it sent in.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtCacheConnectionCli aP1_CacheConnectionCli ,
							 bool aP2_ValidUser ,
							 ref string aP3_UserAutType ,
							 string aP4_UserName ,
							 out SdtCacheRepository_Authentication aP5_AuthenticationType ,
							 out SdtUserSDT aP6_User ,
							 out GXBaseCollection<SdtErrorSDT> aP7_Errors )
		{
			this.AV18CacheRepository = aP0_CacheRepository;
			this.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			this.AV29ValidUser = aP2_ValidUser;
			this.AV22UserAutType = aP3_UserAutType;
			this.AV12UserName = aP4_UserName;
			// These three objects are only starting values: executePrivate replaces the user, and
			// gamvaliduserlogin's out parameters replace the authentication type and the error
			// collection.
			this.AV16AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV25User = new SdtUserSDT(context) ;
			this.AV23Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			// initialize must come first because it creates pr_default and the one-slot buffers
			// that executePrivate reads.
			initialize();
			executePrivate();
			aP3_UserAutType=this.AV22UserAutType;
			aP5_AuthenticationType=this.AV16AuthenticationType;
			aP6_User=this.AV25User;
			aP7_Errors=this.AV23Errors;
		}

		/// <summary>
		/// Same as execute, but the errors are returned as the result. The out error argument lands
		/// in the private aP7_Errors field, which holds the same collection as AV23Errors once
		/// execute returns.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 SdtCacheConnectionCli aP1_CacheConnectionCli ,
														 bool aP2_ValidUser ,
														 ref string aP3_UserAutType ,
														 string aP4_UserName ,
														 out SdtCacheRepository_Authentication aP5_AuthenticationType ,
														 out SdtUserSDT aP6_User )
		{
			execute(aP0_CacheRepository, aP1_CacheConnectionCli, aP2_ValidUser, ref aP3_UserAutType, aP4_UserName, out aP5_AuthenticationType, out aP6_User, out aP7_Errors);
			return AV23Errors ;
		}

		/// <summary>
		/// Runs the lookup in the background on a new instance that has its own context, set up
		/// from the caller's context through SetSubmitInitialConfig. The values copied out at the
		/// end come from this instance's fields, not from the queued instance, so they do not carry
		/// the background run's results.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtCacheConnectionCli aP1_CacheConnectionCli ,
								   bool aP2_ValidUser ,
								   ref string aP3_UserAutType ,
								   string aP4_UserName ,
								   out SdtCacheRepository_Authentication aP5_AuthenticationType ,
								   out SdtUserSDT aP6_User ,
								   out GXBaseCollection<SdtErrorSDT> aP7_Errors )
		{
			gamgetusergivenlogin objgamgetusergivenlogin;
			objgamgetusergivenlogin = new gamgetusergivenlogin();
			objgamgetusergivenlogin.AV18CacheRepository = aP0_CacheRepository;
			objgamgetusergivenlogin.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			objgamgetusergivenlogin.AV29ValidUser = aP2_ValidUser;
			objgamgetusergivenlogin.AV22UserAutType = aP3_UserAutType;
			objgamgetusergivenlogin.AV12UserName = aP4_UserName;
			objgamgetusergivenlogin.AV16AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			objgamgetusergivenlogin.AV25User = new SdtUserSDT(context) ;
			objgamgetusergivenlogin.AV23Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamgetusergivenlogin.context.SetSubmitInitialConfig(context);
			objgamgetusergivenlogin.initialize();
			// The new instance is passed as the callback's state, and executePrivateCatch casts it
			// back before running it.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamgetusergivenlogin);
			aP3_UserAutType=this.AV22UserAutType;
			aP5_AuthenticationType=this.AV16AuthenticationType;
			aP6_User=this.AV25User;
			aP7_Errors=this.AV23Errors;
		}

		/// <summary>
		/// Thread-pool entry point: runs the queued instance and writes any exception to the event
		/// log before rethrowing it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetusergivenlogin)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw;
			}
		}

		/// <summary>
		/// Returns early with the validator's errors, or reads at most one user row and applies the
		/// activation rules to it. It ends by adding error 8 when no usable user came out.
		/// </summary>
		void executePrivate( )
		{
			AV25User = new SdtUserSDT(context) ;
			// A blank or all-space type falls back to the repository's default type name, and both
			// forms are lowercased.
			if ( StringUtil.RTrim( AV22UserAutType) == "" )
			{
				AV8UserAutTypeName = StringUtil.Lower( AV18CacheRepository.gxTpr_Defaultauthenticationtypename);
			}
			else
			{
				AV8UserAutTypeName = StringUtil.Lower( AV22UserAutType);
			}
			// Example: namespace " App ", type "Local" and user name "bob" give "App\local\bob".
			// The namespace is trimmed but keeps its case, and the user name is used exactly as
			// given.
			AV14UserLogin = StringUtil.Trim( AV18CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV8UserAutTypeName) + "\\" + AV12UserName;
			// The validator takes the login by ref and overwrites the user name, the
			// authentication type and the whole error collection, so the query below uses the
			// validator's values.
			new gamvaliduserlogin(context ).execute(  AV18CacheRepository,  ref  AV14UserLogin, out  AV12UserName, out  AV16AuthenticationType, out  AV23Errors) ;
			// Any validation error ends the run here, and the errors stay as the validator left
			// them.
			if ( AV23Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// These flags pick the delete or activate branch after the loop, so they start false
			// on every run.
			AV26UserId = 0;
			AV24IsEnabled = false;
			AV27isDeleteUserNow = false;
			AV28isActivateUserNow = false;
			/* Using cursor P00182 */
			AV33UserLogin_1_Cacherepository = AV18CacheRepository;
			AV34UserLogin_2_Auttypename = AV16AuthenticationType.gxTpr_Name;
			AV35UserLogin_3_Username = AV12UserName;
			// The result is one of the dynamic parameters for cursor 0 below.
			AV36Udparg4 = new gamisemailregexp(context).executeUdp( AV35UserLogin_3_Username);
			AV36Udparg4 = new gamisemailregexp(context).executeUdp( AV35UserLogin_3_Username);
			// The cursor helper gets the repository's namespace and user identification setting,
			// the result above, and the current row fields. The integer array holds one entry for
			// each of the eleven values.
			pr_default.dynParam(0, new Object[]{ new Object[]{
			                                     AV33UserLogin_1_Cacherepository.gxTpr_Namespace ,
			                                     AV33UserLogin_1_Cacherepository.gxTpr_Useridentification ,
			                                     AV36Udparg4 ,
			                                     A437UserNameSpace ,
			                                     A40UserName ,
			                                     AV35UserLogin_3_Username ,
			                                     A41UserEMail ,
			                                     A358UserAutTypeName ,
			                                     AV34UserLogin_2_Auttypename ,
			                                     A1040UserIsDevice ,
			                                     A39UserIsDlt } ,
			                                     new int[]{
			                                     7, 7, 10, 7, 7, 7, 7, 7, 7, 10, 10
			                                     }
			});
			// Parameters are the authentication type name from the validator, the namespace, and
			// the user name four times.
			pr_default.execute(0, new Object[] {AV34UserLogin_2_Auttypename, AV33UserLogin_1_Cacherepository.gxTpr_Namespace, AV35UserLogin_3_Username, AV35UserLogin_3_Username, AV35UserLogin_3_Username, AV35UserLogin_3_Username});
			// Status 101 ends the read. The body always breaks at its end, so only the first
			// matching row is used.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Copies slot 0 of each buffer, which the cursor fills with the current row, into
				// the A fields. Each n field records whether the matching column was null.
				A39UserIsDlt = P00182_A39UserIsDlt[0];
				A1040UserIsDevice = P00182_A1040UserIsDevice[0];
				A41UserEMail = P00182_A41UserEMail[0];
				A53UserIsAct = P00182_A53UserIsAct[0];
				A940UserCreDate = P00182_A940UserCreDate[0];
				n940UserCreDate = P00182_n940UserCreDate[0];
				A286UserGUID = P00182_A286UserGUID[0];
				A42UserExtId = P00182_A42UserExtId[0];
				n42UserExtId = P00182_n42UserExtId[0];
				A43UserFirstName = P00182_A43UserFirstName[0];
				n43UserFirstName = P00182_n43UserFirstName[0];
				A44UserLastName = P00182_A44UserLastName[0];
				n44UserLastName = P00182_n44UserLastName[0];
				A46UserBirthday = P00182_A46UserBirthday[0];
				n46UserBirthday = P00182_n46UserBirthday[0];
				A45UserGender = P00182_A45UserGender[0];
				A1036UserURLImage = P00182_A1036UserURLImage[0];
				n1036UserURLImage = P00182_n1036UserURLImage[0];
				A1037UserURLProf = P00182_A1037UserURLProf[0];
				n1037UserURLProf = P00182_n1037UserURLProf[0];
				A513UserPhone = P00182_A513UserPhone[0];
				n513UserPhone = P00182_n513UserPhone[0];
				A514UserAddress = P00182_A514UserAddress[0];
				n514UserAddress = P00182_n514UserAddress[0];
				A515UserAddress2 = P00182_A515UserAddress2[0];
				n515UserAddress2 = P00182_n515UserAddress2[0];
				A516UserCity = P00182_A516UserCity[0];
				n516UserCity = P00182_n516UserCity[0];
				A517UserState = P00182_A517UserState[0];
				n517UserState = P00182_n517UserState[0];
				A509UserPostCode = P00182_A509UserPostCode[0];
				n509UserPostCode = P00182_n509UserPostCode[0];
				A518UserLng = P00182_A518UserLng[0];
				n518UserLng = P00182_n518UserLng[0];
				A512UserTimeZone = P00182_A512UserTimeZone[0];
				n512UserTimeZone = P00182_n512UserTimeZone[0];
				A59UserIsBlk = P00182_A59UserIsBlk[0];
				A57UserNotChgPwd = P00182_A57UserNotChgPwd[0];
				A56UserChgPwdNexLog = P00182_A56UserChgPwdNexLog[0];
				A58UserPwdNevExp = P00182_A58UserPwdNevExp[0];
				A52UserDateLastChgPwd = P00182_A52UserDateLastChgPwd[0];
				n52UserDateLastChgPwd = P00182_n52UserDateLastChgPwd[0];
				A739UserDateLastAuth = P00182_A739UserDateLastAuth[0];
				n739UserDateLastAuth = P00182_n739UserDateLastAuth[0];
				A40UserName = P00182_A40UserName[0];
				A358UserAutTypeName = P00182_A358UserAutTypeName[0];
				A437UserNameSpace = P00182_A437UserNameSpace[0];
				// Rebuilds the stored login with namespace and type trimmed and lowercased and the
				// name trimmed: "App", "Local", "bob " gives "app\local\bob".
				A724UserLogin = StringUtil.Trim( StringUtil.Lower( A437UserNameSpace)) + "\\" + StringUtil.Trim( StringUtil.Lower( A358UserAutTypeName)) + "\\" + StringUtil.Trim( A40UserName);
				AV24IsEnabled = false;
				// A false ValidUser argument skips the activation checks and treats any matching
				// row as enabled.
				if ( A53UserIsAct || ! AV29ValidUser )
				{
					AV24IsEnabled = true;
				}
				else
				{
					// Method "U": an inactive user can be handled only once the timeout has
					// passed. A timeout of zero or less gives error 9 and ends the loop.
					if ( StringUtil.StrCmp(AV18CacheRepository.gxTpr_Useractivationmethod, "U") == 0 )
					{
						if ( AV18CacheRepository.gxTpr_Userautomaticactivationtimeout > 0 )
						{
							AV19Now = DateTimeUtil.Now( context);
							AV20UserCreationDate = A940UserCreDate;
							// Adds 3600 × timeout to the creation date. With timeout 2 the
							// deadline is 7200 units after creation.
							AV20UserCreationDate = DateTimeUtil.TAdd( AV20UserCreationDate, 3600*(AV18CacheRepository.gxTpr_Userautomaticactivationtimeout));
							// While now is at or before the deadline the account stays pending:
							// error 9, and the break skips filling the user, so the final check
							// also adds error 8.
							if ( AV19Now <= AV20UserCreationDate )
							{
								AV10Error = new SdtErrorSDT(context);
								AV10Error.gxTpr_Code = 9;
								AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
								AV23Errors.Add(AV10Error, 0);
								if (true) break;
							}
							// Past the deadline the user is flagged for deletion after the loop;
							// the GUID is kept for that update, and error 8 is recorded.
							AV27isDeleteUserNow = true;
							AV21UserGUID = A286UserGUID;
							AV10Error = new SdtErrorSDT(context);
							AV10Error.gxTpr_Code = 8;
							AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
							AV23Errors.Add(AV10Error, 0);
							AV24IsEnabled = false;
						}
						else
						{
							AV10Error = new SdtErrorSDT(context);
							AV10Error.gxTpr_Code = 9;
							AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
							AV23Errors.Add(AV10Error, 0);
							if (true) break;
						}
					}
					else if ( StringUtil.StrCmp(AV18CacheRepository.gxTpr_Useractivationmethod, "A") == 0 )
					{
						// Method "A": the user is activated after the loop, and the check below
						// fills the output user even though IsEnabled is false.
						AV28isActivateUserNow = true;
						AV21UserGUID = A286UserGUID;
					}
					else if ( StringUtil.StrCmp(AV18CacheRepository.gxTpr_Useractivationmethod, "D") == 0 )
					{
						// Method "D": error 9 is added without a break. The row is not enabled, so
						// no user is filled. Any other method value adds nothing and also leaves
						// the user empty.
						AV10Error = new SdtErrorSDT(context);
						AV10Error.gxTpr_Code = 9;
						AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
						AV23Errors.Add(AV10Error, 0);
					}
				}
				// Only an enabled row, or the "A" method, fills the output user. The copy starts
				// by clearing the collected errors.
				if ( AV24IsEnabled || ( StringUtil.StrCmp(AV18CacheRepository.gxTpr_Useractivationmethod, "A") == 0 ) )
				{
					AV23Errors.Clear();
					AV25User.gxTpr_Login = A724UserLogin;
					AV25User.gxTpr_Guid = A286UserGUID;
					AV25User.gxTpr_Namespace = A437UserNameSpace;
					AV25User.gxTpr_Authenticationtypename = A358UserAutTypeName;
					AV25User.gxTpr_Name = A40UserName;
					AV25User.gxTpr_Email = A41UserEMail;
					AV25User.gxTpr_Externalid = A42UserExtId;
					AV25User.gxTpr_Firstname = A43UserFirstName;
					AV25User.gxTpr_Lastname = A44UserLastName;
					AV25User.gxTpr_Birthday = A46UserBirthday;
					AV25User.gxTpr_Gender = A45UserGender;
					AV25User.gxTpr_Urlimage = A1036UserURLImage;
					AV25User.gxTpr_Urlprofile = A1037UserURLProf;
					AV25User.gxTpr_Phone = A513UserPhone;
					AV25User.gxTpr_Address = A514UserAddress;
					AV25User.gxTpr_Address2 = A515UserAddress2;
					AV25User.gxTpr_City = A516UserCity;
					AV25User.gxTpr_State = A517UserState;
					AV25User.gxTpr_Postcode = A509UserPostCode;
					AV25User.gxTpr_Language = A518UserLng;
					AV25User.gxTpr_Timezone = A512UserTimeZone;
					AV25User.gxTpr_Isactive = A53UserIsAct;
					AV25User.gxTpr_Isblocked = A59UserIsBlk;
					AV25User.gxTpr_Isdeleted = A39UserIsDlt;
					AV25User.gxTpr_Isautoregistereduser = A1040UserIsDevice;
					AV25User.gxTpr_Cannotchangepassword = A57UserNotChgPwd;
					AV25User.gxTpr_Mustchangepassword = A56UserChgPwdNexLog;
					AV25User.gxTpr_Passwordneverexpires = A58UserPwdNevExp;
					AV25User.gxTpr_Datelastchangepassword = A52UserDateLastChgPwd;
					AV25User.gxTpr_Datelastauthentication = A739UserDateLastAuth;
				}
				if (true) break;
			}
			pr_default.close(0);
			// Delete branch: cursor 1 finds the flagged user by GUID, and cursor 2 writes the
			// deleted flag with AV19Now as the update date. AV19Now was set in the "U" timeout
			// path. The output user is emptied, so no user is returned.
			if ( AV27isDeleteUserNow )
			{
				AV25User = new SdtUserSDT(context) ;
				/* Using cursor P00183 */
				pr_default.execute(1, new Object[] {AV21UserGUID});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A286UserGUID = P00183_A286UserGUID[0];
					A39UserIsDlt = P00183_A39UserIsDlt[0];
					A942UserUpdDate = P00183_A942UserUpdDate[0];
					n942UserUpdDate = P00183_n942UserUpdDate[0];
					A39UserIsDlt = true;
					A942UserUpdDate = AV19Now;
					// A false null flag makes the update date be stored as a value rather than
					// null.
					n942UserUpdDate = false;
					/* Using cursor P00184 */
					pr_default.execute(2, new Object[] {A39UserIsDlt, n942UserUpdDate, A942UserUpdDate, A286UserGUID});
					pr_default.close(2);
					// Marks the User data in the default store's smart cache as changed after the
					// write.
					dsDefault.SmartCacheProvider.SetUpdated("User") ;
					if (true) break;
				}
				pr_default.close(1);
			}
			else if ( AV28isActivateUserNow )
			{
				// Activate branch: AV38GXLvl123 goes to 1 only if cursor 4 finds the GUID. Cursor
				// 5 then stores the active flag and activation date, and the output user is marked
				// active as well.
				AV38GXLvl123 = 0;
				AV19Now = DateTimeUtil.Now( context);
				/* Using cursor P00186 */
				pr_default.execute(4, new Object[] {AV21UserGUID});
				while ( (pr_default.getStatus(4) != 101) )
				{
					A286UserGUID = P00186_A286UserGUID[0];
					A53UserIsAct = P00186_A53UserIsAct[0];
					A55UserActDate = P00186_A55UserActDate[0];
					n55UserActDate = P00186_n55UserActDate[0];
					AV38GXLvl123 = 1;
					A53UserIsAct = true;
					A55UserActDate = AV19Now;
					n55UserActDate = false;
					AV25User.gxTpr_Isactive = A53UserIsAct;
					/* Using cursor P00187 */
					pr_default.execute(5, new Object[] {A53UserIsAct, n55UserActDate, A55UserActDate, A286UserGUID});
					pr_default.close(5);
					dsDefault.SmartCacheProvider.SetUpdated("User") ;
					if (true) break;
				}
				pr_default.close(4);
				// If no row was found, the user is emptied so the check below reports error 8.
				if ( AV38GXLvl123 == 0 )
				{
					AV25User = new SdtUserSDT(context) ;
				}
			}
			// Error 8 is added when no user GUID was filled, or when the result is the
			// repository's anonymous user and no other error is present. For example, an enabled
			// anonymous user has an empty error list after the clear above, so it gets error 8.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV25User.gxTpr_Guid)) || ( (StringUtil.StrCmp(AV25User.gxTpr_Guid, AV18CacheRepository.gxTpr_Anonymoususerguid)==0) && (AV23Errors.Count==0) ) )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 8;
				AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
				AV23Errors.Add(AV10Error, 0);
			}
			cleanup();
		}

		/// <summary>
		/// Runs on both exits of executePrivate. Connections are closed only when this object
		/// created its own context.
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
		/// Resets every field for this run and builds pr_default. Each inner array binds the
		/// buffers of one cursor index, from 0 to 6. Indexes 1 and 4 return the GUID, flag and date
		/// columns used by the delete and activate branches, and the empty groups belong to the
		/// cursors that only write.
		/// </summary>
		public override void initialize( )
		{
			AV8UserAutTypeName = "";
			AV14UserLogin = "";
			AV26UserId = 0;
			AV33UserLogin_1_Cacherepository = new SdtCacheRepository(context);
			AV34UserLogin_2_Auttypename = "";
			AV35UserLogin_3_Username = "";
			scmdbuf = "";
			A437UserNameSpace = "";
			A40UserName = "";
			A41UserEMail = "";
			A358UserAutTypeName = "";
			P00182_A39UserIsDlt = new bool[] {false} ;
			P00182_A1040UserIsDevice = new bool[] {false} ;
			P00182_A41UserEMail = new string[] {""} ;
			P00182_A53UserIsAct = new bool[] {false} ;
			P00182_A940UserCreDate = new DateTime[] {DateTime.MinValue} ;
			P00182_n940UserCreDate = new bool[] {false} ;
			P00182_A286UserGUID = new string[] {""} ;
			P00182_A42UserExtId = new string[] {""} ;
			P00182_n42UserExtId = new bool[] {false} ;
			P00182_A43UserFirstName = new string[] {""} ;
			P00182_n43UserFirstName = new bool[] {false} ;
			P00182_A44UserLastName = new string[] {""} ;
			P00182_n44UserLastName = new bool[] {false} ;
			P00182_A46UserBirthday = new DateTime[] {DateTime.MinValue} ;
			P00182_n46UserBirthday = new bool[] {false} ;
			P00182_A45UserGender = new string[] {""} ;
			P00182_A1036UserURLImage = new string[] {""} ;
			P00182_n1036UserURLImage = new bool[] {false} ;
			P00182_A1037UserURLProf = new string[] {""} ;
			P00182_n1037UserURLProf = new bool[] {false} ;
			P00182_A513UserPhone = new string[] {""} ;
			P00182_n513UserPhone = new bool[] {false} ;
			P00182_A514UserAddress = new string[] {""} ;
			P00182_n514UserAddress = new bool[] {false} ;
			P00182_A515UserAddress2 = new string[] {""} ;
			P00182_n515UserAddress2 = new bool[] {false} ;
			P00182_A516UserCity = new string[] {""} ;
			P00182_n516UserCity = new bool[] {false} ;
			P00182_A517UserState = new string[] {""} ;
			P00182_n517UserState = new bool[] {false} ;
			P00182_A509UserPostCode = new string[] {""} ;
			P00182_n509UserPostCode = new bool[] {false} ;
			P00182_A518UserLng = new string[] {""} ;
			P00182_n518UserLng = new bool[] {false} ;
			P00182_A512UserTimeZone = new string[] {""} ;
			P00182_n512UserTimeZone = new bool[] {false} ;
			P00182_A59UserIsBlk = new bool[] {false} ;
			P00182_A57UserNotChgPwd = new bool[] {false} ;
			P00182_A56UserChgPwdNexLog = new bool[] {false} ;
			P00182_A58UserPwdNevExp = new bool[] {false} ;
			P00182_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			P00182_n52UserDateLastChgPwd = new bool[] {false} ;
			P00182_A739UserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			P00182_n739UserDateLastAuth = new bool[] {false} ;
			P00182_A40UserName = new string[] {""} ;
			P00182_A358UserAutTypeName = new string[] {""} ;
			P00182_A437UserNameSpace = new string[] {""} ;
			A940UserCreDate = DateTime.MinValue;
			A286UserGUID = "";
			A42UserExtId = "";
			A43UserFirstName = "";
			A44UserLastName = "";
			A46UserBirthday = DateTime.MinValue;
			A45UserGender = "";
			A1036UserURLImage = "";
			A1037UserURLProf = "";
			A513UserPhone = "";
			A514UserAddress = "";
			A515UserAddress2 = "";
			A516UserCity = "";
			A517UserState = "";
			A509UserPostCode = "";
			A518UserLng = "";
			A512UserTimeZone = "";
			A52UserDateLastChgPwd = DateTime.MinValue;
			A739UserDateLastAuth = DateTime.MinValue;
			A724UserLogin = "";
			AV19Now = (DateTime)(DateTime.MinValue);
			AV20UserCreationDate = (DateTime)(DateTime.MinValue);
			AV10Error = new SdtErrorSDT(context);
			AV21UserGUID = "";
			P00183_A286UserGUID = new string[] {""} ;
			P00183_A39UserIsDlt = new bool[] {false} ;
			P00183_A942UserUpdDate = new DateTime[] {DateTime.MinValue} ;
			P00183_n942UserUpdDate = new bool[] {false} ;
			A942UserUpdDate = (DateTime)(DateTime.MinValue);
			P00186_A286UserGUID = new string[] {""} ;
			P00186_A53UserIsAct = new bool[] {false} ;
			P00186_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
			P00186_n55UserActDate = new bool[] {false} ;
			A55UserActDate = (DateTime)(DateTime.MinValue);
			pr_default = new DataStoreProvider(context, new gamgetusergivenlogin__default(),
				new Object[][] {
					new Object[] {
					P00182_A39UserIsDlt, P00182_A1040UserIsDevice, P00182_A41UserEMail, P00182_A53UserIsAct, P00182_A940UserCreDate, P00182_n940UserCreDate, P00182_A286UserGUID, P00182_A42UserExtId, P00182_n42UserExtId, P00182_A43UserFirstName,
					P00182_n43UserFirstName, P00182_A44UserLastName, P00182_n44UserLastName, P00182_A46UserBirthday, P00182_n46UserBirthday, P00182_A45UserGender, P00182_A1036UserURLImage, P00182_n1036UserURLImage, P00182_A1037UserURLProf, P00182_n1037UserURLProf,
					P00182_A513UserPhone, P00182_n513UserPhone, P00182_A514UserAddress, P00182_n514UserAddress, P00182_A515UserAddress2, P00182_n515UserAddress2, P00182_A516UserCity, P00182_n516UserCity, P00182_A517UserState, P00182_n517UserState,
					P00182_A509UserPostCode, P00182_n509UserPostCode, P00182_A518UserLng, P00182_n518UserLng, P00182_A512UserTimeZone, P00182_n512UserTimeZone, P00182_A59UserIsBlk, P00182_A57UserNotChgPwd, P00182_A56UserChgPwdNexLog, P00182_A58UserPwdNevExp,
					P00182_A52UserDateLastChgPwd, P00182_n52UserDateLastChgPwd, P00182_A739UserDateLastAuth, P00182_n739UserDateLastAuth, P00182_A40UserName, P00182_A358UserAutTypeName, P00182_A437UserNameSpace
					}
					, new Object[] {
					P00183_A286UserGUID, P00183_A39UserIsDlt, P00183_A942UserUpdDate, P00183_n942UserUpdDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00186_A286UserGUID, P00186_A53UserIsAct, P00186_A55UserActDate, P00186_n55UserActDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Set to 1 once the activation cursor has found the user, otherwise 0.
		/// </summary>
		private short AV38GXLvl123 ;
		private long AV26UserId ;
		private string AV22UserAutType ;
		private string AV8UserAutTypeName ;
		private string AV34UserLogin_2_Auttypename ;
		private string AV33UserLogin_1_Cacherepository_gxTpr_Namespace ;
		private string AV33UserLogin_1_Cacherepository_gxTpr_Useridentification ;
		private string scmdbuf ;
		private string A437UserNameSpace ;
		private string A358UserAutTypeName ;
		private string A286UserGUID ;
		private string A43UserFirstName ;
		private string A44UserLastName ;
		private string A45UserGender ;
		private string A513UserPhone ;
		private string A514UserAddress ;
		private string A515UserAddress2 ;
		private string A516UserCity ;
		private string A517UserState ;
		private string A509UserPostCode ;
		private string A518UserLng ;
		private string A512UserTimeZone ;
		private string AV21UserGUID ;
		private DateTime A940UserCreDate ;
		private DateTime A52UserDateLastChgPwd ;
		private DateTime A739UserDateLastAuth ;
		private DateTime AV19Now ;
		private DateTime AV20UserCreationDate ;
		private DateTime A942UserUpdDate ;
		private DateTime A55UserActDate ;
		private DateTime A46UserBirthday ;
		private bool AV29ValidUser ;
		private bool AV24IsEnabled ;
		private bool AV27isDeleteUserNow ;
		private bool AV28isActivateUserNow ;
		private bool AV36Udparg4 ;
		private bool A1040UserIsDevice ;
		private bool A39UserIsDlt ;
		private bool A53UserIsAct ;
		/// <summary>
		/// The n fields are null indicators paired with the A field of the same name. The update
		/// cursors get them together with the values they write.
		/// </summary>
		private bool n940UserCreDate ;
		private bool n42UserExtId ;
		private bool n43UserFirstName ;
		private bool n44UserLastName ;
		private bool n46UserBirthday ;
		private bool n1036UserURLImage ;
		private bool n1037UserURLProf ;
		private bool n513UserPhone ;
		private bool n514UserAddress ;
		private bool n515UserAddress2 ;
		private bool n516UserCity ;
		private bool n517UserState ;
		private bool n509UserPostCode ;
		private bool n518UserLng ;
		private bool n512UserTimeZone ;
		private bool A59UserIsBlk ;
		private bool A57UserNotChgPwd ;
		private bool A56UserChgPwdNexLog ;
		private bool A58UserPwdNevExp ;
		private bool n52UserDateLastChgPwd ;
		private bool n739UserDateLastAuth ;
		private bool n942UserUpdDate ;
		private bool n55UserActDate ;
		private string AV12UserName ;
		private string AV14UserLogin ;
		private string AV35UserLogin_3_Username ;
		private string A40UserName ;
		private string A41UserEMail ;
		private string A42UserExtId ;
		private string A1036UserURLImage ;
		private string A1037UserURLProf ;
		private string A724UserLogin ;
		/// <summary>
		/// Receives executeUdp's out error argument, since that overload has no caller variable for
		/// it.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> aP7_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV23Errors ;
		private string aP3_UserAutType ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Created in initialize; it runs every cursor by index and fills the P00 buffers.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers filled by cursor 0 for each row read. Slot 0 always holds the
		/// current row.
		/// </summary>
		private bool[] P00182_A39UserIsDlt ;
		private bool[] P00182_A1040UserIsDevice ;
		private string[] P00182_A41UserEMail ;
		private bool[] P00182_A53UserIsAct ;
		private DateTime[] P00182_A940UserCreDate ;
		private bool[] P00182_n940UserCreDate ;
		private string[] P00182_A286UserGUID ;
		private string[] P00182_A42UserExtId ;
		private bool[] P00182_n42UserExtId ;
		private string[] P00182_A43UserFirstName ;
		private bool[] P00182_n43UserFirstName ;
		private string[] P00182_A44UserLastName ;
		private bool[] P00182_n44UserLastName ;
		private DateTime[] P00182_A46UserBirthday ;
		private bool[] P00182_n46UserBirthday ;
		private string[] P00182_A45UserGender ;
		private string[] P00182_A1036UserURLImage ;
		private bool[] P00182_n1036UserURLImage ;
		private string[] P00182_A1037UserURLProf ;
		private bool[] P00182_n1037UserURLProf ;
		private string[] P00182_A513UserPhone ;
		private bool[] P00182_n513UserPhone ;
		private string[] P00182_A514UserAddress ;
		private bool[] P00182_n514UserAddress ;
		private string[] P00182_A515UserAddress2 ;
		private bool[] P00182_n515UserAddress2 ;
		private string[] P00182_A516UserCity ;
		private bool[] P00182_n516UserCity ;
		private string[] P00182_A517UserState ;
		private bool[] P00182_n517UserState ;
		private string[] P00182_A509UserPostCode ;
		private bool[] P00182_n509UserPostCode ;
		private string[] P00182_A518UserLng ;
		private bool[] P00182_n518UserLng ;
		private string[] P00182_A512UserTimeZone ;
		private bool[] P00182_n512UserTimeZone ;
		private bool[] P00182_A59UserIsBlk ;
		private bool[] P00182_A57UserNotChgPwd ;
		private bool[] P00182_A56UserChgPwdNexLog ;
		private bool[] P00182_A58UserPwdNevExp ;
		private DateTime[] P00182_A52UserDateLastChgPwd ;
		private bool[] P00182_n52UserDateLastChgPwd ;
		private DateTime[] P00182_A739UserDateLastAuth ;
		private bool[] P00182_n739UserDateLastAuth ;
		private string[] P00182_A40UserName ;
		private string[] P00182_A358UserAutTypeName ;
		private string[] P00182_A437UserNameSpace ;
		/// <summary>
		/// Buffers for cursor 1, which reads the user flagged for deletion.
		/// </summary>
		private string[] P00183_A286UserGUID ;
		private bool[] P00183_A39UserIsDlt ;
		private DateTime[] P00183_A942UserUpdDate ;
		private bool[] P00183_n942UserUpdDate ;
		/// <summary>
		/// Buffers for cursor 4, which reads the user to be activated.
		/// </summary>
		private string[] P00186_A286UserGUID ;
		private bool[] P00186_A53UserIsAct ;
		private DateTime[] P00186_A55UserActDate ;
		private bool[] P00186_n55UserActDate ;
		private SdtCacheRepository_Authentication aP5_AuthenticationType ;
		private SdtUserSDT aP6_User ;
		private SdtCacheRepository AV18CacheRepository ;
		private SdtCacheRepository AV33UserLogin_1_Cacherepository ;
		private SdtCacheRepository_Authentication AV16AuthenticationType ;
		private SdtCacheConnectionCli AV17CacheConnectionCli ;
		private SdtErrorSDT AV10Error ;
		private SdtUserSDT AV25User ;
	}

}
