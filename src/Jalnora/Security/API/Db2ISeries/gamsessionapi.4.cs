/*
 * Validates a stored session and builds the signed-in user for a repository and token, sharing
 * state through fields of the gamsessionapi procedure. S301 reads the session row through cursor
 * 25, checks its status and expiry, copies the row into AV39Session, and writes the last access
 * and status back through cursor 26 or 27. S321 then uses the user GUID that S301 saved: S331
 * loads the user record, S341 picks the roles, and S231 and S161 follow in that order. Errors
 * collect in AV15Errors, and later steps run only while it is empty. Any subroutine that sets
 * returnInSub ends its caller at once.
 */
namespace Jalnora.Security.API.Db2ISeries {
    using System;
    using GeneXus.Application;
    using GeneXus.Data;
    using GeneXus.Procedure;
    using GeneXus.Utils;
    public partial class gamsessionapi : GXProcedure {
        /// <summary>
        /// Looks up the session by AV35RepositoryId and AV49Token, validates it, and leaves the
        /// result in AV39Session, AV54UserGUID, AV31ReloadSession and AV15Errors. Any working
        /// values from an earlier call are cleared first.
        /// </summary>
        protected void S301( )
        {
            /* 'VALIDDBSESSION' Routine */
            AV75SesRefreshToken = "";
            AV95SesSts = "";
            AV96NEW_SesSts = "";
            AV9isSessionExist = false;
            AV31ReloadSession = false;
            // Stays 0 unless the cursor yields a row, so after the loop it tells whether the
            // session exists in the database.
            AV123GXLvl1167 = 0;
            AV103Sessions_1_Repositoryid = AV35RepositoryId;
            AV104Sessions_2_Token = AV49Token;
            /* Using cursor P000A27 */
            pr_default.execute(25, new Object[] {AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
            // Status 101 ends the cursor. The unconditional break at the end of the body means
            // only the first matching row is processed.
            while ( (pr_default.getStatus(25) != 101) )
            {
               A276SesToken = P000A27_A276SesToken[0];
               A1RepId = P000A27_A1RepId[0];
               A259SesType = P000A27_A259SesType[0];
               A82SesSts = P000A27_A82SesSts[0];
               A1030SesRefreshToken = P000A27_A1030SesRefreshToken[0];
               n1030SesRefreshToken = P000A27_n1030SesRefreshToken[0];
               A87SesLastAcc = P000A27_A87SesLastAcc[0];
               A275SesTimeOut = P000A27_A275SesTimeOut[0];
               A892SesAppTokenExp = P000A27_A892SesAppTokenExp[0];
               n892SesAppTokenExp = P000A27_n892SesAppTokenExp[0];
               A84SesIPAdd = P000A27_A84SesIPAdd[0];
               A80SesDate = P000A27_A80SesDate[0];
               A83SesURL = P000A27_A83SesURL[0];
               A1043SesDeviceId = P000A27_A1043SesDeviceId[0];
               n1043SesDeviceId = P000A27_n1043SesDeviceId[0];
               A85BrwId = P000A27_A85BrwId[0];
               n85BrwId = P000A27_n85BrwId[0];
               A86OpeSysId = P000A27_A86OpeSysId[0];
               n86OpeSysId = P000A27_n86OpeSysId[0];
               A339SesLastURL = P000A27_A339SesLastURL[0];
               A90SesLogAtt = P000A27_A90SesLogAtt[0];
               A91SesLogDate = P000A27_A91SesLogDate[0];
               A1067SesExtToken2 = P000A27_A1067SesExtToken2[0];
               n1067SesExtToken2 = P000A27_n1067SesExtToken2[0];
               A1031SesAppId = P000A27_A1031SesAppId[0];
               n1031SesAppId = P000A27_n1031SesAppId[0];
               A1085SesOauthScope = P000A27_A1085SesOauthScope[0];
               n1085SesOauthScope = P000A27_n1085SesOauthScope[0];
               A287SesReload = P000A27_A287SesReload[0];
               A286UserGUID = P000A27_A286UserGUID[0];
               n286UserGUID = P000A27_n286UserGUID[0];
               // Marks the row as found. Both flags are set before any validation, so a session
               // that fails the checks still counts as existing for the status write-back below.
               AV123GXLvl1167 = 1;
               AV9isSessionExist = true;
               AV97SesType = A259SesType;
               AV95SesSts = A82SesSts;
               AV75SesRefreshToken = A1030SesRefreshToken;
               AV98SesLastAcc = A87SesLastAcc;
               /* 
                    *    Valida Session
                    * 
                    * */
               if ( StringUtil.StrCmp(AV95SesSts, "E") == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 103;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
               else if ( StringUtil.StrCmp(AV95SesSts, "F") == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 21;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
               else if ( StringUtil.StrCmp(AV95SesSts, "R") == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 102;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
               else
               {
                  if ( (StringUtil.StrCmp(AV95SesSts, "A") == 0) || (StringUtil.StrCmp(AV95SesSts, "T") == 0) )
                  {
                  }
                  else
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 16;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
               }
               if ( AV15Errors.Count == 0 )
               {
                  // If the in-memory session holds a later last-access time than the row, the
                  // later one wins. For example, a row value of 10:00 and a cached 10:05 give
                  // 10:05. This merged value is what cursor 27 writes if validation fails further
                  // on.
                  if ( ! ( DateTime.MinValue == AV39Session.gxTpr_Lastaccess ) )
                  {
                     if ( AV98SesLastAcc < AV39Session.gxTpr_Lastaccess )
                     {
                        AV98SesLastAcc = AV39Session.gxTpr_Lastaccess;
                     }
                  }
                  // With AV63CheckAllType set, the row's own type (AV97SesType) decides which
                  // check runs. Otherwise AV66SessionType decides.
                  if ( AV63CheckAllType )
                  {
                     if ( StringUtil.StrCmp(AV95SesSts, "T") == 0 )
                     {
                        AV14Error = new SdtErrorSDT(context);
                        AV14Error.gxTpr_Code = 16;
                        AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                        AV15Errors.Add(AV14Error, 0);
                     }
                     else
                     {
                        // Only type-1 sessions in status A get the timeout check. A type-1 row in
                        // status T is rejected just above with error 16.
                        if ( AV97SesType == 1 )
                        {
                           /* 
                              *    Check Tiemout 
                              * */
                           AV24LastAccessTime = A87SesLastAcc;
                           if ( StringUtil.StrCmp(AV95SesSts, "A") == 0 )
                           {
                              AV48Timeout = A275SesTimeOut;
                              // S291 checks the timeout from AV24LastAccessTime and AV48Timeout
                              // and adds to AV15Errors. If it reports a failure, the new status
                              // becomes E so the write-back and S311 logic below react to it.
                              S291( ) ;
                              if ( returnInSub )
                              {
                                 // The cursor is closed before leaving early so it is not left
                                 // open.
                                 pr_default.close(25);
                                 returnInSub = true;
                                 if (true) return;
                              }
                              if ( AV15Errors.Count > 0 )
                              {
                                 AV96NEW_SesSts = "E";
                              }
                           }
                        }
                        else
                        {
                           // An unset expiry or a current time at or before the expiry passes.
                           // Otherwise the status becomes E and error 103 is added.
                           if ( ( DateTime.MinValue == A892SesAppTokenExp ) || ( DateTime.MinValue == A892SesAppTokenExp ) || ( AV27Now <= A892SesAppTokenExp ) )
                           {
                           }
                           else
                           {
                              AV96NEW_SesSts = "E";
                              AV14Error = new SdtErrorSDT(context);
                              AV14Error.gxTpr_Code = 103;
                              AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                              AV15Errors.Add(AV14Error, 0);
                           }
                        }
                     }
                  }
                  else
                  {
                     if ( AV66SessionType == 1 )
                     {
                        /* 
                           *    Validates if the session IP address is the same as that of the request     
                           * */
                        if ( AV13CacheRepository.gxTpr_Sessionexpiresonipchange )
                        {
                           if ( StringUtil.StrCmp(A84SesIPAdd, AV20IPAddress) != 0 )
                           {
                              AV14Error = new SdtErrorSDT(context);
                              AV14Error.gxTpr_Code = 119;
                              AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                              AV15Errors.Add(AV14Error, 0);
                           }
                        }
                        if ( AV15Errors.Count == 0 )
                        {
                           AV24LastAccessTime = A87SesLastAcc;
                           // Status A uses the row's own timeout, while status T gets a fixed 3.
                           // The T session is still checked, not rejected.
                           if ( StringUtil.StrCmp(AV95SesSts, "A") == 0 )
                           {
                              AV48Timeout = A275SesTimeOut;
                           }
                           else
                           {
                              AV48Timeout = 3;
                           }
                           S291( ) ;
                           if ( returnInSub )
                           {
                              pr_default.close(25);
                              returnInSub = true;
                              if (true) return;
                           }
                           if ( AV15Errors.Count > 0 )
                           {
                              AV96NEW_SesSts = "E";
                           }
                        }
                     }
                     else
                     {
                        // For sessions that are not type 1 in this branch, status T is rejected.
                        // Otherwise only the application token expiry is checked, in the same way
                        // as in the AV63CheckAllType branch.
                        if ( StringUtil.StrCmp(AV95SesSts, "T") == 0 )
                        {
                           AV14Error = new SdtErrorSDT(context);
                           AV14Error.gxTpr_Code = 16;
                           AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                           AV15Errors.Add(AV14Error, 0);
                        }
                        else
                        {
                           if ( ( DateTime.MinValue == A892SesAppTokenExp ) || ( DateTime.MinValue == A892SesAppTokenExp ) || ( AV27Now <= A892SesAppTokenExp ) )
                           {
                           }
                           else
                           {
                              AV96NEW_SesSts = "E";
                              AV14Error = new SdtErrorSDT(context);
                              AV14Error.gxTpr_Code = 103;
                              AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                              AV15Errors.Add(AV14Error, 0);
                           }
                        }
                     }
                  }
               }
               // Runs only when every check passed. It copies the row into AV39Session, stamps
               // both last-access fields with AV27Now, and prefers a newly derived status over the
               // stored one.
               if ( AV15Errors.Count == 0 )
               {
                  AV98SesLastAcc = AV27Now;
                  AV39Session.gxTpr_Token = A276SesToken;
                  AV39Session.gxTpr_Date = A80SesDate;
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV96NEW_SesSts)) )
                  {
                     AV39Session.gxTpr_Status = AV96NEW_SesSts;
                  }
                  else
                  {
                     AV39Session.gxTpr_Status = AV95SesSts;
                  }
                  AV39Session.gxTpr_Type = AV97SesType;
                  AV39Session.gxTpr_Initialurl = A83SesURL;
                  AV39Session.gxTpr_Initialipaddress = A84SesIPAdd;
                  AV39Session.gxTpr_Initialdeviceid = A1043SesDeviceId;
                  AV39Session.gxTpr_Browserid = A85BrwId;
                  AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
                  AV39Session.gxTpr_Lastaccess = AV98SesLastAcc;
                  AV39Session.gxTpr_Lasturl = A339SesLastURL;
                  AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
                  AV39Session.gxTpr_Logindate = A91SesLogDate;
                  AV39Session.gxTpr_Externaltoken = A1067SesExtToken2;
                  AV39Session.gxTpr_Expires = A892SesAppTokenExp;
                  AV39Session.gxTpr_Refreshtoken = A1030SesRefreshToken;
                  AV39Session.gxTpr_Applicationid = A1031SesAppId;
                  AV39Session.gxTpr_Scope = A1085SesOauthScope;
                  AV39Session.gxTpr_Sessionindb = true;
                  AV39Session.gxTpr_Lastaccessdb = AV27Now;
                  // The reload flag and user GUID are kept in fields. S331 later loads the user by
                  // AV54UserGUID.
                  AV31ReloadSession = A287SesReload;
                  AV54UserGUID = A286UserGUID;
               }
               if (true) break;
            }
            pr_default.close(25);
            // No row was found for this repository and token, so error 112 is added.
            if ( AV123GXLvl1167 == 0 )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 112;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
            // Tracing writes the error list as JSON along with the session status.
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "ValidDBSession - Errors:"+AV15Errors.ToJSonString(false)+"   Session status: "+AV39Session.gxTpr_Status );
            }
            if ( AV9isSessionExist )
            {
               // A valid active session has its last access written and its reload flag cleared
               // through cursor 26. AV64doCommit is set so the change is committed.
               if ( ( AV15Errors.Count == 0 ) && ( StringUtil.StrCmp(AV95SesSts, "A") == 0 ) )
               {
                  AV64doCommit = true;
                  AV99SesReload = false;
                  AV103Sessions_1_Repositoryid = AV35RepositoryId;
                  AV104Sessions_2_Token = AV49Token;
                  /* Using cursor P000A28 */
                  pr_default.execute(26, new Object[] {AV98SesLastAcc, AV99SesReload, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
                  pr_default.close(26);
                  // Marks the Session table as updated in the data store's smart cache, so cached
                  // reads of it are refreshed.
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
               }
               else
               {
                  // Type-1 sessions that are or have just become E are handled entirely by S311.
                  // In that case no status write and no S171 or S211 call happen here.
                  if ( ( AV66SessionType == 1 ) && ( ( StringUtil.StrCmp(AV95SesSts, "E") == 0 ) || ( StringUtil.StrCmp(AV96NEW_SesSts, "E") == 0 ) ) )
                  {
                     S311( ) ;
                     if ( returnInSub )
                     {
                        returnInSub = true;
                        if (true) return;
                     }
                  }
                  else
                  {
                     // On this path an A session always has errors, because the error-free A case
                     // was taken above. Status F, R or other values skip the write, but still
                     // reach S171 and S211.
                     if ( ( StringUtil.StrCmp(AV95SesSts, "A") == 0 ) || ( StringUtil.StrCmp(AV95SesSts, "T") == 0 ) )
                     {
                        if ( AV66SessionType == 1 )
                        {
                           // A failed type-1 session becomes R unless it was already marked E.
                           if ( StringUtil.StrCmp(AV96NEW_SesSts, "E") != 0 )
                           {
                              AV96NEW_SesSts = "R";
                           }
                        }
                        else
                        {
                           // For other types, an expired session with no refresh token becomes R.
                           // With a refresh token it stays E. If no new status was derived, the
                           // stored status is written unchanged.
                           if ( ( StringUtil.StrCmp(AV96NEW_SesSts, "E") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( AV75SesRefreshToken)) )
                           {
                              AV96NEW_SesSts = "R";
                           }
                        }
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV96NEW_SesSts)) )
                        {
                           AV95SesSts = AV96NEW_SesSts;
                        }
                        AV64doCommit = true;
                        AV103Sessions_1_Repositoryid = AV35RepositoryId;
                        AV104Sessions_2_Token = AV49Token;
                        /* Using cursor P000A29 */
                        pr_default.execute(27, new Object[] {AV98SesLastAcc, AV27Now, AV95SesSts, AV103Sessions_1_Repositoryid, AV104Sessions_2_Token});
                        pr_default.close(27);
                        dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                        dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                     }
                     // S171 and then S211 run for every existing session that fails validation and
                     // is not handled by S311.
                     S171( ) ;
                     if ( returnInSub )
                     {
                        returnInSub = true;
                        if (true) return;
                     }
                     S211( ) ;
                     if ( returnInSub )
                     {
                        returnInSub = true;
                        if (true) return;
                     }
                  }
               }
            }
         }

