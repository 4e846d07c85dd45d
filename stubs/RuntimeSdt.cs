// Stand-in for the missing runtime: its data types (client information, runtime) and the
// external objects the code calls (hashing, cache, dynamic call, JWT, AES-GCM, TOTP, and the
// client of the external login web service).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;

namespace GeneXus.Core.genexus.client
{
   // Information about the client device. A process that is not called from a device has no
   // device id, so Id stays empty unless the host sets it.
   public class SdtClientInformation : GxUserType
   {
      public SdtClientInformation( IGxContext context ) : base(context) { gxTpr_Id = ""; }
      public string gxTpr_Id { get; set; }
   }
}

namespace GeneXus.Core.genexus.common
{
   public class SdtRuntime
   {
      public SdtRuntime( IGxContext context ) { }

      // An unset variable reads as "".
      public string getenvironmentvariable( string name )
      {
         return Environment.GetEnvironmentVariable(name) ?? "";
      }
   }
}

namespace GeneXus.Security.API
{
   public class SdtCryptographicHash
   {
      private string algorithm = "SHA512";
      private const string alphanumeric = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

      public SdtCryptographicHash( IGxContext context ) { }

      public SdtCryptographicHash create( string alg )
      {
         SdtCryptographicHash hash = new SdtCryptographicHash(null);
         hash.algorithm = alg.Trim();
         return hash;
      }

      // Base64 of the hash of the UTF-8 text.
      public string computehash( string text )
      {
         using (HashAlgorithm alg = HashAlgorithm.Create(algorithm))
         {
            return Convert.ToBase64String(alg.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
         }
      }

      // length random decimal digits.
      public string randomsecure( int length )
      {
         return Random(length, "0123456789");
      }

      public string randomsecurealphanumeric( int length )
      {
         return Random(length, alphanumeric);
      }

      private static string Random( int length, string chars )
      {
         StringBuilder sb = new StringBuilder();
         byte[] b = new byte[4];
         using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
         {
            while (sb.Length < length)
            {
               rng.GetBytes(b);
               uint v = BitConverter.ToUInt32(b, 0);
               // Values of the incomplete last block are dropped so every character is equally likely.
               if (v < uint.MaxValue - uint.MaxValue % (uint)chars.Length)
                  sb.Append(chars[(int)(v % (uint)chars.Length)]);
            }
         }
         return sb.ToString();
      }
   }

   // A process-wide store of named caches of string values, apart from CacheAPI's.
   public class SdtGAMCache
   {
      private static readonly ConcurrentDictionary<string, CacheAPI> caches = new ConcurrentDictionary<string, CacheAPI>();

      public SdtGAMCache( IGxContext context ) { }

      private static CacheAPI Cache( string name )
      {
         return caches.GetOrAdd(name ?? "", n => new CacheAPI());
      }

      public void addcache( string name, string key, string value )
      {
         Cache(name).Set(key, value, 0);
      }

      // A missing key reads as "".
      public string getcache( string name, string key )
      {
         return Cache(name).Get(key);
      }

      public void removecache( string name, string key )
      {
         Cache(name).Remove(key);
      }
   }

   // Calls a method of a class by name: a class of this program, else one in the file the caller
   // names (relative to the exe's folder). isStatic tells a static method from an
   // instance method (the instance is made with a constructor taking the context, or none).
   // The method takes the string arguments and gives its output as its string result or in a
   // last out parameter. The result is false when the class or method is missing or the call fails.
   public class SdtDynamicCall
   {
      private IGxContext context;

      public SdtDynamicCall( IGxContext context ) { this.context = context; }

      public bool execute( string fileName, string className, bool isStatic, string methodName, string input, out string output )
      {
         return Call(fileName, className, isStatic, methodName, new string[] { input }, out output);
      }

      public bool executeeventhandler( string fileName, string className, bool isStatic, string methodName, string eventName, string input, out string output )
      {
         return Call(fileName, className, isStatic, methodName, new string[] { eventName, input }, out output);
      }

