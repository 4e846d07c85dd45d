using System;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Security.API;
using GeneXus.Utils;
using Mono.Data.Sqlite;

namespace Security.Tests
{
   public static class HostConnection
   {
      private const string AdminRepository = "92b783a2-2a50-4261-8ba7-684fb780967d";

      // The API procedures reach the repository through a connection, as a deployed host does: the
      // connection key in GX_GAMCONNECTIONKEY, the host's connection row under that key, and the
      // repository's connection of the same name and user, whose passwords decrypt to the same
      // text. No program class writes the repository's connection: plain SQL, after ending the
      // program's unit of work so that the file is free. A second call finds the rows there.
      public static SdtCacheRepository Connect(IGxContext context)
      {
         SdtCacheRepository repository;
         GXBaseCollection<SdtErrorSDT> errors;
         new gamloadrepositorycache(context).execute(AdminRepository, false, out repository, out errors);
         SdtSysConnectionConfig host = new SdtSysConnectionConfig(context);
         host.gxTpr_Sysconncfgkey = "host-key";
         host.gxTpr_Sysconncfgrep = AdminRepository;
         host.gxTpr_Sysconncfgname = "host";
         host.gxTpr_Sysconncfguser = "hostuser";
         host.gxTpr_Sysconncfgpwd = Crypto.Encrypt64("hostpw", "conn-key");
         host.Save();
         context.CommitDataStores("HostConnection");
         context.CloseConnections();
         using (SqliteConnection connection = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("SECURITY_DB")))
         {
            connection.Open();
            SqliteCommand command = new SqliteCommand("INSERT OR REPLACE INTO [RepositoryConnection] ([RepId], [RepConName], [RepConUser], [RepConKey], [RepConPwd], [RepConLng], [RepConSrvSpecify], [RepConChaExpire]) VALUES (1, 'host', 'hostuser', 'conn-key', @pwd, 'eng', 0, 0)", connection);
            command.Parameters.AddWithValue("@pwd", Crypto.Encrypt64("hostpw", repository.gxTpr_Key));
            command.ExecuteNonQuery();
         }
         Environment.SetEnvironmentVariable("GX_GAMCONNECTIONKEY", "host-key");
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