         /// <summary>
         /// Builds AV52User through S331 and attaches it to AV39Session. If no errors follow, it
         /// fills in roles with S341 and then runs S231 and S161 in that order, stopping at the
         /// first subroutine that sets returnInSub.
         /// </summary>
         protected void S321( )
         {
            /* 'COMPLETEUSER' Routine */
            S331( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            // The user is attached even when S331 recorded errors. If errors already existed
            // before S331, it loaded nothing, and AV52User keeps whatever it held before.
            AV39Session.gxTpr_User = AV52User;
            // A session counts as anonymous when the user's GUID matches the repository's
            // anonymous user GUID (both trimmed) or the user is auto-registered.
            if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
            {
               AV39Session.gxTpr_Isanonymous = true;
            }
            else
            {
               AV39Session.gxTpr_Isanonymous = false;
            }
            if ( AV15Errors.Count == 0 )
            {
               S341( ) ;
               if ( returnInSub )
               {
                  returnInSub = true;
                  if (true) return;
               }
               S231( ) ;
               if ( returnInSub )
               {
                  returnInSub = true;
                  if (true) return;
               }
               S161( ) ;
               if ( returnInSub )
               {
                  returnInSub = true;
                  if (true) return;
               }
            }
         }

         /// <summary>
         /// Loads the user identified by AV54UserGUID through the userbc component in Display mode.
         /// It does nothing if errors already exist.
         /// </summary>
         protected void S331( )
         {
            /* 'COMPLETUSERONLY' Routine */
            if ( AV15Errors.Count == 0 )
            {
               AV52User = new SdtUserSDT(context);
               AV53UserBC.gxTpr_Userguid = AV54UserGUID;
               GXt_char2 = "Display";
               new Jalnora.Security.API.Db2ISeries.userbc(context ).execute( ref  AV53UserBC, ref  GXt_char2, ref  AV26Messages, out  AV45StatusBC) ;
               if ( AV45StatusBC )
               {
                  // Only users that are not deleted, are active and are not blocked are copied
                  // into AV52User. Any other user gets error 7.
                  if ( ( ! AV53UserBC.gxTpr_Userisdlt ) && AV53UserBC.gxTpr_Userisact && ( ! AV53UserBC.gxTpr_Userisblk ) )
                  {
                     AV52User.gxTpr_Guid = AV53UserBC.gxTpr_Userguid;
                     AV52User.gxTpr_Namespace = AV53UserBC.gxTpr_Usernamespace;
                     AV52User.gxTpr_Authenticationtypename = AV53UserBC.gxTpr_Userauttypename;
                     AV52User.gxTpr_Name = AV53UserBC.gxTpr_Username;
                     AV52User.gxTpr_Login = AV53UserBC.gxTpr_Userlogin;
                     AV52User.gxTpr_Externalid = AV53UserBC.gxTpr_Userextid;
                     AV52User.gxTpr_Email = AV53UserBC.gxTpr_Useremail;
                     AV52User.gxTpr_Firstname = AV53UserBC.gxTpr_Userfirstname;
                     AV52User.gxTpr_Lastname = AV53UserBC.gxTpr_Userlastname;
                     AV52User.gxTpr_Birthday = AV53UserBC.gxTpr_Userbirthday;
                     AV52User.gxTpr_Gender = AV53UserBC.gxTpr_Usergender;
                     AV52User.gxTpr_Urlimage = AV53UserBC.gxTpr_Userurlimage;
                     AV52User.gxTpr_Urlprofile = AV53UserBC.gxTpr_Userurlprof;
                     AV52User.gxTpr_Phone = AV53UserBC.gxTpr_Userphone;
                     AV52User.gxTpr_Address = AV53UserBC.gxTpr_Useraddress;
                     AV52User.gxTpr_Address2 = AV53UserBC.gxTpr_Useraddress2;
                     AV52User.gxTpr_City = AV53UserBC.gxTpr_Usercity;
                     AV52User.gxTpr_State = AV53UserBC.gxTpr_Userstate;
                     AV52User.gxTpr_Country.gxTpr_Id = AV53UserBC.gxTpr_Countryid;
                     AV52User.gxTpr_Postcode = AV53UserBC.gxTpr_Userpostcode;
                     AV52User.gxTpr_Language = AV53UserBC.gxTpr_Userlng;
                     AV52User.gxTpr_Timezone = AV53UserBC.gxTpr_Usertimezone;
                     AV52User.gxTpr_Dontreceiveinformation = AV53UserBC.gxTpr_Usernotrcvinf;
                     AV52User.gxTpr_Isblocked = AV53UserBC.gxTpr_Userisblk;
                     AV52User.gxTpr_Lastblockeddate = AV53UserBC.gxTpr_Userblklastdate;
                     AV52User.gxTpr_Isactive = AV53UserBC.gxTpr_Userisact;
                     AV52User.gxTpr_Activationdate = AV53UserBC.gxTpr_Useractdate;
                     AV52User.gxTpr_Cannotchangepassword = AV53UserBC.gxTpr_Usernotchgpwd;
                     AV52User.gxTpr_Mustchangepassword = AV53UserBC.gxTpr_Userchgpwdnexlog;
                     AV52User.gxTpr_Passwordneverexpires = AV53UserBC.gxTpr_Userpwdnevexp;
                     AV52User.gxTpr_Datelastchangepassword = AV53UserBC.gxTpr_Userdatelastchgpwd;
                     AV52User.gxTpr_Datelastauthentication = AV53UserBC.gxTpr_Userdatelastauth;
                     AV52User.gxTpr_Isdeleted = AV53UserBC.gxTpr_Userisdlt;
                     // The auto-registered flag comes from the Userisdevice field of the loaded
                     // record. S321 and S341 both branch on it.
                     AV52User.gxTpr_Isautoregistereduser = AV53UserBC.gxTpr_Userisdevice;
                     AV52User.gxTpr_Datecreated = AV53UserBC.gxTpr_Usercredate;
                     AV52User.gxTpr_Usercreated = AV53UserBC.gxTpr_Usercreuser;
                     AV52User.gxTpr_Dateupdated = AV53UserBC.gxTpr_Userupddate;
                     AV52User.gxTpr_Userupdated = AV53UserBC.gxTpr_Userupduser;
                     // The attribute collections are walked with 1-based indexes, from 1 to Count
                     // inclusive. An empty collection skips the loop.
                     AV126GXV5 = 1;
                     while ( AV126GXV5 <= AV53UserBC.gxTpr_Attribute.Count )
                     {
                        AV91UserAttBC = ((SdtUser_Attribute)AV53UserBC.gxTpr_Attribute.Item(AV126GXV5));
                        AV89Attribute = new SdtUserAttributeSDT(context);
                        AV89Attribute.gxTpr_Id = AV91UserAttBC.gxTpr_Userattid;
                        AV89Attribute.gxTpr_Ismultivalue = AV91UserAttBC.gxTpr_Userattismv;
                        AV89Attribute.gxTpr_Value = AV91UserAttBC.gxTpr_Userattval;
                        // Multi-value entries are copied only for attributes flagged as
                        // multi-value. Other attributes carry just their single value.
                        if ( AV89Attribute.gxTpr_Ismultivalue )
                        {
                           AV127GXV6 = 1;
                           while ( AV127GXV6 <= AV91UserAttBC.gxTpr_Multivalue.Count )
                           {
                              AV92UserAttMVBC = ((SdtUser_Attribute_MultiValue)AV91UserAttBC.gxTpr_Multivalue.Item(AV127GXV6));
                              AV90AttributeMV = new SdtUserAttributeSDT_MultiValue(context);
                              AV90AttributeMV.gxTpr_Id = AV92UserAttMVBC.gxTpr_Userattmvid;
                              AV90AttributeMV.gxTpr_Value = AV92UserAttMVBC.gxTpr_Userattmvval;
                              AV89Attribute.gxTpr_Multivalues.Add(AV90AttributeMV, 0);
                              AV127GXV6 = (int)(AV127GXV6+1);
                           }
                        }
                        AV52User.gxTpr_Attributes.Add(AV89Attribute, 0);
                        AV126GXV5 = (int)(AV126GXV5+1);
                     }
                     // Loads the security policy for the user into AV38SecurityPolicy and appends
                     // any of its errors to AV15Errors.
                     new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV52User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
                     new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
                  }
                  else
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 7;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
               }
               else
               {
                  // When the load fails, a first message equal to the not-found text becomes error
                  // 7. Any other failure has its messages converted into errors instead.
                  if ( StringUtil.StrCmp(((SdtMessages_Message)AV26Messages.Item(1)).gxTpr_Id, "Data with the specified key could not be found.") == 0 )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 7;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
                  else
                  {
                     new gamconcaterrorsmessagesbc(context ).execute( ref  AV15Errors,  AV26Messages) ;
                  }
               }
            }
         }

         /// <summary>
         /// Fills AV37Roles for the session user. Auto-registered users get the roles of the
         /// repository's anonymous user instead of their own. Errors from each lookup are appended
         /// to AV15Errors.
         /// </summary>
         protected void S341( )
         {
            /* 'COMPLETEUSERROLES' Routine */
            if ( AV52User.gxTpr_Isautoregistereduser )
            {
               new gamusergivenidgetroles(context ).execute(  AV13CacheRepository,  AV13CacheRepository.gxTpr_Anonymoususerguid,  true, out  AV37Roles, out  AV16Errors2) ;
               new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
            }
            else
            {
               new gamusergivenidgetroles(context ).execute(  AV13CacheRepository,  AV52User.gxTpr_Guid,  true, out  AV37Roles, out  AV16Errors2) ;
               new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
            }
            // If the lookup succeeded but returned no roles, the repository's default roles are
            // loaded from its id and default role id, so an error-free user is not left without
            // roles by this step.
            if ( ( AV15Errors.Count == 0 ) && ( AV37Roles.Count == 0 ) )
            {
               new gamreturndefaultrepositoryroles(context ).execute(  AV13CacheRepository.gxTpr_Id,  AV13CacheRepository.gxTpr_Defaultroleid, out  AV37Roles, out  AV16Errors2) ;
               new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
            }
         }

      }

}
