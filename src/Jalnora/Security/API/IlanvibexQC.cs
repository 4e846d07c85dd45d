/*
 * Declares a queued-component interface with one execute method that takes an admin user and a
 * password.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Messaging.Common;
using System.EnterpriseServices;
namespace Jalnora.Security.API
{
   [System.EnterpriseServices.InterfaceQueuingAttribute()]public interface IlanvibexQC
   {
		void execute( string aP0_pAdminUser, string aP1_pAdminPass ) ;
   }
}
