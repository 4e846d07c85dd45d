/*
 * Validates a candidate password against a security policy and, when an old password is given and
 * the earlier checks pass, maintains the user's password history. Callers choose a synchronous run
 * (execute, executeUdp) or a background run (executeSubmit). Each copies its arguments into
 * fields, calls initialize to build buffers and the cursor provider, then calls executePrivate.
 * executePrivate checks for blank input, loads the policy, checks length and character-class
 * counts, then the minimum change interval, reuse of the old password and the stored history,
 * collecting failures into one error collection. The helper class defines the select, delete and
 * insert statements on the history table, which executePrivate drives by cursor index.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;
using System;
using System.Data;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
	public class gamvalidpasswordpolicy : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it builds its own context and data stores and sets IsMain, so
		/// cleanup closes the connections at the end.
		/// </summary>
		public gamvalidpasswordpolicy( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs inside a caller's context; IsMain is false, so cleanup leaves the shared
		/// connections open.
		/// </summary>
		public gamvalidpasswordpolicy( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. A SecPolId of 0 means the policy is looked up by user GUID
		/// instead of by id. Errors come back in aP6_Errors, which stays empty when the password
		/// passes.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 int aP1_SecPolId ,
							 string aP2_UserGUID ,
							 DateTime aP3_UserDateLastChgPwd ,
							 string aP4_UserPassword ,
							 string aP5_OldPassword ,
							 out GXBaseCollection<SdtErrorSDT> aP6_Errors )
		{
			this.AV13CacheRepository = aP0_CacheRepository;
			this.AV26SecPolId = aP1_SecPolId;
			this.AV14UserGUID = aP2_UserGUID;
			this.AV33UserDateLastChgPwd = aP3_UserDateLastChgPwd;
			this.AV21UserPassword = aP4_UserPassword;
			this.AV32OldPassword = aP5_OldPassword;
			this.AV27Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			// initialize must run before executePrivate, because it creates the policy object,
			// buffers and cursor provider that the checks use.
			initialize();
			executePrivate();
			aP6_Errors=this.AV27Errors;
		}

		/// <summary>
		/// Does the same run as execute but returns the error collection instead of setting an out
		/// parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 int aP1_SecPolId ,
														 string aP2_UserGUID ,
														 DateTime aP3_UserDateLastChgPwd ,
														 string aP4_UserPassword ,
														 string aP5_OldPassword )
		{
			this.AV13CacheRepository = aP0_CacheRepository;
			this.AV26SecPolId = aP1_SecPolId;
			this.AV14UserGUID = aP2_UserGUID;
			this.AV33UserDateLastChgPwd = aP3_UserDateLastChgPwd;
			this.AV21UserPassword = aP4_UserPassword;
			this.AV32OldPassword = aP5_OldPassword;
			this.AV27Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP6_Errors=this.AV27Errors;
			return AV27Errors ;
		}

		/// <summary>
		/// Prepares a new instance whose context is configured from this one, then queues its
		/// executePrivate on a thread pool thread with the current culture, so this method returns
		/// before validation runs.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   int aP1_SecPolId ,
								   string aP2_UserGUID ,
								   DateTime aP3_UserDateLastChgPwd ,
								   string aP4_UserPassword ,
								   string aP5_OldPassword ,
								   out GXBaseCollection<SdtErrorSDT> aP6_Errors )
		{
			gamvalidpasswordpolicy objgamvalidpasswordpolicy;
			objgamvalidpasswordpolicy = new gamvalidpasswordpolicy();
			objgamvalidpasswordpolicy.AV13CacheRepository = aP0_CacheRepository;
			objgamvalidpasswordpolicy.AV26SecPolId = aP1_SecPolId;
			objgamvalidpasswordpolicy.AV14UserGUID = aP2_UserGUID;
			objgamvalidpasswordpolicy.AV33UserDateLastChgPwd = aP3_UserDateLastChgPwd;
			objgamvalidpasswordpolicy.AV21UserPassword = aP4_UserPassword;
			objgamvalidpasswordpolicy.AV32OldPassword = aP5_OldPassword;
			objgamvalidpasswordpolicy.AV27Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgamvalidpasswordpolicy.context.SetSubmitInitialConfig(context);
			objgamvalidpasswordpolicy.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamvalidpasswordpolicy);
			aP6_Errors=this.AV27Errors;
		}

		/// <summary>
		/// Thread pool callback: it logs any exception from the background run to the event log and
		/// rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamvalidpasswordpolicy)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 16 U4 - Trunk", e);
				throw e;
			}
		}

		/// <summary>
		/// Checks run in a fixed order. The length and character checks all run and may each add an
		/// error, while the change-interval, reuse and history steps run only while the collection
		/// is still empty.
		/// </summary>
		void executePrivate( )
		{
			// Whitespace-only passwords count as blank. When the repository requires a password, a
			// blank one adds error 64 and returns before any policy is loaded; when it is not
			// required, blank input goes on to the policy checks.
			if ( ( AV13CacheRepository.gxTpr_Requiredpassword ) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV21UserPassword)) || ( StringUtil.Len( StringUtil.Trim( AV21UserPassword)) == 0 ) ) )
			{
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 64;
				AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
				AV27Errors.Add(AV12Error, 0);
				cleanup();
				return  ;
			}
			// With no policy id, the policy is resolved from the user GUID; otherwise the given id
			// is loaded through the Display action. Lookup errors are appended but do not stop the
			// checks.
			if ( 0 == AV26SecPolId )
			{
				new gamgetsecuritypolicy(context ).execute( AV13CacheRepository, AV14UserGUID, out  AV19SecurityPolicy, out  AV28Errors2) ;
				new gamconcaterrors(context ).execute(  ref  AV27Errors,  AV28Errors2) ;
			}
			else
			{
				AV19SecurityPolicy.gxTpr_Id = AV26SecPolId;
				new securitypolicyapi(context ).execute( "Display",  AV19SecurityPolicy, out  AV28Errors2) ;
				new gamconcaterrors(context ).execute(  ref  AV27Errors,  AV28Errors2) ;
			}
			// Length is measured on the untrimmed password. Example: "abc1" against a minimum of 8
			// gives 4 < 8, so error 141 is added with "8" placed in its message (Str at width 2,
			// then LTrim to drop padding).
			if ( StringUtil.Len( AV21UserPassword) < AV19SecurityPolicy.gxTpr_Minimumlengthpassword )
			{
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 141;
				AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), StringUtil.LTrim( StringUtil.Str( (decimal)(AV19SecurityPolicy.gxTpr_Minimumlengthpassword), 2, 0)), "", "", "", "", "", "", "", "");
				AV27Errors.Add(AV12Error, 0);
			}
			// Character-class checks run only for positive limits. Each one counts regex matches
			// and adds its error when the count falls short of the limit.
			if ( AV19SecurityPolicy.gxTpr_Minimumnumericcharacterspassword > 0 )
			{
				// Counts digit characters. Example: "pa55word" has 2, which fails a minimum of 3
				// with error 142.
				AV30RegexMatchCollection = GeneXus.Utils.GxRegex.Matches(AV21UserPassword, "\\d");
				if ( ! ( AV30RegexMatchCollection.Count < AV19SecurityPolicy.gxTpr_Minimumnumericcharacterspassword ) )
				{
				}
				else
				{
					AV12Error = new SdtErrorSDT(context);
					AV12Error.gxTpr_Code = 142;
					AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), StringUtil.LTrim( StringUtil.Str( (decimal)(AV19SecurityPolicy.gxTpr_Minimumnumericcharacterspassword), 2, 0)), "", "", "", "", "", "", "", "");
					AV27Errors.Add(AV12Error, 0);
				}
			}
			if ( AV19SecurityPolicy.gxTpr_Minimumuppercasecharacterspassword > 0 )
			{
				// Counts only ASCII A to Z, so other capital letters do not count toward the limit
				// for error 143.
				AV30RegexMatchCollection = GeneXus.Utils.GxRegex.Matches(AV21UserPassword, "[A-Z]");
				if ( ! ( AV30RegexMatchCollection.Count < AV19SecurityPolicy.gxTpr_Minimumuppercasecharacterspassword ) )
				{
				}
				else
				{
					AV12Error = new SdtErrorSDT(context);
					AV12Error.gxTpr_Code = 143;
					AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), StringUtil.LTrim( StringUtil.Str( (decimal)(AV19SecurityPolicy.gxTpr_Minimumuppercasecharacterspassword), 2, 0)), "", "", "", "", "", "", "", "");
					AV27Errors.Add(AV12Error, 0);
				}
			}
			if ( AV19SecurityPolicy.gxTpr_Minimumspecialcharacterspassword > 0 )
			{
				// Counts characters that are neither digits nor word characters, so letters and
				// underscores are excluded. Example: "Pa$$w0rd!" has 3 such characters ($, $, !).
				AV30RegexMatchCollection = GeneXus.Utils.GxRegex.Matches(AV21UserPassword, "[^\\d\\w]");
				if ( ! ( AV30RegexMatchCollection.Count < AV19SecurityPolicy.gxTpr_Minimumspecialcharacterspassword ) )
				{
				}
				else
				{
					AV12Error = new SdtErrorSDT(context);
					AV12Error.gxTpr_Code = 144;
					AV12Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code), StringUtil.LTrim( StringUtil.Str( (decimal)(AV19SecurityPolicy.gxTpr_Minimumspecialcharacterspassword), 2, 0)), "", "", "", "", "", "", "", "");
					AV27Errors.Add(AV12Error, 0);
				}
			}
			// The interval, reuse and history rules apply only when no earlier error exists and a
			// non-blank old password was supplied.
			if ( ( AV27Errors.Count == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV32OldPassword)) )
			{
				AV34Now = DateTimeUtil.Now( context);
				if ( AV19SecurityPolicy.gxTpr_Minimumtimetochangepasswords > 0 )
				{
					// The policy value is multiplied by 60 before TAdd adds it as seconds to the
					// last change time. Example: a value of 30 adds 1800 seconds; with the last
					// change at 10:00 and now at 10:20, 10:30 > 10:20, so error 160 is added.
					if ( DateTimeUtil.TAdd(AV33UserDateLastChgPwd, 60*AV19SecurityPolicy.gxTpr_Minimumtimetochangepasswords) > AV34Now )
					{
						AV12Error = new SdtErrorSDT(context);
						AV12Error.gxTpr_Code = 160;
						AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
						AV27Errors.Add(AV12Error, 0);
					}
				}
				if ( AV27Errors.Count == 0 )
				{
					// A blank encryption value falls back to the sh5 algorithm name for hashing.
					if ( String.IsNullOrEmpty(StringUtil.RTrim( A1102UserPwdEncryption)) || String.IsNullOrEmpty(StringUtil.RTrim( A1102UserPwdEncryption)) )
					{
						AV36UserPwdEncription = "sh5";
					}
					else
					{
						AV36UserPwdEncription = A1102UserPwdEncryption;
					}
					GXt_char1 = AV29GAMUsrPwd;
					// The hash input is the trimmed GUID followed by the trimmed password, so the
					// same password hashes differently for each user. The result is compared
					// directly with the supplied old password.
					new gamhash(context ).execute( AV36UserPwdEncription, StringUtil.Trim( AV14UserGUID)+StringUtil.Trim( AV21UserPassword), out  GXt_char1) ;
					AV29GAMUsrPwd = GXt_char1;
					// A match adds error 145 and leaves the history untouched.
					if ( StringUtil.StrCmp(AV29GAMUsrPwd, AV32OldPassword) == 0 )
					{
						AV12Error = new SdtErrorSDT(context);
						AV12Error.gxTpr_Code = 145;
						AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
						AV27Errors.Add(AV12Error, 0);
					}
					else
					{
						// History is checked and maintained only when the policy keeps a positive
						// number of entries.
						if ( AV19SecurityPolicy.gxTpr_Maximumpasswordhistoryentries > 0 )
						{
							AV11CountPwds = 0;
							/* Using cursor P000Q2 */
							pr_default.execute(0, new Object[] {AV14UserGUID});
							while ( (pr_default.getStatus(0) != 101) )
							{
								A286UserGUID = P000Q2_A286UserGUID[0];
								A76UserHisPwdPwd = P000Q2_A76UserHisPwdPwd[0];
								A75UserHisPwdDate = P000Q2_A75UserHisPwdDate[0];
								AV11CountPwds = (short)(AV11CountPwds+1);
								// Rows past the limit are deleted as they are read. Example: with
								// a limit of 3 and 5 rows, the three newest are kept and the
								// fourth and fifth are deleted, unless a reuse match breaks the
								// loop first.
								if ( AV11CountPwds > AV19SecurityPolicy.gxTpr_Maximumpasswordhistoryentries )
								{
									/* Using cursor P000Q3 */
									pr_default.execute(1, new Object[] {A286UserGUID, A75UserHisPwdDate});
									pr_default.close(1);
									dsDefault.SmartCacheProvider.SetUpdated("UserHisPwd");
								}
								else
								{
									// Both hashes are trimmed before comparing, because stored
									// values come from a fixed-width column.
									if ( StringUtil.StrCmp(StringUtil.Trim( A76UserHisPwdPwd), StringUtil.Trim( AV29GAMUsrPwd)) == 0 )
									{
										AV12Error = new SdtErrorSDT(context);
										AV12Error.gxTpr_Code = 146;
										AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
										AV27Errors.Add(AV12Error, 0);
										/* Exiting from a For First loop. */
										if (true) break;
									}
								}
								pr_default.readNext(0);
							}
							pr_default.close(0);
							// Only when no reuse is found, the supplied old password is inserted
							// as the newest entry, dated now. With a limit of 3 this can leave 4
							// rows until the next run trims them.
							if ( AV27Errors.Count == 0 )
							{
								A286UserGUID = AV14UserGUID;
								A75UserHisPwdDate = AV34Now;
								A76UserHisPwdPwd = AV32OldPassword;
								/* Using cursor P000Q4 */
								pr_default.execute(2, new Object[] {A286UserGUID, A75UserHisPwdDate, A76UserHisPwdPwd});
								pr_default.close(2);
								dsDefault.SmartCacheProvider.SetUpdated("UserHisPwd");
								// Insert status 1 sets Gx_err to 1 with the GXM_noupdate message;
								// any other status clears both.
								if ( (pr_default.getStatus(2) == 1) )
								{
									context.Gx_err = 1;
									Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
								}
								else
								{
									context.Gx_err = 0;
									Gx_emsg = "";
								}
							}
						}
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// Called on every path out of executePrivate; connections are closed only for a standalone
		/// instance.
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
		/// Allocates the policy, the errors and the buffers, and wires the cursor provider. The
		/// one-element arrays are the row buffers that cursor 0 fills; the empty arrays belong to
		/// the delete and insert cursors, which return no columns.
		/// </summary>
		public override void initialize( )
		{
			AV12Error = new SdtErrorSDT(context);
			AV19SecurityPolicy = new SdtSecurityPolicySDT(context);
			AV28Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			AV30RegexMatchCollection = new GxUnknownObjectCollection();
			AV34Now = (DateTime)(DateTime.MinValue);
			A1102UserPwdEncryption = "";
			AV36UserPwdEncription = "";
			AV29GAMUsrPwd = "";
			GXt_char1 = "";
			scmdbuf = "";
			P000Q2_A286UserGUID = new string[] {""} ;
			P000Q2_A76UserHisPwdPwd = new string[] {""} ;
			P000Q2_A75UserHisPwdDate = new DateTime[] {DateTime.MinValue} ;
			A286UserGUID = "";
			A76UserHisPwdPwd = "";
			A75UserHisPwdDate = (DateTime)(DateTime.MinValue);
			Gx_emsg = "";
			pr_default = new DataStoreProvider(context, new gamvalidpasswordpolicy__default(),
				new Object[][] {
					new Object[] {
					P000Q2_A286UserGUID, P000Q2_A76UserHisPwdPwd, P000Q2_A75UserHisPwdDate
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
		/// Counts history rows read so far, compared against the policy's maximum number of
		/// entries.
		/// </summary>
		private short AV11CountPwds ;
		private int AV26SecPolId ;
		private int GX_INS143 ;
		private string AV14UserGUID ;
		private string AV21UserPassword ;
		private string AV32OldPassword ;
		private string A1102UserPwdEncryption ;
		private string AV36UserPwdEncription ;
		private string AV29GAMUsrPwd ;
		private string GXt_char1 ;
		private string scmdbuf ;
		private string A286UserGUID ;
		private string A76UserHisPwdPwd ;
		private string Gx_emsg ;
		private DateTime AV33UserDateLastChgPwd ;
		private DateTime AV34Now ;
		private DateTime A75UserHisPwdDate ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P000Q2_A286UserGUID ;
		private string[] P000Q2_A76UserHisPwdPwd ;
		private DateTime[] P000Q2_A75UserHisPwdDate ;
		private GXBaseCollection<SdtErrorSDT> aP6_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV27Errors ;
		private GXBaseCollection<SdtErrorSDT> AV28Errors2 ;
		private GxUnknownObjectCollection AV30RegexMatchCollection ;
		private SdtCacheRepository AV13CacheRepository ;
		private SdtErrorSDT AV12Error ;
		private SdtSecurityPolicySDT AV19SecurityPolicy ;
	}

	/// <summary>
	/// Holds the statement definitions and the parameter and result binding for the three history
	/// cursors. They are addressed by index 0 (select), 1 (delete) and 2 (insert), in the order
	/// getCursors returns them.
	/// </summary>
	public class gamvalidpasswordpolicy__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new UpdateCursor(def[1])
			,new UpdateCursor(def[2])
			};
		}

		/// <summary>
		/// Shared across instances and built on first use.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // The select locks rows with UPDLOCK and orders them by date descending, which
				 // the trimming loop relies on to keep the newest entries. The delete targets one
				 // row by user and date.
				 def = new CursorDef[] {
					new CursorDef("P000Q2", "SELECT [UserGUID], [UserHisPwdPwd], [UserHisPwdDate] FROM gam.[UserHisPwd] WITH (UPDLOCK) WHERE [UserGUID] = @AV14UserGUID ORDER BY [UserGUID], [UserHisPwdDate] DESC ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new Object[] {"@AV14UserGUID",SqlDbType.NChar,40,0}}, 1, GxCacheFrequency.OFF ,true,false ),
					new CursorDef("P000Q3", "DELETE FROM gam.[UserHisPwd]  WHERE [UserGUID] = @UserGUID AND [UserHisPwdDate] = @UserHisPwdDate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {new Object[] {"@UserGUID",SqlDbType.NChar,40,0} ,new Object[] {"@UserHisPwdDate",SqlDbType.DateTime,10,5}}),
					new CursorDef("P000Q4", "INSERT INTO gam.[UserHisPwd]([UserGUID], [UserHisPwdDate], [UserHisPwdPwd]) VALUES(@UserGUID, @UserHisPwdDate, @UserHisPwdPwd)", GxErrorMask.GX_NOMASK,new Object[] {new Object[] {"@UserGUID",SqlDbType.NChar,40,0} ,new Object[] {"@UserHisPwdDate",SqlDbType.DateTime,10,5} ,new Object[] {"@UserHisPwdPwd",SqlDbType.NChar,254,0}})
				 };
			}
		}

		/// <summary>
		/// Copies the current row of cursor 0 into the first slot of each buffer array: GUID (40
		/// characters), stored hash (254 characters) and date.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					return;
			}
		}

		/// <summary>
		/// Binds parameters by position, in the order the statements name them.
		/// </summary>
		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
				case 1 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					return;
				case 2 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
			}
		}

		/// <summary>
		/// All three cursors run against the GAM data store.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
