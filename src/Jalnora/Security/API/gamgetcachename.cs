/*
 * Builds a cache name from the application's location, followed by a hyphen and the given GAM
 * cache name. executePrivate takes the first segment of the request's script path. When there is
 * no script path, it takes the last folder of the process's current directory instead. execute and
 * executeUdp return the result, while executeSubmit starts the work on a thread pool thread.
 * initialize must run first, because it creates the HTTP request object the path is read from.
 */
using System;
using GeneXus.Utils;
using System.IO;

namespace Jalnora.Security.API
{
    public class gamgetcachename : GeneXus.Procedure.GXProcedure
    {
        private short AV13pos;
        private short AV12EndDirVir;
        private string AV8GAMCacheName;
        private string AV10CacheName;
        private string aP1_CacheName;
        private GeneXus.Http.Server.GxHttpRequest AV9HttpRequest;

        public gamgetcachename( )
        {
            context = new GeneXus.Application.GxContext( );
            GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }

        public gamgetcachename( GeneXus.Application.IGxContext context )
        {
            this.context = context;
            IsMain = false;
        }

        public void release( )
        {
        }

        public void execute( string aP0_GAMCacheName ,
                             out string aP1_CacheName )
        {
            this.AV8GAMCacheName = aP0_GAMCacheName;
            this.AV10CacheName = "" ;
            initialize();
            executePrivate();
            aP1_CacheName=this.AV10CacheName;
        }

        public string executeUdp( string aP0_GAMCacheName )
        {
            this.AV8GAMCacheName = aP0_GAMCacheName;
            this.AV10CacheName = "" ;
            initialize();
            executePrivate();
            aP1_CacheName=this.AV10CacheName;
            return AV10CacheName ;
        }

        public void executeSubmit( string aP0_GAMCacheName ,
                                   out string aP1_CacheName )
        {
            gamgetcachename objgamgetcachename;
            objgamgetcachename = new gamgetcachename();
            objgamgetcachename.AV8GAMCacheName = aP0_GAMCacheName;
            objgamgetcachename.AV10CacheName = "" ;
            objgamgetcachename.context.SetSubmitInitialConfig(context);
            objgamgetcachename.initialize();
            System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamgetcachename);
            aP1_CacheName=this.AV10CacheName;
        }

        private void executePrivateCatch( object stateInfo )
        {
            try
            {
                ((gamgetcachename)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
                GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
                throw e;
            }
        }

        void executePrivate( )
        {
            // Example: the script path "/myapp/oauth/" loses its leading slash and becomes
            // "myapp/oauth/". The first "/" is at position 6, so characters 1–5 give "myapp". A
            // path with no separator is kept whole.
            AV10CacheName = StringUtil.Trim( AV9HttpRequest.ScriptPath);
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10CacheName)) )
            {
               // With an empty script path, the last backslash is searched for from the end. For
               // "C:\inetpub\app" it is at position 11, so the text from position 12 gives "app".
               // With no backslash, the full directory is kept. Positions are 1-based, and
               // Substring takes at most 100 characters.
               AV10CacheName = Directory.GetCurrentDirectory();
               AV13pos = (short)(StringUtil.StringSearchRev( AV10CacheName, "\\", -1));
               if ( AV13pos > 0 )
               {
                  AV10CacheName = StringUtil.Substring( AV10CacheName, AV13pos+1, 100);
               }
            }
            else
            {
               if ( ( StringUtil.StrCmp(StringUtil.Substring( AV10CacheName, 1, 1), "/") == 0 ) || ( StringUtil.StrCmp(StringUtil.Substring( AV10CacheName, 1, 1), "\\") == 0 ) )
               {
                  AV10CacheName = StringUtil.Substring( AV10CacheName, 2, 100);
               }
               // A forward slash is looked for first; a backslash is looked for only when there is
               // no slash.
               AV12EndDirVir = (short)(StringUtil.StringSearch( AV10CacheName, "/", 1));
               if ( AV12EndDirVir > 0 )
               {
                  AV10CacheName = StringUtil.Substring( AV10CacheName, 1, AV12EndDirVir-1);
               }
               else
               {
                  AV12EndDirVir = (short)(StringUtil.StringSearch( AV10CacheName, "\\", 1));
                  if ( AV12EndDirVir > 0 )
                  {
                     AV10CacheName = StringUtil.Substring( AV10CacheName, 1, AV12EndDirVir-1);
                  }
               }
            }
            // The base is trimmed before the suffix is added, so "myapp" with the cache name "x"
            // gives "myapp-x". An empty base still yields a leading hyphen.
            AV10CacheName = StringUtil.Trim( AV10CacheName) + "-" + AV8GAMCacheName;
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
            AV9HttpRequest = new GeneXus.Http.Server.GxHttpRequest( context);
            context.Gx_err = 0;
         }

   }

}
