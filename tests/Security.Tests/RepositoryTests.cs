using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   // The repository cache, connection files, scopes, redirects and the COM+ entry.
   public class RepositoryTests : IClassFixture<FreshDatabase>
   {
      private static string Output(Action action)
      {
         StringWriter output = new StringWriter();
         TextWriter console = Console.Out;
         Console.SetOut(output);
         try
         {
            action();
         }
         finally
         {
            Console.SetOut(console);
         }
         return output.ToString().Trim();
      }

      private const string AdminRepository = "92b783a2-2a50-4261-8ba7-684fb780967d";
      private readonly IGxContext context = new GxContext();

      private int CachedRepositoryError()
      {
         SdtCacheRepository cached = new SdtCacheRepository(context);
         cached.gxTpr_Guid = AdminRepository;
         GXBaseCollection<SdtErrorSDT> errors = new gamapirepositorycache(context).executeUdp("GET", ref cached);
         return errors.Count == 0 ? 0 : (int)((SdtErrorSDT)errors.Item(1)).gxTpr_Code;
      }

      [Fact]
      public void RepositoryCacheIsLoadedFromTheDatabaseAndCleared()
      {
         SdtCacheRepository repository;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamloadrepositorycache(context).execute(AdminRepository, true, out repository, out errors);
         Assert.Equal(0, errors.Count);
         Assert.Equal(1, repository.gxTpr_Id);
         Assert.Equal(0, CachedRepositoryError());
         new gamclearcacheinternal(context).execute(repository);
         Assert.Equal(2, CachedRepositoryError());
      }

      // The connection file lives where the program reads it: in the program's own folder.
      private static readonly string ConnectionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "connection.gam");

      [Fact]
      public void ConnectionFileIsWrittenAndItsConnectionReadBackDecrypted()
      {
         SdtCacheRepository repository;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamloadrepositorycache(context).execute(AdminRepository, false, out repository, out errors);
         // The user name as the tool that writes connections stores it: encrypted with the
         // repository key, after a checksum of it.
         SdtSysConnectionConfigSDT config = new SdtSysConnectionConfigSDT(context);
         config.gxTpr_Sysconncfgkey = "file-key";
         config.gxTpr_Sysconncfgrep = AdminRepository;
         config.gxTpr_Sysconncfgname = "main";
         config.gxTpr_Sysconncfguser = Crypto.Encrypt64("appuser" + Crypto.CheckSum("appuser", 6), repository.gxTpr_Key);
         bool saved;
         new savesysconnectionconfig(context).execute(config, out saved, out errors);
         Assert.True(saved);
         try
         {
            string xml = new generateconnectiongamxml(context).executeUdp(" file-key ");
            Assert.Equal(0, new gamsaveconnectiongamtofile(context).executeUdp(AppDomain.CurrentDomain.BaseDirectory, xml).Count);
            GXBaseCollection<SdtConnection> connections = new gamgetfileconnectiongam(context).executeUdp();
            Assert.Equal(1, connections.Count);
            Assert.Equal("main", ((SdtConnection)connections.Item(1)).gxTpr_Name);
            Assert.Equal("appuser", ((SdtConnection)connections.Item(1)).gxTpr_Username);
         }
         finally
         {
            File.Delete(ConnectionFile);
         }
      }

      [Fact]
      public void LegacyConnectionFileMovesIntoConnectionRows()
      {
         File.WriteAllText(ConnectionFile, "<ConnectionCollection><Connection><Repository>" + AdminRepository +
            "</Repository><Name>legacy</Name><UserName>sa</UserName><UserPassword>pw</UserPassword><Type>SQLServer</Type>" +
            "</Connection></ConnectionCollection>");
         try
         {
            string key = new migraconnectiongamfileto405(context).executeUdp();
            Assert.NotEqual("", key);
            GXBaseCollection<SdtConnection> connections = new gamgetfileconnectiongam(context).executeUdp();
            Assert.Equal(1, connections.Count);
            SdtConnection connection = (SdtConnection)connections.Item(1);
            Assert.Equal(key, connection.gxTpr_Key);
            Assert.Equal("legacy", connection.gxTpr_Name);
            Assert.Equal("SQLServer", connection.gxTpr_Type);
         }
         finally
         {
            File.Delete(ConnectionFile);
         }
      }

      [Fact]
      public void ConnectAsAdministratorLoadsLanvibexByName()
      {
         Assert.Equal(">>> Success", Output(() => new dp_connectasadministrator().execute("admin", "admin123")));
      }

      [Fact]
      public void ComponentSignsInThroughLanvibex()
      {
         Assert.Equal(">>> Success", Output(() => new lanvibexQC().execute("admin", "admin123")));
      }
   }
}
