/*
 * Closes a user's other open web sessions according to the security policy's concurrent web
 * session setting, then releases resources in cleanup. For settings 2 and 3, S381 walks an outer
 * cursor of candidate sessions and rereads each row by repository id and token through an inner
 * cursor. A row is ended with end date AV27Now and status "F" when it has the same user, is still
 * open, has type 1 and differs from the current session. Each such update sets AV64doCommit and
 * marks Session as updated in the smart cache.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries
{
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// Setting 1, and any value other than 2 or 3, changes nothing. Setting 2 compares initial IP
      /// addresses and setting 3 compares tokens, so under setting 3 a second session from the same
      /// address is still closed.
      /// </summary>
      protected void S381( )
      {
         if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 1 )
         {
         }
         else if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 2 )
         {
            /* Using cursor P000A53 */
            pr_default.execute(51, new Object[] {AV35RepositoryId, AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Initialipaddress});
            // Loops until cursor 51 reports status 101; each outer row only supplies the
            // repository id and token that key the reread below.
            while ( (pr_default.getStatus(51) != 101) )
            {
               A276SesToken = P000A53_A276SesToken[0];
               A1RepId = P000A53_A1RepId[0];
               /* Using cursor P000A52 */
               pr_default.execute(50, new Object[] {A1RepId, A276SesToken});
               // When the keyed reread reports 101 the row is skipped and the outer loop moves on.
               if ( (pr_default.getStatus(50) != 101) )
               {
                  A84SesIPAdd = P000A52_A84SesIPAdd[0];
                  A94SesEndDate = P000A52_A94SesEndDate[0];
                  A259SesType = P000A52_A259SesType[0];
                  A286UserGUID = P000A52_A286UserGUID[0];
                  n286UserGUID = P000A52_n286UserGUID[0];
                  A1RepId = P000A52_A1RepId[0];
                  A82SesSts = P000A52_A82SesSts[0];
                  A276SesToken = P000A52_A276SesToken[0];
                  // The session's fields are checked again in code, not taken from the outer
                  // query: same user GUID, end date still DateTime.MinValue (open), a different
                  // IP, and type 1.
                  if ( StringUtil.StrCmp(A286UserGUID, AV39Session.gxTpr_User.gxTpr_Guid) == 0 )
                  {
                     if ( DateTime.MinValue == A94SesEndDate )
                     {
                        if ( StringUtil.StrCmp(A84SesIPAdd, AV39Session.gxTpr_Initialipaddress) != 0 )
                        {
                           if ( A259SesType == 1 )
                           {
                              // This method only ever sets the flag, never clears it.
                              AV64doCommit = true;
                              A94SesEndDate = AV27Now;
                              A82SesSts = "F";
                              // Cursor 52 writes the end date and status to the row keyed by
                              // repository id and token.
                              pr_default.execute(52, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
                              pr_default.close(52);
                              dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                           }
                        }
                     }
                  }
               }
               // The inner cursor is closed on every pass, found or not, because it is re-executed
               // with new keys for the next outer row.
               pr_default.close(50);
               pr_default.readNext(51);
            }
            pr_default.close(51);
            pr_default.close(50);
            pr_default.close(50);
         }
         else if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 3 )
         {
            /* Using cursor P000A56 */
            pr_default.execute(54, new Object[] {AV35RepositoryId, AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Token});
            while ( (pr_default.getStatus(54) != 101) )
            {
               A276SesToken = P000A56_A276SesToken[0];
               A1RepId = P000A56_A1RepId[0];
               /* Using cursor P000A55 */
               pr_default.execute(53, new Object[] {A1RepId, A276SesToken});
               if ( (pr_default.getStatus(53) != 101) )
               {
                  A276SesToken = P000A55_A276SesToken[0];
                  A94SesEndDate = P000A55_A94SesEndDate[0];
                  A259SesType = P000A55_A259SesType[0];
                  A286UserGUID = P000A55_A286UserGUID[0];
                  n286UserGUID = P000A55_n286UserGUID[0];
                  A1RepId = P000A55_A1RepId[0];
                  A82SesSts = P000A55_A82SesSts[0];
                  if ( StringUtil.StrCmp(A286UserGUID, AV39Session.gxTpr_User.gxTpr_Guid) == 0 )
                  {
                     if ( DateTime.MinValue == A94SesEndDate )
                     {
                        // Example: the current token is T1 and the user has open type-1 sessions
                        // T1 and T2; only T2 gets end date AV27Now and status "F".
                        if ( StringUtil.StrCmp(A276SesToken, AV39Session.gxTpr_Token) != 0 )
                        {
                           if ( A259SesType == 1 )
                           {
                              AV64doCommit = true;
                              A94SesEndDate = AV27Now;
                              A82SesSts = "F";
                              pr_default.execute(55, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
                              pr_default.close(55);
                              dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                           }
                        }
                     }
                  }
               }
               pr_default.close(53);
               pr_default.readNext(54);
            }
            pr_default.close(54);
            pr_default.close(53);
            pr_default.close(53);
         }
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only when this run is the main one; otherwise they stay open.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }
   }

}
