using System;
using System.Collections.Generic;
using GeneXus.Application;
namespace GeneXus.Programs.genexussecuritycommon
{
   // Descriptions of the cookies the security service sets; an unknown name gives "".
   public class gxdomaingamcookies
   {
      private static Dictionary<string, string> domain = new Dictionary<string, string>();

      static gxdomaingamcookies ()
      {
         domain["GAMRememberUser"] = "Remember user";
         domain["GAMSessionEnded"] = "Session ended";
      }

      public static string getDescription( IGxContext context ,
                                           string key )
      {
         string value;
         return domain.TryGetValue(key, out value) ? value : "" ;
      }

   }

}
