/*
 * Moves a session out of a temporary login status. Status "D" becomes "P" (scope
 * gam_change_user_password) when the user must change the password or it has expired, otherwise
 * "A" with the requested scope. Status "P" becomes "A" when the user's required data is complete,
 * otherwise "D" (scope gam_complete_user_data). Any other status records error 16 and replaces the
 * session with a new one. With no errors, the last-access time is stamped and the session is
 * saved; an active session also gets an access token and its security policy, and its stored
 * session row is updated.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Security;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
	public partial class gamsessionapi: GeneXus.Procedure.GXProcedure
	{
		protected void S111( )
		{
			/* 'LOGINFROMTEMPORALSTATUS' Routine */
			returnInSub = false;
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==LoginFromTemporalStatus ++++++");
			}
			if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "D") == 0 )
			{
				AV103isMustChangePassword = false;
				if ( AV39Session.gxTpr_User.gxTpr_Mustchangepassword )
				{
					AV103isMustChangePassword = true;
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 23;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
					// Because this adds an error, the save block below is skipped even though the
					// status is set to "P".
					AV15Errors.Add(AV14Error, 1);
				}
				else
				{
					if ( (AV39Session.gxTpr_Securitypolicy.gxTpr_Periodchangepassword > 0) && ( ! AV39Session.gxTpr_User.gxTpr_Passwordneverexpires ) )
					{
						// The period is in days, so 86400 seconds are added per day. With a 30-day
						// period, the timeout is midnight of the 30th day after the last change.
						AV104PasswordTimeOut = DateTimeUtil.ResetTime( DateTimeUtil.TAdd(AV39Session.gxTpr_User.gxTpr_Datelastchangepassword, 86400*(AV39Session.gxTpr_Securitypolicy.gxTpr_Periodchangepassword)));
						// The check is strictly greater, so the password still counts as valid on
						// the timeout day itself.
						if ( DateTimeUtil.ResetTime(Gx_date) > DateTimeUtil.ResetTime( AV104PasswordTimeOut ) )
						{
							AV103isMustChangePassword = true;
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 24;
							AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
							AV15Errors.Add(AV14Error, 1);
						}
					}
				}
				if ( AV103isMustChangePassword )
				{
					AV39Session.gxTpr_Status = "P";
					AV39Session.gxTpr_Scope = "gam_change_user_password";
				}
				else
				{
					AV39Session.gxTpr_Status = "A";
					AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "P") == 0 )
				{
					GXt_boolean3 = AV102CompleteUserDataOK;
					// Replaces AV15Errors with the validator's own error list.
					new gamuservalidrequireddata(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_User.gxTpr_Guid, out  AV15Errors, out  GXt_boolean3) ;
					AV102CompleteUserDataOK = GXt_boolean3;
					if ( ! AV102CompleteUserDataOK )
					{
						AV39Session.gxTpr_Status = "D";
						AV39Session.gxTpr_Scope = "gam_complete_user_data";
					}
					else
					{
						AV39Session.gxTpr_Status = "A";
						AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
					}
				}
				else
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 16;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
					AV15Errors.Add(AV14Error, 0);
					AV39Session = new SdtSessionSDT(context);
				}
			}
			if ( AV15Errors.Count == 0 )
			{
				AV39Session.gxTpr_Lastaccess = AV27Now;
				AV39Session.gxTpr_Lastaccessdb = AV27Now;
				AV64doCommit = true;
				if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") == 0 )
				{
					AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
					/* Execute user subroutine: 'GETACCESSTOKEN' */
					S121 ();
					// Propagates an early return requested inside S121.
					if (returnInSub) return;
					if ( AV15Errors.Count == 0 )
					{
						new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV54UserGUID, out  AV38SecurityPolicy, out  AV16Errors2) ;
						// Appends any errors from loading the policy; the token update and save
						// below then run only if the combined list is still empty.
						new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
						AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
						/* Execute user subroutine: 'UPDATESESSIONTOKEN' */
						S131 ();
						if (returnInSub) return;
						// AV15Errors is overwritten again with the result of the save.
						new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
						AV158Sessions_1_repositoryid = AV35RepositoryId;
						AV159Sessions_2_token = AV49Token;
						// Each null indicator is set to false so that the cursor writes the
						// supplied values instead of nulls.
						n1084SesOauthTokenExpires = false;
						n1083SesOauthTokenMaxRenew = false;
						n1030SesRefreshToken = false;
						n1085SesOauthScope = false;
						n892SesAppTokenExp = false;
						 /* Using cursor P004H4 */
						pr_default.execute(1, new Object[] {n1084SesOauthTokenExpires, AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire, n1083SesOauthTokenMaxRenew, AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations, AV39Session.gxTpr_Refreshtoken, n1085SesOauthScope, AV39Session.gxTpr_Scope, n892SesAppTokenExp, AV39Session.gxTpr_Expires, AV39Session.gxTpr_Lastaccess, AV158Sessions_1_repositoryid, AV159Sessions_2_token});
						pr_default.close(1);
						// Marks cached "Session" data as updated after the row write.
						pr_default.SmartCacheProvider.SetUpdated("Session") ;
					}
				}
				else
				{
					// A session left in "P" or "D" is saved without token or policy handling.
					new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
				}
			}
		}
	}

}
