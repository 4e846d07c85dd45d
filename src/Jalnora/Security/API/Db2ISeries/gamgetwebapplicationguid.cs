/*
 * Finds the web application's GUID. It first asks the GAM cache, using the cache name that
 * gamgetcachename returns for "ConectionGAM" and the key "application.gam". On a cache miss it
 * reads the "application.gam" XML file into an application SDT and takes its Id. Call initialize
 * before executePrivate, because it builds the cache, file and XML reader objects that
 * executePrivate uses. A blank Id yields an empty string.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.XML;
using System;
using System.Threading;
namespace Jalnora.Security.API.Db2ISeries
{
	public class gamgetwebapplicationguid : GXProcedure
	{
		public gamgetwebapplicationguid( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgetwebapplicationguid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_AppGUID )
		{
			this.AV9AppGUID = "" ;
			initialize();
			executePrivate();
			aP0_AppGUID=this.AV9AppGUID;
		}

		public string executeUdp( )
		{
			this.AV9AppGUID = "" ;
			initialize();
			executePrivate();
			aP0_AppGUID=this.AV9AppGUID;
			return AV9AppGUID ;
		}

		public void executeSubmit( out string aP0_AppGUID )
		{
			gamgetwebapplicationguid objgamgetwebapplicationguid;
			objgamgetwebapplicationguid = new gamgetwebapplicationguid();
			objgamgetwebapplicationguid.AV9AppGUID = "" ;
			objgamgetwebapplicationguid.context.SetSubmitInitialConfig(context);
			objgamgetwebapplicationguid.initialize();
			ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgetwebapplicationguid);
			aP0_AppGUID=this.AV9AppGUID;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetwebapplicationguid)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// GXt_char1 is a scratch variable that receives the out value from gamgetcachename.
			GXt_char1 = AV11CacheName;
			new gamgetcachename(context ).execute(  "ConectionGAM", out  GXt_char1) ;
			AV11CacheName = GXt_char1;
			AV10CacheKey = "application.gam" ;
			AV14String = AV8GAMCache.getcache(AV11CacheName, AV10CacheKey)
			;
			// A value that is empty or only spaces counts as a cache miss, and the code falls
			// through to the file.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14String)) )
			{
				// Substring is 1-based here, so this keeps the first 40 characters of the trimmed
				// value. A 36-character GUID with trailing blanks comes back as the 36 characters,
				// untrimmed of nothing else.
				AV9AppGUID = StringUtil.Substring( StringUtil.Trim( AV14String), 1, 40) ;
				cleanup();
				return  ;
			}
			AV12FileName = "" ;
			AV19WebInfPath = AV18File.Separator+"WEB-INF" ;
			if ( StringUtil.StringSearch( AV12FileName, "/", 1) > 0 )
			{
				AV12FileName = AV12FileName + "/" ;
			}
			else
			{
				if ( StringUtil.StringSearch( AV12FileName, "\\", 1) > 0 )
				{
					AV12FileName = AV12FileName + "\\" ;
				}
			}
			// The name ends up as "application.gam"; the reader opening it was built in initialize
			// with the context's physical path.
			AV12FileName = AV12FileName + "application.gam" ;
			AV15XMLReader.Open(AV12FileName);
			// Read moves to the first node, and ReadRawXML returns that element's raw XML for
			// FromXml to load into the application SDT.
			AV15XMLReader.Read();
			AV17RawXml = AV15XMLReader.ReadRawXML();
			AV16Application_GAM.FromXml(AV17RawXml, "");
			AV15XMLReader.Close();
			// A blank Id maps to an empty string rather than spaces.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16Application_GAM.gxTpr_Id)) )
			{
				AV9AppGUID = AV16Application_GAM.gxTpr_Id;
			}
			else
			{
				AV9AppGUID = "";
			}
			cleanup();
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}

			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		#region Declarations

		public override void initialize( )
		{
			AV11CacheName = "";
			GXt_char1 = "";
			AV10CacheKey = "";
			AV14String = "";
			AV8GAMCache = new SdtGAMCache(context);
			AV12FileName = "";
			AV19WebInfPath = "";
			AV18File = new GxFile(context.GetPhysicalPath());
			AV15XMLReader = new GXXMLReader(context.GetPhysicalPath());
			AV17RawXml = "";
			AV16Application_GAM = new SdtApplication_GAM(context);
			context.Gx_err = 0;
		}

		private string AV9AppGUID ;
		private string AV11CacheName ;
		private string GXt_char1 ;
		private string AV10CacheKey ;
		private string AV14String ;
		private string AV12FileName ;
		private string AV19WebInfPath ;
		private string AV17RawXml ;
		private SdtGAMCache AV8GAMCache ;
		private string aP0_AppGUID ;
		private GXXMLReader AV15XMLReader ;
		private GxFile AV18File ;
		private SdtApplication_GAM AV16Application_GAM ;

		#endregion
	}
}
