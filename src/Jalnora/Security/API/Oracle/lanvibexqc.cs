/*
 * Exposes the lanvibex procedure as a COM+ serviced component that takes no part in transactions,
 * passing the admin user and password straight through.
 */
namespace Jalnora.Security.API.Oracle {
   using System;
   using GeneXus.Data;
   using System.EnterpriseServices;
   
   [Transaction (TransactionOption.NotSupported)]
   public class lanvibexQC : ServicedComponent, IlanvibexQC
   {
      public void execute( string aP0_pAdminUser ,
                           string aP1_pAdminPass )
      {
         try
         {
            new Jalnora.Security.API.Oracle.lanvibex().execute( aP0_pAdminUser, aP1_pAdminPass );
         }
         catch (Exception e)
         {
            // Exceptions are logged and printed, not rethrown, so callers see no failure.
            GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            Console.WriteLine(e.ToString());
         }
      }
   }
}
