using System;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   // The small procedures that need no database, called as the program calls them.
   public class LeafProcedureTests
   {
      private readonly IGxContext context = new GxContext();

      [Fact]
      public void GenerateGuidGivesDistinctHyphenatedGuids()
      {
         string first = new gamgenerateguid(context).executeUdp();
         string second = new gamgenerateguid(context).executeUdp();
         Assert.Matches("^[0-9a-f]{8}-[0-9a-f]{4}-[0-9a-f]{4}-[0-9a-f]{4}-[0-9a-f]{12}$", first);
         Assert.NotEqual(first, second);
      }

      [Fact]
      public void HashSh5IsBase64Sha512AndUnknownModeIsEmpty()
      {
         string expected = Convert.ToBase64String(SHA512.Create().ComputeHash(Encoding.UTF8.GetBytes("guidpass")));
         Assert.Equal(expected, new gamhash(context).executeUdp("sh5", "guidpass"));
         Assert.Equal("", new gamhash(context).executeUdp("SH5", "guidpass"));
      }

      [Fact]
      public void UrlEncodeAndDecodeRoundTrip()
      {
         string encoded = new gamurlencode(context).executeUdp("a b&c");
         Assert.Equal("a+b%26c", encoded);
         Assert.Equal("a b&c", new gamurldecode(context).executeUdp("a%20b%26c"));
      }

      [Fact]
      public void CompleteStringPadsToMultipleOfFour()
      {
         string text = "abcde";
         new gamcompletestringtousebase64(context).execute(ref text);
         Assert.Equal("abcde===", text);
         string even = "abcd";
         new gamcompletestringtousebase64(context).execute(ref even);
         Assert.Equal("abcd", even);
      }

      [Fact]
      public void EmailSyntaxReportsError62OnlyForBadAddress()
      {
         Assert.True(new gamisemailregexp(context).executeUdp("john.doe@example.com"));
         string good = " John.Doe@Example.com ";
         Assert.Equal(0, new gamvalidemailsyntax(context).executeUdp(ref good).Count);
         string bad = "not-an-email";
         GXBaseCollection<SdtErrorSDT> errors = new gamvalidemailsyntax(context).executeUdp(ref bad);
         Assert.Equal(1, errors.Count);
         Assert.Equal(62, ((SdtErrorSDT)errors.Item(1)).gxTpr_Code);
         Assert.NotEqual("", ((SdtErrorSDT)errors.Item(1)).gxTpr_Message);
      }

      [Fact]
      public void DetermineUserNamesSplitsAFullNameAndReturnsItsFlags()
      {
         SdtUserSDT user = new SdtUserSDT(context);
         SdtValidRequiredDataParSDT found = new gamdeterminateusernames(context).executeUdp("Ana Lopez", ref user);
         Assert.Equal("Ana", user.gxTpr_Firstname);
         Assert.Equal("Lopez", user.gxTpr_Lastname.Trim());
         Assert.True(found.gxTpr_Hasfirstname);
         Assert.True(found.gxTpr_Haslastname);
      }

      [Fact]
      public void ConcatErrorsAppendsTheSecondList()
      {
         GXBaseCollection<SdtErrorSDT> errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "genexus.security");
         GXBaseCollection<SdtErrorSDT> more = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "genexus.security");
         SdtErrorSDT error = new SdtErrorSDT(context);
         error.gxTpr_Code = 7;
         errors.Add(error, 0);
         SdtErrorSDT other = new SdtErrorSDT(context);
         other.gxTpr_Code = 8;
         more.Add(other, 0);
         new gamconcaterrors(context).execute(ref errors, more);
         Assert.Equal(2, errors.Count);
         Assert.Equal(8, ((SdtErrorSDT)errors.Item(2)).gxTpr_Code);
      }

      [Fact]
      public void SearchJsonLabelFindsQuotedScalarAndObjectValues()
      {
         SdtCacheRepository repository = new SdtCacheRepository(context);
         string json = "{\"id\":12,\"name\":\"Ann\",\"sub\":{\"a\":1}}";
         string value;
         bool found;
         new gamsearchjsonlabel(context).execute(repository, "", json, "name", out value, out found);
         Assert.Equal("Ann", value);
         new gamsearchjsonlabel(context).execute(repository, "", json, "id", out value, out found);
         Assert.Equal("12", value);
         new gamsearchjsonlabel(context).execute(repository, "", json, "sub", out value, out found);
         Assert.Equal("{\"a\":1}", value);
         new gamsearchjsonlabel(context).execute(repository, "", json, "missing", out value, out found);
         Assert.Equal("", value);
      }

      [Fact]
      public void SearchJsonLabelReadsFormattedJson()
      {
         SdtCacheRepository repository = new SdtCacheRepository(context);
         string json = "{\n  \"name\": \"Ann, Lee\",\n  \"sub\": {\"a\": {\"b\": 1}, \"c\": 2}\n}";
         string value;
         bool found;
         new gamsearchjsonlabel(context).execute(repository, "", json, "name", out value, out found);
         Assert.Equal("Ann, Lee", value);
         new gamsearchjsonlabel(context).execute(repository, "", json, "sub", out value, out found);
         Assert.Equal("{\"a\": {\"b\": 1}, \"c\": 2}", value);
      }
   }
}
