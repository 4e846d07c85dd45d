using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Security.API;
using GeneXus.Utils;
using Mono.Data.Sqlite;
using Xunit;

namespace Security.Tests
{
   // The repository cache, connection files, scopes, redirects and the COM+ entry.
   public class RepositoryTests : IClassFixture<FreshDatabase>
   {
      private const string AdminRepository = "92b783a2-2a50-4261-8ba7-684fb780967d";
      // The web application of the administration repository (the GUID gamgetwebapplication uses).
      private const string WebApplication = "8d9934db-05db-4d64-adba-5e0466c3a56f";
      // The connection file lives where the program reads it: in the program's own folder.
      private static readonly string ConnectionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "connection.gam");
      private readonly IGxContext context = new GxContext();

      private long CachedRepositoryError()
      {
         SdtCacheRepository cached = new SdtCacheRepository(context);
         cached.gxTpr_Guid = AdminRepository;
         return SignInTests.Code(new gamapirepositorycache(context).executeUdp("GET", ref cached));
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

      [Fact]
      public void ServerConnectionSetAgainReplacesTheCachedOne()
      {
         SdtCacheRepository repository = HostConnection.Repository(context);
         try
         {
            SdtCacheConnectionSrv first = new SdtCacheConnectionSrv(context);
            first.gxTpr_Name = "spare";
            first.gxTpr_Username = "first";
            Assert.Equal(0, new gamsetconnectionsrv(context).executeUdp(repository, first).Count);
            SdtCacheConnectionSrv second = new SdtCacheConnectionSrv(context);
            second.gxTpr_Name = "spare";
            second.gxTpr_Username = "second";
            Assert.Equal(0, new gamsetconnectionsrv(context).executeUdp(repository, second).Count);

            SdtCacheRepository cached = new SdtCacheRepository(context);
            cached.gxTpr_Guid = AdminRepository;
            Assert.Equal(0, SignInTests.Code(new gamapirepositorycache(context).executeUdp("GET", ref cached)));
            SdtCacheConnectionCli client = new SdtCacheConnectionCli(context);
            client.gxTpr_Repository = AdminRepository;
            client.gxTpr_Name = "spare";
            SdtCacheConnectionSrv found;
            Assert.Equal(0, new gamgetconnectionsrv(context).executeUdp(cached, client, out found).Count);
            Assert.Equal("second", found.gxTpr_Username);
         }
         finally
         {
            new gamclearcacheinternal(context).execute(repository);
         }
      }

      [Fact]
      public void ForcedConnectionFileReadReplacesTheCachedConnections()
      {
         SdtCacheRepository repository = HostConnection.Connect(context);
         try
         {
            SdtGAMGeneralSettingSDT settings = new SdtGAMGeneralSettingSDT(context);
            GXBaseCollection<SdtErrorSDT> errors;
            Assert.Equal(1, new gamgetcacheconnectiongam(context).executeUdp(settings, false, out errors).Count);
            // The host drops its connection key: the forced read finds no connection, and a later
            // read through the cache must not bring back the old one.
            Environment.SetEnvironmentVariable("GX_GAMCONNECTIONKEY", null);
            Assert.Equal(0, new gamgetcacheconnectiongam(context).executeUdp(settings, true, out errors).Count);
            Assert.Equal(0, new gamgetcacheconnectiongam(context).executeUdp(settings, false, out errors).Count);
         }
         finally
         {
            HostConnection.Disconnect(context, repository);
         }
      }

      [Fact]
      public void ConnectionFileIsWrittenAndItsConnectionReadBackDecrypted()
      {
         SdtCacheRepository repository = HostConnection.Repository(context);
         GXBaseCollection<SdtErrorSDT> errors;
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
            "</Repository><Name>legacy</Name><UserName>sa</UserName><UserPassword>pw</UserPassword><Type>LAN</Type>" +
            "</Connection></ConnectionCollection>");
         try
         {
            string key = new getconnectionkey(context).executeUdp();
            Assert.NotEqual("", key);
            GXBaseCollection<SdtConnection> connections = new gamgetfileconnectiongam(context).executeUdp();
            Assert.Equal(1, connections.Count);
            SdtConnection connection = (SdtConnection)connections.Item(1);
            Assert.Equal(key, connection.gxTpr_Key);
            Assert.Equal("legacy", connection.gxTpr_Name);
            Assert.Equal("LAN", connection.gxTpr_Type);
         }
         finally
         {
            File.Delete(ConnectionFile);
         }
      }

