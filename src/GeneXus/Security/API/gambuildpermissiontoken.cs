/*
               File: GAMBuildPermissionToken
        Description: Build PermissionsToken from Roles collection
       Generated on: 27 December 2019 13:10:16.39
       Program type: Callable routine
          Main DBMS: 
*/
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using System.Xml.Serialization;
namespace GeneXus.Security.API {
   public class gambuildpermissiontoken : GXProcedure
   {
      /// <summary>
      /// Standalone constructor. It creates its own context and loads its data stores. IsMain is
      /// set to true, so cleanup closes this context's connections when the run ends.
      /// </summary>
      public gambuildpermissiontoken( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Used when another procedure makes the call. It shares the caller's context, and IsMain
      /// false leaves that context's connections open in cleanup.
      /// </summary>
      public gambuildpermissiontoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Stores the roles and starts the token empty. initialize must run before executePrivate
      /// because it resets the error code and builds the working role object. The finished token is
      /// then copied to the out parameter.
      /// </summary>
      public void execute( GeneXus.Utils.GXBaseCollection<SdtSessionRoleSDT> aP0_Roles ,
                           out string aP1_PermissionToken )
      {
         this.AV8Roles = aP0_Roles;
         this.AV9PermissionToken = "" ;
         initialize();
         executePrivate();
         aP1_PermissionToken=this.AV9PermissionToken;
      }

      /// <summary>
      /// Does the same run as execute, but hands the token back as the return value.
      /// </summary>
      public string executeUdp( GeneXus.Utils.GXBaseCollection<SdtSessionRoleSDT> aP0_Roles )
      {
         this.AV8Roles = aP0_Roles;
         this.AV9PermissionToken = "" ;
         initialize();
         executePrivate();
         aP1_PermissionToken=this.AV9PermissionToken;
         return AV9PermissionToken ;
      }

      /// <summary>
      /// Builds the token on a fresh instance, whose context is set up from this one by
      /// SetSubmitInitialConfig. The work runs on a thread-pool thread, and the call returns
      /// without waiting for it.
      /// </summary>
      public void executeSubmit( GeneXus.Utils.GXBaseCollection<SdtSessionRoleSDT> aP0_Roles ,
                                 out string aP1_PermissionToken )
      {
         gambuildpermissiontoken objgambuildpermissiontoken;
         objgambuildpermissiontoken = new gambuildpermissiontoken();
         objgambuildpermissiontoken.AV8Roles = aP0_Roles;
         objgambuildpermissiontoken.AV9PermissionToken = "" ;
         objgambuildpermissiontoken.context.SetSubmitInitialConfig(context);
         objgambuildpermissiontoken.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgambuildpermissiontoken);
         aP1_PermissionToken=this.AV9PermissionToken;
      }

      /// <summary>
      /// Thread-pool entry point. Any failure of the background run is written to the event log and
      /// then thrown again.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gambuildpermissiontoken)stateInfo).executePrivate();
         }
         catch ( Exception E )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", E);
            throw E;
         }
      }

      /// <summary>
      /// Concatenates one R:&lt;id&gt;, entry per role. Roles must not be null, because Count is
      /// read unconditionally. An empty collection yields an empty token.
      /// </summary>
      private void executePrivate( )
      {
         AV9PermissionToken = "" ;
         // Sorting happens only with two or more roles. After sorting, the same set of roles
         // produces the same token whatever order it arrived in.
         if ( AV8Roles.Count > 1 )
         {
            AV8Roles.Sort("Id");
         }
         if ( AV8Roles.Count > 0 )
         {
            // Item is addressed from 1, so the index runs from 1 through Count.
            AV13GXV1 = 1;
            while ( AV13GXV1 <= AV8Roles.Count )
            {
               AV10Role = ((SdtSessionRoleSDT)AV8Roles.Item(AV13GXV1));
               // Id is formatted in a 12-character field with no decimals and then trimmed. Every
               // entry ends with a comma, the last one included: two roles sorted as Id 3 then Id
               // 7 give R:3,R:7,.
               AV9PermissionToken = AV9PermissionToken + "R:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV10Role.gxTpr_Id), 12, 0)) + ",";
               AV13GXV1 = (int)(AV13GXV1+1);
            }
         }
         cleanup();
      }

      /// <summary>
      /// CloseOpenCursors has nothing to close here. Connections are closed only when this instance
      /// owns its context (IsMain); exitApplication then ends the run.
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
      /// Called before each executePrivate run. It gives AV10Role a fresh object bound to the
      /// context and clears the context's error code.
      /// </summary>
      public override void initialize( )
      {
         AV10Role = new SdtSessionRoleSDT(context);
         context.Gx_err = 0;
      }

      private string aP1_PermissionToken ;
      private int AV13GXV1 ;
      private string AV9PermissionToken ;
      private GeneXus.Utils.GXBaseCollection<SdtSessionRoleSDT> AV8Roles ;
      private SdtSessionRoleSDT AV10Role ;
   }

}
