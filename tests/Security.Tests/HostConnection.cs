using System;
using GeneXus.Application;
using GeneXus.Security.API;

namespace Security.Tests
{
   public static class HostConnection
   {
      private const string AdminRepository = "92b783a2-2a50-4261-8ba7-684fb780967d";

      // The administration repository, loaded into the cache.
      public static SdtCacheRepository Repository(IGxContext context)
      {
         SdtCacheRepository repository;
         new gamloadrepositorycache(context).executeUdp(AdminRepository, true, out repository);
         return repository;
      }

      // The API procedures reach the repository through a connection, as a deployed host does: the
      // connection key of the shipped administration connection in GX_GAMCONNECTIONKEY.
      public static SdtCacheRepository Connect(IGxContext context)
      {
         SdtCacheRepository repository = Repository(context);
         Environment.SetEnvironmentVariable("GX_GAMCONNECTIONKEY", "66b7c004-ca57-4a73-8c00-1b2f190b998c");
         new gamclearcacheinternal(context).execute(repository);
         return repository;
      }

      public static void Disconnect(IGxContext context, SdtCacheRepository repository)
      {
         Environment.SetEnvironmentVariable("GX_GAMCONNECTIONKEY", null);
         new gamclearcacheinternal(context).execute(repository);
      }
   }
}
