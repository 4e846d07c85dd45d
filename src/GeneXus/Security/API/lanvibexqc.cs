/*
 * Exposes lanvibex as a COM+ serviced component that takes no part in transactions, passing the
 * admin user and password through. Any exception is written to the event log and not rethrown.
 */
using System;
using System.EnterpriseServices;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
	[Transaction(System.EnterpriseServices.TransactionOption.NotSupported)]
	public class lanvibexQC : ServicedComponent, IlanvibexQC
	{
		public void execute( string aP0_pAdminUser ,
							 string aP1_pAdminPass )
		{
			try
			{
				new lanvibex().execute(aP0_pAdminUser, aP1_pAdminPass);
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U6 - Trunk", e);
			}
		}

	}

}
