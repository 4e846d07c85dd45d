/*
 * Builds a permission token string from a collection of session roles. Each role contributes "R:"
 * followed by its numeric Id and a comma, in ascending Id order. execute and executeUdp fill the
 * instance fields, run initialize and executePrivate, and read the token back. executeSubmit
 * copies the inputs into a new instance and runs it on a thread-pool thread. cleanup closes
 * connections only for a standalone instance.
 */
using System;
using System.Drawing.Imaging;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.Mail.Model;
using GeneXus.Mail.Protocol;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Programs;
using GeneXus.HttpHandlerFactory;
using System.Web.Services.Protocols;
namespace Jalnora.Security.API.Db2ISeries
{
   public class gambuildpermissiontoken : GXProcedure
   {
      public gambuildpermissiontoken( )
      {
         context = new GxContext( );
								DataStoreUtil.LoadDataStores( context);
         context.SetDefaultTheme("Modern");
         IsMain = true;
      }

      public gambuildpermissiontoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( IGxCollection aP0_Roles ,
                           out string aP1_PermissionToken )
      {
         this.AV8Roles = aP0_Roles;
         // The token starts empty, so an empty role collection yields an empty token.
         this.AV9PermissionToken = "" ;
         initialize();
         executePrivate();
         aP1_PermissionToken=this.AV9PermissionToken;
      }

      public string executeUdp( IGxCollection aP0_Roles )
      {
         this.AV8Roles = aP0_Roles;
         this.AV9PermissionToken = "" ;
         initialize();
         executePrivate();
         aP1_PermissionToken=this.AV9PermissionToken;
         return AV9PermissionToken ;
      }

      public void executeSubmit( IGxCollection aP0_Roles ,
                                 out string aP1_PermissionToken )
      {
         gambuildpermissiontoken objgambuildpermissiontoken;
         objgambuildpermissiontoken = new gambuildpermissiontoken();
         objgambuildpermissiontoken.AV8Roles = aP0_Roles;
         objgambuildpermissiontoken.AV9PermissionToken = "" ;
         objgambuildpermissiontoken.context.SetSubmitInitialConfig(context);
         objgambuildpermissiontoken.initialize();
         // The new instance is passed as the work item's state, so executePrivateCatch runs
         // executePrivate on it, not on this object.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback( executePrivateCatch )), objgambuildpermissiontoken);
         aP1_PermissionToken=this.AV9PermissionToken;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gambuildpermissiontoken)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            // The exception is logged before it is rethrown, so the failure is recorded even
            // though no caller is waiting on the pool thread.
            throw e;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV9PermissionToken = "" ;
         // Sorting by Id makes the token independent of the order the roles were supplied in, so
         // the same set of roles yields the same string. With one or zero items there is nothing
         // to reorder.
         if ( AV8Roles.Count > 1 )
         {
            AV8Roles.Sort("Id");
         }
         if ( AV8Roles.Count > 0 )
         {
            // The index runs from 1 to Count inclusive, matching the 1-based Item accessor.
            AV13GXV1 = 1;
            while ( AV13GXV1 <= AV8Roles.Count )
            {
               AV10Role = ((SdtSessionRoleSDT)AV8Roles.Item(AV13GXV1));
               // Each Id is formatted as an integer of up to 12 digits with no decimals and then
               // trimmed. For roles with Ids 7 and 3, the sorted loop produces "R:3,R:7,",
               // including the trailing comma.
               AV9PermissionToken = AV9PermissionToken + "R:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV10Role.gxTpr_Id), 12, 0)) + "," ;
               AV13GXV1 = (int)(AV13GXV1+1);
            }
         }
         cleanup();
      }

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

      public override void initialize( )
      {
         // This gives AV10Role a value before the loop overwrites it with each collection item.
         AV10Role = new SdtSessionRoleSDT(context);
         context.Gx_err = 0;
      }

      private int AV13GXV1 ;
      private string AV9PermissionToken ;
      private string aP1_PermissionToken ;
      [ObjectCollection(ItemType=typeof( SdtSessionRoleSDT ))]
      private IGxCollection AV8Roles ;
      private SdtSessionRoleSDT AV10Role ;
   }

}