      private bool Call( string fileName, string className, bool isStatic, string methodName, string[] args, out string output )
      {
         output = "";
         Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className, false, true)).FirstOrDefault(t => t != null);
         string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
         if (type == null && File.Exists(file))
            type = Assembly.LoadFrom(file).GetType(className, false, true);
         if (type == null)
            return false;
         BindingFlags flags = BindingFlags.Public | BindingFlags.IgnoreCase | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
         MethodInfo method = type.GetMethods(flags).FirstOrDefault(m => string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase)
            && (m.GetParameters().Length == args.Length || m.GetParameters().Length == args.Length + 1));
         if (method == null)
            return false;
         try
         {
            object target = null;
            if (!isStatic)
               target = type.GetConstructor(new Type[] { typeof(IGxContext) }) != null ? Activator.CreateInstance(type, context) : Activator.CreateInstance(type);
            object[] parms = new object[method.GetParameters().Length];
            Array.Copy(args, parms, args.Length);
            object result = method.Invoke(target, parms);
            if (parms.Length > args.Length)
               output = Convert.ToString(parms[args.Length]) ?? "";
            else
               output = Convert.ToString(result) ?? "";
            return !(result is bool) || (bool)result;
         }
         catch (TargetInvocationException e)
         {
            output = e.InnerException.Message;
            return false;
         }
      }
   }

   // RFC 6238 time-based one-time passwords with a Base32 secret.
   public class SdtTOTPAuthenticator
   {
      public SdtTOTPAuthenticator( IGxContext context ) { }

      // The code of the current time step and of the steps just before and after are accepted.
      public bool verifytotpcode( string secret, string code, string algorithm, int digits, int period )
      {
         byte[] key = Base32(secret ?? "");
         if (key == null || key.Length == 0 || string.IsNullOrEmpty(code))
            return false;
         long step = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds / period;
         for (long s = step - 1; s <= step + 1; s++)
         {
            if (Code(key, s, algorithm, digits) == code.Trim())
               return true;
         }
         return false;
      }

      private static string Code( byte[] key, long step, string algorithm, int digits )
      {
         byte[] counter = BitConverter.GetBytes(step);
         if (BitConverter.IsLittleEndian)
            Array.Reverse(counter);
         HMAC hmac;
         switch ((algorithm ?? "").Trim().ToUpperInvariant())
         {
            case "SHA256": hmac = new HMACSHA256(key); break;
            case "SHA512": hmac = new HMACSHA512(key); break;
            default: hmac = new HMACSHA1(key); break;
         }
         byte[] h;
         using (hmac) { h = hmac.ComputeHash(counter); }
         int offset = h[h.Length - 1] & 0x0f;
         long bin = ((h[offset] & 0x7f) << 24) | (h[offset + 1] << 16) | (h[offset + 2] << 8) | h[offset + 3];
         return (bin % (long)Math.Pow(10, digits)).ToString().PadLeft(digits, '0');
      }

      // RFC 4648 Base32; spaces and padding are ignored, any other foreign character gives null.
      private static byte[] Base32( string text )
      {
         const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
         List<byte> bytes = new List<byte>();
         int buffer = 0, bits = 0;
         foreach (char c in text.ToUpperInvariant())
         {
            if (c == ' ' || c == '=')
               continue;
            int v = alphabet.IndexOf(c);
            if (v < 0)
               return null;
            buffer = (buffer << 5) | v;
            bits += 5;
            if (bits >= 8)
            {
               bytes.Add((byte)(buffer >> (bits - 8)));
               bits -= 8;
            }
         }
         return bytes.ToArray();
      }
   }

   // Client of the external login web service, version 1.0: posts the input as JSON to the
   // location set with SoapParm.getlocation(context, "gamwslogin_v10") and reads the JSON reply.
   public class Sdtgamwslogin_v10
   {
      private IGxContext context;

      public Sdtgamwslogin_v10( IGxContext context ) { this.context = context; }

      public Sdtgamwslogin_v10GAMWSLoginOutSDT execute( Sdtgamwslogin_v10GAMWSLoginInSDT input )
      {
         Sdtgamwslogin_v10GAMWSLoginOutSDT output = new Sdtgamwslogin_v10GAMWSLoginOutSDT(context);
         string reply = WSLoginClient.Post(context, "gamwslogin_v10", input.ToJSonString(false, true));
         if (!string.IsNullOrEmpty(reply))
            output.FromJSonString(reply);
         return output;
      }
   }

   // Version 2.0 of the same client, at the location "gamwslogin_v20".
   public class Sdtgamwslogin_v20
   {
      private IGxContext context;

      public Sdtgamwslogin_v20( IGxContext context ) { this.context = context; }

      public Sdtgamwslogin_v20GAMWSLoginOutSDT execute( Sdtgamwslogin_v20GAMWSLoginInSDT input )
      {
         Sdtgamwslogin_v20GAMWSLoginOutSDT output = new Sdtgamwslogin_v20GAMWSLoginOutSDT(context);
         string reply = WSLoginClient.Post(context, "gamwslogin_v20", input.ToJSonString(false, true));
         if (!string.IsNullOrEmpty(reply))
            output.FromJSonString(reply);
         return output;
      }
   }

   internal static class WSLoginClient
   {
      // Posts body to http(s)://Host[:Port]/BaseUrl ResourceName of the named location. A failed
      // call gives "" and leaves its status and message for context.GetSoapErr/GetSoapErrMsg.
      public static string Post( IGxContext context, string locationName, string body )
      {
         GxLocation location = SoapParm.getlocation(context, locationName);
         int port = Convert.ToInt32(location.Port);
         string url = (Convert.ToInt32(location.Secure) > 0 ? "https://" : "http://") + Convert.ToString(location.Host)
            + (port > 0 ? ":" + port : "") + "/" + Convert.ToString(location.BaseUrl).TrimStart('/') + Convert.ToString(location.ResourceName);
         context.SetSoapErr(0, "");
         try
         {
            using (WebClient client = new WebClient())
            {
               client.Encoding = Encoding.UTF8;
               client.Headers[HttpRequestHeader.ContentType] = "application/json";
               return client.UploadString(url, "POST", body);
            }
         }
         catch (WebException e)
         {
            HttpWebResponse response = e.Response as HttpWebResponse;
            context.SetSoapErr(response != null ? (int)response.StatusCode : 1, response != null ? response.StatusDescription : e.Message);
            return "";
         }
      }
   }
}

