/*
 * Builds the XML form of a GAM connection whose only set value is the given configuration key.
 * executePrivate puts the trimmed key on a new connection object created by initialize and
 * serializes it with ToXml. execute and executeUdp return that string. The connection's other
 * members keep whatever values a new object has.
 */
using GeneXus.Core.genexus.common;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class generateconnectiongamxml : GXProcedure
	{
		public generateconnectiongamxml( )
		{
			context = new GxContext( ) ;
            DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public generateconnectiongamxml( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_SysConnCfgKey ,
                           out string aP1_ConnectionXML )
		{
			this.AV9SysConnCfgKey = aP0_SysConnCfgKey;
			// Cleared before the run, so the out value is defined even before executePrivate
			// assigns it.
			this.AV10ConnectionXML = "" ;
			initialize();
			executePrivate();
			aP1_ConnectionXML=this.AV10ConnectionXML;
		}

		public string executeUdp( string aP0_SysConnCfgKey )
		{
			// Returns the XML string that execute also passes out.
			execute(aP0_SysConnCfgKey, out aP1_ConnectionXML);
			return AV10ConnectionXML ;
		}

		public void executeSubmit( string aP0_SysConnCfgKey ,
                                 out string aP1_ConnectionXML )
		{
			generateconnectiongamxml objgenerateconnectiongamxml;
			objgenerateconnectiongamxml = new generateconnectiongamxml();
			objgenerateconnectiongamxml.AV9SysConnCfgKey = aP0_SysConnCfgKey;
			objgenerateconnectiongamxml.AV10ConnectionXML = "" ;
			objgenerateconnectiongamxml.context.SetSubmitInitialConfig(context);
			objgenerateconnectiongamxml.initialize();
			Submit( executePrivateCatch,objgenerateconnectiongamxml);
			aP1_ConnectionXML=this.AV10ConnectionXML;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((generateconnectiongamxml)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The key is trimmed, so leading or trailing spaces never reach the XML.
			AV8Connection_GAM.gxTpr_Key = StringUtil.Trim( AV9SysConnCfgKey);
			AV10ConnectionXML = AV8Connection_GAM.ToXml(true, true, "", "");
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			// A new connection object for every run, so a key from an earlier call never carries
			// into the output.
			AV10ConnectionXML = "";
			AV8Connection_GAM = new SdtConnection_GAM(context);
		}

		private string AV9SysConnCfgKey ;
		private string AV10ConnectionXML ;
		private string aP1_ConnectionXML ;
		private SdtConnection_GAM AV8Connection_GAM ;
	}

}