      [Fact]
      public void LegacyConnectionsEachKeepOnlyTheirOwnProperties()
      {
         // A key holds one connection per repository, so the second connection names another one.
         File.WriteAllText(ConnectionFile, "<ConnectionCollection>" +
            "<Connection><Repository>" + AdminRepository + "</Repository><Name>first</Name><UserName>sa</UserName><UserPassword>pw</UserPassword>" +
            "<Type>LAN</Type><Properties><Property><Id>Host</Id><Value>one</Value></Property></Properties></Connection>" +
            "<Connection><Repository>b5e1c8a0-4f3d-4c55-9a1e-7d2f6b3c9e10</Repository><Name>second</Name><UserName>sa</UserName><UserPassword>pw</UserPassword>" +
            "<Type>LAN</Type><Properties><Property><Id>Port</Id><Value>two</Value></Property></Properties></Connection>" +
            "</ConnectionCollection>");
         try
         {
            new getconnectionkey(context).executeUdp();
            GXBaseCollection<SdtConnection> connections = new gamgetfileconnectiongam(context).executeUdp();
            Assert.Equal(2, connections.Count);
            foreach ( SdtConnection connection in connections )
            {
               Assert.Equal(1, connection.gxTpr_Properties.Count);
               Assert.Equal(connection.gxTpr_Name == "first" ? "Host" : "Port", ((SdtConnection_Property)connection.gxTpr_Properties.Item(1)).gxTpr_Id);
            }
         }
         finally
         {
            File.Delete(ConnectionFile);
         }
      }

      // No program class writes applications: the test inserts the administration repository's
      // web application, its scope properties and its environment with plain SQL, after ending
      // the program's unit of work so that the file is free.
      private SdtCacheRepository RepositoryWithWebApplication()
      {
         SdtCacheRepository repository = HostConnection.Repository(context);
         context.CloseConnections();
         using (SqliteConnection connection = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("SECURITY_DB")))
         {
            connection.Open();
            using (SqliteCommand command = new SqliteCommand("SELECT COUNT(*) FROM [Application] WHERE [AppGUID] = @guid", connection))
            {
               command.Parameters.AddWithValue("@guid", WebApplication);
               if ( (long)command.ExecuteScalar() > 0 )
                  return repository;
               command.CommandText = "INSERT INTO [Application] ([AppId], [RepId], [AppGUID], [AppCliId], [AppName], [AppCliAllowRemoteAuth], [AppCliAllowGetUserRoles]) VALUES (2, 1, @guid, 'web-client', 'Web', 1, 0);" +
                  "INSERT INTO [ApplicationProp] ([RepId], [AppId], [AppPropToken], [AppPropId], [AppPropValue]) VALUES (1, 2, '*', 'ClientAllowGetUserData', '1'), (1, 2, '*', 'ClientAllowAdditionalScope', 'orders+stock');" +
                  "INSERT INTO [ApplicationEnvironment] ([AppEnvId], [AppId], [RepId], [AppEnvGUID], [AppEnvName], [AppEnvSrvHttps], [AppEnvSrvHost], [AppEnvSrvPort], [AppEnvSrvVirDir]) VALUES (1, 2, 1, @guid, 'main', 1, 'example.com', 8443, 'shop')";
               command.ExecuteNonQuery();
            }
         }
         return repository;
      }

      [Fact]
      public void ScopesAreCheckedAgainstTheApplicationRows()
      {
         SdtCacheRepository repository = RepositoryWithWebApplication();
         SdtApplicationSDT application = new SdtApplicationSDT(context);
         new gamgetcacheapplicationdata(context).execute(repository, 0, "", "web-client", ref application);
         string scope = "gam_user_data Stock";
         SdtGAMApplicationValidScopes_SDT scopes;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamapplicationvalidscopes(context).execute(repository, application, "web", ref scope, out scopes, out errors);
         Assert.Equal(0, errors.Count);
         Assert.True(scopes.gxTpr_Gam_user_data);
         Assert.Equal("stock", ((SdtGAMApplicationValidScopes_SDT_CustomItem)scopes.gxTpr_Custom.Item(1)).gxTpr_Scope);
         scope = "gam_user_roles";
         new gamapplicationvalidscopes(context).execute(repository, application, "web", ref scope, out scopes, out errors);
         Assert.Equal(234, ((SdtErrorSDT)errors.Item(1)).gxTpr_Code);
      }

      [Fact]
      public void WebApplicationUrlIsBuiltFromItsEnvironment()
      {
         SdtCacheRepository repository = RepositoryWithWebApplication();
         SdtApplicationSDT application;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamgetwebapplication(context).execute(repository, out application, out errors);
         Assert.Equal(0, errors.Count);
         Assert.Equal("https://example.com:8443/shop/", application.gxTpr_Environment.gxTpr_Url);
      }

      [Fact]
      public void ConnectAsAdministratorLoadsLanvibexByName()
      {
         Assert.Equal(">>> Success", StartTests.Output(() => new dp_connectasadministrator().execute("admin", "admin123")));
      }

      [Fact]
      public void ComponentSignsInThroughLanvibex()
      {
         Assert.Equal(">>> Success", StartTests.Output(() => new lanvibexQC().execute("admin", "admin123")));
      }
   }
}