namespace GeneXus.Programs.securityapicommons
{
   public class SdtBase64Encoder
   {
      public SdtBase64Encoder( IGxContext context ) { }

      public string fromstringhexatobase64( string hex )
      {
         return Convert.ToBase64String(Hex.ToBytes(hex));
      }
   }

   public class SdtSymmetricKeyGenerator
   {
      public SdtSymmetricKeyGenerator( IGxContext context ) { }

      // A random nonce of the given number of bits, as hexadecimal text.
      public string dogeneratenonce( string type, int bits )
      {
         byte[] b = new byte[bits / 8];
         using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) { rng.GetBytes(b); }
         return Hex.FromBytes(b);
      }
   }

   // The error state the security API's objects report; an empty code is no error.
   public class ErrorState
   {
      private string errorCode = "";
      private string errorDescription = "";

      public bool haserror( ) { return errorCode != ""; }
      public string geterrorcode( ) { return errorCode; }
      public string geterrordescription( ) { return errorDescription; }

      // Sets the error ("" clears it) and gives the empty result.
      protected string Fail( string code, string description )
      {
         errorCode = code;
         errorDescription = description;
         return "";
      }
   }

   internal static class Hex
   {
      public static byte[] ToBytes( string hex )
      {
         hex = (hex ?? "").Trim();
         byte[] b = new byte[hex.Length / 2];
         for (int i = 0; i < b.Length; i++)
            b[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
         return b;
      }

      public static string FromBytes( byte[] b )
      {
         return BitConverter.ToString(b).Replace("-", "");
      }
   }
}

namespace GeneXus.Programs.genexuscryptography
{
   using GeneXus.Programs.securityapicommons;

   // Authenticated encryption with AES in Galois/Counter mode (NIST SP 800-38D). Key and nonce are
   // hexadecimal, the result is Base64 of the cipher text followed by the tag.
   public class SdtSymmetricBlockCipher : ErrorState
   {
      public SdtSymmetricBlockCipher( IGxContext context ) { }

      public string doaeadencrypt( string algorithm, string mode, string keyHex, int macSize, string nonceHex, string plainText )
      {
         Fail("", "");
         if (algorithm != "AES" || mode != "AEAD_GCM" || macSize % 8 != 0 || macSize < 32 || macSize > 128)
            return Fail("SB001", "Unsupported algorithm, mode or tag size");
         byte[] key, nonce;
         try
         {
            key = Hex.ToBytes(keyHex);
            nonce = Hex.ToBytes(nonceHex);
         }
         catch (FormatException)
         {
            return Fail("SB002", "Key or nonce is not hexadecimal");
         }
         if ((key.Length != 16 && key.Length != 24 && key.Length != 32) || nonce.Length == 0)
            return Fail("SB003", "Invalid key or nonce length");
         using (Aes aes = Aes.Create())
         {
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.None;
            aes.Key = key;
            using (ICryptoTransform e = aes.CreateEncryptor())
            {
               byte[] h = Block(e, new byte[16]);
               byte[] j0;
               if (nonce.Length == 12)
               {
                  j0 = new byte[16];
                  Array.Copy(nonce, j0, 12);
                  j0[15] = 1;
               }
               else
               {
                  j0 = GHash(h, new byte[0], nonce, 0, nonce.Length);
               }
               byte[] p = Encoding.UTF8.GetBytes(plainText ?? "");
               byte[] c = new byte[p.Length];
               byte[] counter = (byte[])j0.Clone();
               for (int i = 0; i < p.Length; i += 16)
               {
                  Increment(counter);
                  byte[] ks = Block(e, counter);
                  for (int k = 0; k < 16 && i + k < p.Length; k++)
                     c[i + k] = (byte)(p[i + k] ^ ks[k]);
               }
               byte[] s = GHash(h, new byte[0], c, 0, c.Length);
               byte[] t = Block(e, j0);
               byte[] result = new byte[c.Length + macSize / 8];
               Array.Copy(c, result, c.Length);
               for (int k = 0; k < macSize / 8; k++)
                  result[c.Length + k] = (byte)(s[k] ^ t[k]);
               return Convert.ToBase64String(result);
            }
         }
      }

