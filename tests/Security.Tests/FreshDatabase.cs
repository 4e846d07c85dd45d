using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
   // Points the data layer at a new database file; the program creates it from the shipped schema
   // on first use.
   public class FreshDatabase : IDisposable
   {
      private readonly string file = Path.Combine(Path.GetTempPath(), "security-test-" + Guid.NewGuid().ToString("N") + ".db");

      public FreshDatabase()
      {
         Environment.SetEnvironmentVariable("SECURITY_DB", file);
      }

      public void Dispose()
      {
         File.Delete(file);
      }
   }
}
