/*
 * Encrypts a file with AES under a password-derived key and decrypts it back, using a file layout
 * of a 16-byte random salt followed by the ciphertext. EncryptFile writes the salt unencrypted
 * first, so DecryptFile can read those same 16 bytes before wrapping the rest of the stream. Both
 * sides rebuild the same key and IV through CreateAes from the password and that salt.
 */
using System.IO;
using System.Security.Cryptography;

namespace WebBrowser
{
  /// <summary>
  /// ファイルの暗号化と復号を行うクラス
  /// </summary>
  public static class Encrypt
  {
    /// <summary>
    /// ファイルを暗号化し、元のパスに".enc"を付けたファイルへ出力する
    /// </summary>
    /// <param name="path">暗号化するファイル</param>
    /// <param name="password">パスワード</param>
    public static void EncryptFile(string path, string password)
    {
      // ソルトは毎回作り直し、暗号文の先頭に置く
      byte[] salt = new byte[16];
      // A new salt each time means the same file and password produce a different key, IV and
      // ciphertext on every run.
      new RNGCryptoServiceProvider().GetBytes(salt);
      byte[] data = File.ReadAllBytes(path);
      using (FileStream output = File.Create(path + ".enc"))
      {
        // The salt is written before the CryptoStream is opened so it stays plain; disposing the
        // CryptoStream flushes the final padded block.
        output.Write(salt, 0, salt.Length);
        using (CryptoStream crypto = new CryptoStream(output, CreateAes(password, salt).CreateEncryptor(), CryptoStreamMode.Write))
        {
          crypto.Write(data, 0, data.Length);
        }
      }
    }

    /// <summary>
    /// ".enc"のファイルを復号し、".enc"を除いたパスへ出力する
    /// </summary>
    /// <param name="path">復号するファイル</param>
    /// <param name="password">パスワード</param>
    public static void DecryptFile(string path, string password)
    {
      using (FileStream input = File.OpenRead(path))
      {
        byte[] salt = new byte[16];
        // Reading the salt leaves the stream positioned at the ciphertext, which the decryptor
        // then consumes to the end.
        input.Read(salt, 0, salt.Length);
        using (CryptoStream crypto = new CryptoStream(input, CreateAes(password, salt).CreateDecryptor(), CryptoStreamMode.Read))
        using (FileStream output = File.Create(path.Substring(0, path.Length - ".enc".Length)))
        {
          crypto.CopyTo(output);
        }
      }
    }

    /// <summary>
    /// パスワードとソルトから鍵とIVを導いたAESを作る
    /// </summary>
    private static Aes CreateAes(string password, byte[] salt)
    {
      Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salt, 1000);
      Aes aes = Aes.Create();
      // Key and IV come from successive GetBytes calls on one generator, so the IV is the 16 bytes
      // after the 32-byte key and this order must match on both sides.
      aes.Key = deriveBytes.GetBytes(32);
      aes.IV = deriveBytes.GetBytes(16);
      return aes;
    }
  }
}
