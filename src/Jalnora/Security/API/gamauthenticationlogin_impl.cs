/*
 * Holds the cleanup and internal routines of a login procedure. The routines share state kept in
 * fields: the cached repository (AV14CacheRepository), the user being logged in (AV60User), the
 * error list (AV22Errors) and validation flags. They link an auto-registered device session to a
 * stored user, add role memberships by external role id, run cursors over the user's existing
 * memberships, check required data, and run a security-policy cursor. S133 sets
 * AV98ValidRequiredData and AV97UserDataReqComplete, which S141 then reads, and a failed role save
 * in S241 clears AV98ValidRequiredData.
 */
using System ;
using System.Resources;
using GeneXus.Configuration;
using GeneXus.Utils ;
using GeneXus.Resources ;
using GeneXus.Application ;
using GeneXus.Cache ;
using GeneXus.Data.NTier ;
using GeneXus.Procedure ;
namespace Jalnora.Security.API
{
   public partial class gamauthenticationlogin : GXProcedure
   {
      /// <summary>
      /// Connections are closed only when this procedure runs as the main program, so when another
      /// object calls it, the caller's connections stay open.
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
      /// Acts only for session type 3 when the session has no errors and its user is
      /// auto-registered. It looks up stored users by the session user's GUID, copies the matching
      /// GUID into AV60User and sets AV178UserExist.
      /// </summary>
      protected void S211( )
      {
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage("GAMTrace-GAMAuthenticationLogin ==DetectLoginDeviceAndAutoRegister ++++++");
         }
         /* 'DETECTLOGINDEVICEANDAUTOREGISTER' Routine */
         if ( AV177SessionType == 3 )
         {
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage("GAMTrace-&isFromDevice: True");
            }
            if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage("GAMTrace-&Session:" + AV53Session.ToJSonString(false));
            }
            if ( AV111ErrorsSes.Count == 0 )
            {
               if ( AV53Session.gxTpr_User.gxTpr_Isautoregistereduser )
               {
                  /* Using cursor P007625 */
                  pr_default.execute(23, new Object[] {AV53Session.gxTpr_User.gxTpr_Guid});
                  // Reads rows until the cursor reports status 101, which ends the result set.
                  while ( (pr_default.getStatus(23) != 101) )
                  {
                     A1040UserIsDevice = P007625_A1040UserIsDevice[0];
                     A286UserGUID = P007625_A286UserGUID[0];
                     if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage("GAMTrace-GAMExternalAuthenticationInput AutoRegistered User GUID:" + StringUtil.Trim( AV53Session.gxTpr_User.gxTpr_Guid));
                     }
                     AV91UserGUID = A286UserGUID;
                     AV60User.gxTpr_Guid = AV91UserGUID;
                     AV178UserExist = true;
                     // Stops at the first matching row, so only one GUID is taken even if several
                     // rows match. The cursor is still closed after the loop.
                     if (true) break;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  }
                  pr_default.close(23);
               }
            }
         }
      }

      /// <summary>
      /// Adds a membership for AV60User for every role in the repository whose external id equals
      /// AV133RoleExtId.
      /// </summary>
      protected void S241( )
      {
         /* 'ASSIGNROLESTOUSER' Routine */
         /* Using cursor P007626 */
         pr_default.execute(24, new Object[] {AV14CacheRepository.gxTpr_Id, AV133RoleExtId});
         while ( (pr_default.getStatus(24) != 101) )
         {
            A3RoleExtId = P007626_A3RoleExtId[0];
            n3RoleExtId = P007626_n3RoleExtId[0];
            A1RepId = P007626_A1RepId[0];
            A2RoleId = P007626_A2RoleId[0];
            // The first role found becomes the main role only if no main role was set before this
            // routine ran.
            if ( ! AV95HasMainRole )
            {
               AV95HasMainRole = true;
               AV18MainRoleId = A2RoleId;
            }
            AV65UserMemRoleBC = new SdtUserMemRole(context);
            AV65UserMemRoleBC.gxTpr_Userguid = AV60User.gxTpr_Guid;
            AV65UserMemRoleBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
            AV65UserMemRoleBC.gxTpr_Usermemroleroleid = A2RoleId;
            AV65UserMemRoleBC.Save();
            // A failed save appends the business component's messages to AV22Errors and clears
            // AV98ValidRequiredData, which S141 tests.
            if ( AV65UserMemRoleBC.Fail() )
            {
               AV65UserMemRoleBC.GetMessages();
               new gamconcaterrorsmessagesbc(context ).execute( ref  AV22Errors,  AV65UserMemRoleBC.GetMessages()) ;
               AV98ValidRequiredData = false;
            }
            pr_default.readNext(24);
         }
         pr_default.close(24);
      }

      /// <summary>
      /// Walks the user's memberships in the current repository and counts the processed ones in
      /// AV182CountRolesOLD.
      /// </summary>
      protected void S231( )
      {
         /* 'OLDROLESASSIGNED' Routine */
         AV182CountRolesOLD = 0;
         /* Using cursor P007628 */
         pr_default.execute(26, new Object[] {AV60User.gxTpr_Guid, AV14CacheRepository.gxTpr_Id, AV60User.gxTpr_Guid, AV14CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(26) != 101) )
         {
            A78UserMemRoleRoleId = P007628_A78UserMemRoleRoleId[0];
            A286UserGUID = P007628_A286UserGUID[0];
            A1RepId = P007628_A1RepId[0];
            /* Using cursor P007627 */
            pr_default.execute(25, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
            if ( (pr_default.getStatus(25) != 101) )
            {
               A286UserGUID = P007627_A286UserGUID[0];
               A1RepId = P007627_A1RepId[0];
               A78UserMemRoleRoleId = P007627_A78UserMemRoleRoleId[0];
               AV182CountRolesOLD = (short)(AV182CountRolesOLD+1);
               /* Using cursor P007629 */
               pr_default.execute(27, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
               pr_default.close(27);
               // Marks UserMemRole as updated in the smart cache so that later cached reads of
               // that table are refreshed.
               dsDefault.SmartCacheProvider.SetUpdated("UserMemRole") ;
            }
            pr_default.close(25);
            pr_default.readNext(26);
         }
         pr_default.close(26);
         pr_default.close(25);
         pr_default.close(25);
         /* Using cursor P0076210 */
         pr_default.execute(28, new Object[] {AV60User.gxTpr_Guid, AV14CacheRepository.gxTpr_Id});
         pr_default.close(28);
         dsDefault.SmartCacheProvider.SetUpdated("UserRepository") ;
      }

      protected void S141( )
      {
         /* 'VALIDREQUIREDDATA' Routine */
         if ( AV22Errors.Count == 0 || AV98ValidRequiredData )
         {
            if ( ! AV97UserDataReqComplete )
            {
               AV21Error = new SdtErrorSDT(context);
               AV21Error.gxTpr_Code = 161;
               AV21Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV21Error.gxTpr_Code);
               AV22Errors.Add(AV21Error, 1);
            }
         }
      }

      protected void S133( )
      {
         if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage("GAMTrace-==ValidRequiredDataRepository ++++++");
         }
         /* 'VALIDREQUIREDDATAREPOSITORY' Routine */
         AV98ValidRequiredData = false;
         // Since && binds tighter than ||, this reads as "no errors, or exactly one error and
         // AV21Error has code 63". Example: one error with code 63 is cleared and validation runs;
         // one error with code 161 skips validation and leaves the flag false.
         if ( AV22Errors.Count == 0 || ( AV22Errors.Count == 1 ) && ( AV21Error.gxTpr_Code == 63 ) )
         {
            AV22Errors.Clear();
            AV98ValidRequiredData = true;
            AV192ValidRequiredDataPar.gxTpr_Userauttypetype = AV11AuthenticationType.gxTpr_Type;
            // The outputs replace AV22Errors and set AV97UserDataReqComplete, which S141 uses.
            new gamuservalidrequireddatarepository(context ).execute(  AV14CacheRepository,  AV192ValidRequiredDataPar, out  AV22Errors, out  AV97UserDataReqComplete) ;
         }
      }

      /// <summary>
      /// Runs cursor 29 for the user and repository, passing n60UserRepSecPolId and
      /// AV151SecurityPolicyId, then marks UserRepository as updated in the smart cache.
      /// </summary>
      protected void S2213( )
      {
         /* Using cursor P0076212 */
         pr_default.execute(29, new Object[] {n60UserRepSecPolId, AV151SecurityPolicyId, AV60User.gxTpr_Guid, AV14CacheRepository.gxTpr_Id});
         pr_default.close(29);
         dsDefault.SmartCacheProvider.SetUpdated("UserRepository") ;
      }

   }

}
