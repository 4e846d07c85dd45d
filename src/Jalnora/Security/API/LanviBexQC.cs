/*
 * COM+ component, with transactions not supported, whose execute runs the administrator-connection
 * procedure in its own context. Any exception is written to the event log and not rethrown.
 */
using System;
using System.EnterpriseServices;
namespace Jalnora.Security.API {
   [Transaction( TransactionOption.NotSupported)]
   public class lanvibexQC : ServicedComponent, IlanvibexQC
   {
      public void execute( string aP0_pAdminUser ,
                           string aP1_pAdminPass )
      {
         try
         {
            new lanvibex().execute( aP0_pAdminUser,  aP1_pAdminPass);
         }
         catch ( Exception e )
         {
            GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
         }
      }

      public lanvibexQC( )
      {
      }

   }

}
