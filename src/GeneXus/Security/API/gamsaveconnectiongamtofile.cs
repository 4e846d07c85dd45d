/*
 * Writes a GAM connection XML string to a connection.gam file and clears the GAM cache when the
 * write succeeds. executePrivate completes the path and writes the text as it is through
 * GXXMLWriter. It turns any exception into a status message and an error 31 entry in the returned
 * collection. execute, executeUdp and executeSubmit differ only in how they run the procedure and
 * hand back the errors.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.XML;
using System;
namespace GeneXus.Security.API {
public class gamsaveconnectiongamtofile : GXProcedure
{

	public gamsaveconnectiongamtofile( )
	{
		context = new Application.GxContext( ) ;
		DataStoreUtil.LoadDataStores( context) ;
		IsMain = true ;
		context.SetDefaultTheme("Modern", false);
	}

	public gamsaveconnectiongamtofile( IGxContext context )
	{
		this.context = context;
		IsMain = false;
	}

	public void execute( string aP0_FilePath ,
						 string aP1_ConnectionXML ,
						 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
	{
		this.AV11FilePath = aP0_FilePath;
		this.AV8ConnectionXML = aP1_ConnectionXML;
		this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
		initialize();
		executePrivate();
		aP2_Errors=this.AV10Errors;
	}

	public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_FilePath ,
													 string aP1_ConnectionXML )
	{
		execute(aP0_FilePath, aP1_ConnectionXML, out aP2_Errors);
		return AV10Errors ;
	}

	public void executeSubmit( string aP0_FilePath ,
							   string aP1_ConnectionXML ,
							   out GXBaseCollection<SdtErrorSDT> aP2_Errors )
	{
		gamsaveconnectiongamtofile objgamsaveconnectiongamtofile;
		objgamsaveconnectiongamtofile = new gamsaveconnectiongamtofile();
		objgamsaveconnectiongamtofile.AV11FilePath = aP0_FilePath;
		objgamsaveconnectiongamtofile.AV8ConnectionXML = aP1_ConnectionXML;
		objgamsaveconnectiongamtofile.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
		objgamsaveconnectiongamtofile.context.SetSubmitInitialConfig(context);
		objgamsaveconnectiongamtofile.initialize();
		Submit( executePrivateCatch,objgamsaveconnectiongamtofile);
		aP2_Errors=this.AV10Errors;
	}

	/// <summary>
	/// Entry point for Submit: runs the instance passed as state, logs any exception to the event
	/// log and rethrows it.
	/// </summary>
	void executePrivateCatch( object stateInfo )
	{
		try
		{
			((gamsaveconnectiongamtofile)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
			throw ;
		}
	}

	void executePrivate( )
	{
		// A path not ending in connection.gam is treated as a directory. For example, "/data"
		// becomes "/data" plus the separator plus "connection.gam", while "/data/myconnection.gam"
		// stays as it is because it ends with that text.
		if ( ! StringUtil.EndsWith(AV11FilePath, "connection.gam") )
		{
			AV11FilePath = AV11FilePath + AV15File.Separator + "connection.gam";
		}
		AV12Message = "";
		// Any failure while opening, writing or closing is caught and its message kept, so an
		// empty message afterwards means the write succeeded.
		try
		{
			AV14XMLWriter.Open(AV11FilePath);
			AV14XMLWriter.WriteRawText(AV8ConnectionXML);
			AV14XMLWriter.Close();
		}
		catch ( Exception e )
		{
			AV12Message = e.Message;
		}
		if ( ! ( StringUtil.Len( StringUtil.RTrim( AV12Message)) == 0 ) )
		{
			// The first text, naming the program and the exception message, goes only to the
			// status output. The error added to the collection carries the second text, which
			// includes the whole XML.
			AV13Text = StringUtil.Format( "Error when %1 write connection.gam - %2", AV17Pgmname, StringUtil.Trim( AV12Message), "", "", "", "", "", "", "");
			context.StatusMessage( AV13Text);
			AV13Text = StringUtil.Format( "Error ocurred when saving connection.gam - XML: %1", AV8ConnectionXML, "", "", "", "", "", "", "", "");
			AV9Error = new SdtErrorSDT(context);
			AV9Error.gxTpr_Code = 31;
			AV9Error.gxTpr_Message = AV13Text;
			AV10Errors.Add(AV9Error, 0);
		}
		else
		{
			// The cache is cleared only after a successful write, using a newly created cache
			// repository.
			new gamclearcache(context ).execute( AV16CacheRepository) ;
		}
		cleanup();
	}

	/// <summary>
	/// Closes connections only when this instance owns its context, then ends the program through
	/// ExitApp.
	/// </summary>
	public override void cleanup( )
	{
		   CloseOpenCursors();
		   if ( IsMain )
		   {
			   context.CloseConnections();
		   }
		   ExitApp();
	}

	protected void CloseOpenCursors( )
	{
	}

	public override void initialize( )
	{
		AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		// Used only for its path separator.
		AV15File = new GxFile( context.GetPhysicalPath());
		AV12Message = "";
		AV14XMLWriter = new GXXMLWriter(context.GetPhysicalPath());
		AV13Text = "";
		AV17Pgmname = "";
		AV9Error = new SdtErrorSDT(context);
		AV16CacheRepository = new SdtCacheRepository(context);
		AV17Pgmname = "GAMSaveConnectionGamToFile";
		AV17Pgmname = "GAMSaveConnectionGamToFile";
	}

	private string AV17Pgmname ;
	private string AV12Message ;
	private string AV13Text ;
	private string AV11FilePath ;
	private string AV8ConnectionXML ;
	private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
	private GXXMLWriter AV14XMLWriter ;
	private GXBaseCollection<SdtErrorSDT> AV10Errors ;
	private GxFile AV15File ;
	private SdtErrorSDT AV9Error ;
	private SdtCacheRepository AV16CacheRepository ;
}

}