      private static byte[] Block( ICryptoTransform e, byte[] input )
      {
         byte[] output = new byte[16];
         e.TransformBlock(input, 0, 16, output, 0);
         return output;
      }

      private static void Increment( byte[] counter )
      {
         for (int i = 15; i >= 12; i--)
            if (++counter[i] != 0) break;
      }

      // GHASH over a (zero padded), c (zero padded) and the 64-bit bit lengths of both. With no a
      // and the nonce as c this is also the J0 derivation for nonces other than 96 bits.
      private static byte[] GHash( byte[] h, byte[] a, byte[] c, long aLen, long cLen )
      {
         byte[] y = new byte[16];
         foreach (byte[] part in new byte[][] { a, c })
         {
            for (int i = 0; i < part.Length; i += 16)
            {
               for (int k = 0; k < 16 && i + k < part.Length; k++)
                  y[k] ^= part[i + k];
               y = Multiply(y, h);
            }
         }
         byte[] lengths = new byte[16];
         for (int k = 0; k < 8; k++)
         {
            lengths[7 - k] = (byte)((aLen * 8) >> (8 * k));
            lengths[15 - k] = (byte)((cLen * 8) >> (8 * k));
         }
         for (int k = 0; k < 16; k++)
            y[k] ^= lengths[k];
         return Multiply(y, h);
      }

      // Multiplication in GF(2^128) with the bit order of GCM.
      private static byte[] Multiply( byte[] x, byte[] y )
      {
         byte[] z = new byte[16];
         byte[] v = (byte[])y.Clone();
         for (int i = 0; i < 128; i++)
         {
            if ((x[i / 8] & (0x80 >> (i % 8))) != 0)
               for (int k = 0; k < 16; k++) z[k] ^= v[k];
            bool lsb = (v[15] & 1) != 0;
            for (int k = 15; k > 0; k--)
               v[k] = (byte)((v[k] >> 1) | (v[k - 1] << 7));
            v[0] >>= 1;
            if (lsb)
               v[0] ^= 0xe1;
         }
         return z;
      }
   }
}

namespace GeneXus.Programs.genexusjwt
{
   using GeneXus.Programs.securityapicommons;

   public class SdtPrivateClaims
   {
      internal Dictionary<string, string> claims = new Dictionary<string, string>();

      public SdtPrivateClaims( IGxContext context ) { }

      public void setclaim( string name, string value ) { claims[name] = value; }
   }

   public class SdtJWTOptions
   {
      internal string secret = "";
      internal Dictionary<string, string> registeredClaims = new Dictionary<string, string>();

      public SdtJWTOptions( IGxContext context ) { }

      public void setsecret( string value ) { secret = value ?? ""; }

      public void addregisteredclaim( string name, string value ) { registeredClaims[name] = value; }
   }

   // Compact JSON Web Tokens (RFC 7519) signed with HMAC SHA-256; the secret's UTF-8 bytes are the key.
   public class SdtJWTCreator : ErrorState
   {
      public SdtJWTCreator( IGxContext context ) { }

      public string docreate( string algorithm, SdtPrivateClaims privateClaims, SdtJWTOptions options )
      {
         Fail("", "");
         if (algorithm != "HS256")
            return Fail("JW001", "Unsupported algorithm");
         if (options.secret == "")
            return Fail("JW002", "The secret is empty");
         Dictionary<string, string> payload = new Dictionary<string, string>(options.registeredClaims);
         foreach (KeyValuePair<string, string> claim in privateClaims.claims)
            payload[claim.Key] = claim.Value;
         string unsigned = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")) + "."
            + Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(payload)));
         using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(options.secret)))
         {
            return unsigned + "." + Base64Url(hmac.ComputeHash(Encoding.ASCII.GetBytes(unsigned)));
         }
      }

      private static string Base64Url( byte[] b )
      {
         return Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
      }
   }
}
