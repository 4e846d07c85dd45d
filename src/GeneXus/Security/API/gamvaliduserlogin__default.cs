/*
 * Declares the one query that reads enabled authentication types for a given repository id and
 * type name from the GAM data store, and copies each result row into the caller's typed buffers.
 * getCursors builds the shared cursor definitions on first use and wraps them in a ForEachCursor.
 */
using System;
using System.Data.OleDb;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Deploy.GenerationAPI.Serialization;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Webpanels;
using GeneXus.WebServices;
using GeneXus.WebServices.Jwt;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using GeneXus.Services;
using GeneXus.Messaging;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	public class gamvaliduserlogin__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			// The definitions are kept in the static def field, so every instance shares them
			// after the first call.
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP001B2;
				 prmP001B2 = new Object[] {
				new ParDef("AV14Cach_1Authenticationmaste",GXType.Int32,9,0) ,
				new ParDef("AV28UserAuthTypeName",GXType.NChar,60,0){ChkEmpty=true}
				} ;
				 // Parameters bind in the order of prmP001B2: the repository id first, then the
				 // type name. Only rows whose AutTypeIsEna is 1 are returned.
				 def= new CursorDef[] {
					 new CursorDef("P001B2", "SELECT AutTypeIsEna, AutTypeName, RepId, AutTypeType FROM AuthenticationType WHERE (RepId = :AV14Cach_1Authenticationmaste and AutTypeName = :AV28UserAuthTypeName) AND (AutTypeIsEna = 1) ORDER BY RepId, AutTypeName ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP001B2, 1,GxCacheFrequency.HARDLY_EVER,false,true )
				 };
			}
		}

		public void getResults( int cursor ,
								 IFieldGetter rslt ,
								 Object[] buf )
		{
			switch ( cursor )
			{
					// Buffer slots follow the SELECT column order: enabled flag, name of up to 60
					// characters, repository id, and type of up to 30 characters. Any other cursor
					// index leaves buf unchanged.
					case 0 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((string[]) buf[1])[0] = rslt.getString(2, 60);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((string[]) buf[3])[0] = rslt.getString(4, 30);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			// Links this helper to the data store named "GAM".
			return "GAM";
		}

	}

}
