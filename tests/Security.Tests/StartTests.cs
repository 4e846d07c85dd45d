using System;
using System.IO;
using GeneXus.Security.API;
using Xunit;

namespace Security.Tests
{
   // The start, lanvibex, as the command line runs it: the administrator signs in.
   public class StartTests : IClassFixture<FreshDatabase>
   {
      // What the action prints to standard output.
      internal static string Output(Action action)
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

      internal static string Run(string user, string password)
      {
         return Output(() => new lanvibex().execute(user, password));
      }

      [Fact]
      public void AdministratorSignsIn()
      {
         Assert.Equal(">>> Success", Run("admin", "admin123"));
      }

      [Fact]
      public void WrongPasswordPrintsTheErrorsAsJson()
      {
         string output = Run("admin", "wrong");
         Assert.StartsWith("[{\"Code\":11,\"Message\":\"", output);
         Assert.EndsWith(">>> Error", output);
      }

      [Fact]
      public void EmptyUserNamePrintsItsOwnError()
      {
         string output = Run("", "admin123");
         Assert.StartsWith("[{\"Code\":79,", output);
         Assert.EndsWith(">>> Error", output);
      }
   }
}
