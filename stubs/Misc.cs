// Stand-in for the missing runtime: encryption (System.Security.Cryptography) and a check sum,
// loading a class by name, reading and writing XML files; plus a plain stand-in for the Informix
// client enum that other-version code names. Written from the callers in src/.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
namespace GeneXus.Encryption {
  public static class Crypto {
    // The key as given: 32, 48 or 64 hex digits are the AES key's bytes; any other text is
    // turned into a 256-bit key by SHA-256 of its UTF-8 bytes.
    static byte[] KeyBytes(string key) {
      key = key ?? "";
      if ((key.Length == 32 || key.Length == 48 || key.Length == 64) && key.All(Uri.IsHexDigit))
        return GeneXus.Programs.securityapicommons.Hex.ToBytes(key);
      using (SHA256 sha = SHA256.Create()) return sha.ComputeHash(Encoding.UTF8.GetBytes(key));
    }

    // AES-CBC of the UTF-8 text with a random IV; Base64 of IV + cipher text.
    public static string Encrypt64(string text, string key) {
      using (Aes aes = Aes.Create()) {
        aes.Key = KeyBytes(key);
        aes.GenerateIV();
        byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
        byte[] cipher;
        using (ICryptoTransform encryptor = aes.CreateEncryptor()) cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
        return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
      }
    }

    // Reads back what Encrypt64 wrote with the same key; "" when the text is not that.
    public static string Decrypt64(string text, string key) {
      try {
        byte[] all = Convert.FromBase64String((text ?? "").Trim());
        if (all.Length < 32 || all.Length % 16 != 0) return "";
        using (Aes aes = Aes.Create()) {
          aes.Key = KeyBytes(key);
          aes.IV = all.Take(16).ToArray();
          using (ICryptoTransform decryptor = aes.CreateDecryptor())
            return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(all, 16, all.Length - 16));
        }
      }
      catch (FormatException) { return ""; }
      catch (CryptographicException) { return ""; }
    }

    // A check value of the text, length hex digits long (the sum of its character codes).
    public static string CheckSum(string text, int length) {
      long sum = 0;
      foreach (char c in text ?? "") sum += c;
      string hex = sum.ToString("x").PadLeft(length, '0');
      return hex.Substring(hex.Length - length);
    }
  }
}
namespace GeneXus.Metadata {
  public static class ClassLoader {
    public static void Execute(string assemblyName, string nameSpace, string className, object[] constructorArgs, string method, object[] args) {
      Execute(assemblyName, nameSpace + "." + className, constructorArgs, method, args);
    }

    // Makes the class (looked up in this program, else in the named assembly) with the
    // constructor arguments and calls the method; out and ref values come back in args.
    public static void Execute(string assemblyName, string className, object[] constructorArgs, string method, object[] args) {
      Type type = typeof(ClassLoader).Assembly.GetType(className) ?? Assembly.Load(assemblyName).GetType(className, true);
      object target = Activator.CreateInstance(type, constructorArgs);
      MethodInfo call = type.GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length);
      call.Invoke(target, args);
    }
  }
}
namespace GeneXus.XML {
  // Reads an XML file; file names are relative to the directory given to the constructor.
  public class GXXMLReader {
    readonly string directory;
    XmlReader reader;
    public GXXMLReader(string directory) { this.directory = directory ?? ""; }

    // 0 after a successful Open; 1 when the file is missing.
    public int ErrCode { get; private set; }

    public void Open(string fileName) {
      Close();
      string path = Path.Combine(directory, fileName);
      ErrCode = File.Exists(path) ? 0 : 1;
      if (ErrCode == 0) reader = XmlReader.Create(path);
    }
    // Moves to the next element (or text), past the declaration, comments and white space.
    public void Read() {
      if (reader != null && reader.Read()) reader.MoveToContent();
    }
    // The current element with all its content, as XML text.
    public string ReadRawXML() {
      return reader != null && reader.NodeType == XmlNodeType.Element ? reader.ReadOuterXml() : "";
    }
    public void Close() {
      if (reader != null) reader.Dispose();
      reader = null;
    }
  }

  // Writes text to a file; file names are relative to the directory given to the constructor.
  public class GXXMLWriter {
    readonly string directory;
    StreamWriter writer;
    public GXXMLWriter(string directory) { this.directory = directory ?? ""; }
    public void Open(string fileName) { writer = new StreamWriter(Path.Combine(directory, fileName), false, new UTF8Encoding(false)); }
    public void WriteRawText(string text) { writer.Write(text); }
    public void Close() {
      if (writer != null) writer.Dispose();
      writer = null;
    }
  }
}
// Named only in an alias (using GxmlResult = GeneXus.XML.Result) that nothing uses.
namespace GeneXus.XML.Result { }
namespace IBM.Data.Informix {
  public enum IfxType { Char = 0, DateTime = 1, Integer = 2 }
}
