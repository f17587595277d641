/*
 * Holds the browser's settings as strings in one shared instance, loaded from disk when that
 * instance is built. Load finds config.ini.enc and calls Encrypt.DecryptFile on it. It then parses
 * the plain config.ini as key=value lines in code page 932 and deletes it. Save writes the same
 * keys to config.ini, passes the file to Encrypt.EncryptFile and deletes the plain copy. Settings
 * not found in the file keep their field defaults, and OSName is a separate helper that maps the
 * running Windows version to a display name.
 */
using System;
using System.IO;
using System.Text;

namespace WebBrowser
{
  /// <summary>
  /// コンフィグファイルを管理するクラス
  /// </summary>
  public class Config
  {
    // シングルトンでLoadする
    private static Config config = new Config();

    public bool IsOpenEvent;

    // ログイン時にログイン名の自動入力を禁止するかどうかのフラグ
    public string loginname_off = "1";

    // ログイン時にパスワードの自動入力を禁止するかどうかのフラグ
    public string password_off = "0";

    // ブラウザのウインドウサイズ（幅）
    public string window_width = "0";

    // ブラウザのウインドウサイズ（高さ）
    public string window_height = "0";

    // ブラウザのウインドウ表示位置（X座標）
    public string window_x = "0";

    // ブラウザのウインドウ表示位置（Y座標）
    public string window_y = "0";

    /// <summary>
    /// Saved and loaded under the key SelectedPath, like the other persisted fields; it defaults to
    /// the current directory.
    /// </summary>
    public string SelectedPath = ".";

    // フリー版はブラウザの二重じ起動を禁止する
    public string free_version = "1";

    // プログラムバージョン
    public string version = "5.8b";

    // デフォルトのホームURL
    public string homeurl = "http://www.yahoo.co.jp/";

    // サウンドを再生するかどうかのフラグ 
    public string sound_flg = "1";

    // プログラムが起動しているパス
    public string configPath = @".\";

    // フレームの分割サイズを保存
    public string SplitterDistance = "220";

    /// <summary>
    /// コンストラクタ。コンフィグファイルのLoadを行います
    /// </summary>
    private Config()
    {
      // Load runs once, when the static field builds the instance, and that happens before
      // Program.Main changes configPath. It therefore reads from the default path, and later
      // changes to configPath only affect Save.
      this.Load();
    }

    /// <summary>
    /// シングルトンオブジェクトを返す
    /// </summary>
    public static Config GetInstance()
    {
      return config;
    }

    /// <summary>
    /// OSの名前を取得する
    /// </summary>
    public string OSName()
    {
      OperatingSystem osInfo = System.Environment.OSVersion;

      // Returned unchanged for any platform or version not matched below. For example, an NT
      // kernel reporting Version 6.1 matches neither NT branch and yields "不明".
      string os = "不明";

      switch (osInfo.Platform)
      {
        case PlatformID.Win32Windows: // Windows 9xシリーズの識別子
          // 9x versions are told apart by Minor alone under Major 4 (0, 10 and 90); any other
          // minor keeps the fallback name.
          if (osInfo.Version.Major == 4)
          {
            int minor = osInfo.Version.Minor;
            switch (minor)
            {
              case 0:
                os = "Windows 95";
                break;
              case 10:
                os = "Windows 98";
                break;
              case 90:
                os = "Windows Me";
                break;
            }
          }
          break;
        case PlatformID.Win32NT: // Windows NTシリーズの識別子
          if (osInfo.Version.Major == 4)
          {
            os = "Windows NT 4.0";
          }
          else if (osInfo.Version.Major == 5)
          {
            // Under Major 5 only Minor 0, 1 and 2 are named; other minors keep the fallback name.
            switch (osInfo.Version.Minor)
            {
              case 0:
                os = "Windows 2000";
                break;
              case 1:
                os = "Windows XP";
                break;
              case 2:
                os = "Windows Server 2003";
                break;
            }
          }
          break;
      }

      return os;
    }

    /// <summary>
    /// コンフィグファイルを出力する
    /// </summary>
    public void Save()
    {
      string path = config.configPath;
      // Creates the settings directory first so that the StreamWriter below can open a file in it.
      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }

      // Passing false overwrites any earlier file, and code page 932 is the same encoding Load
      // reads with, so values go out and come back through one encoding.
      StreamWriter output = new StreamWriter(path + @"\config.ini", false, Encoding.GetEncoding(932));
      // Writes one key=value line per persisted field. IsOpenEvent, version and configPath are
      // neither written here nor read by Load, so they start from their defaults on every run.
      output.WriteLine("loginname_off=" + loginname_off);
      output.WriteLine("password_off=" + password_off);
      output.WriteLine("window_width=" + window_width);
      output.WriteLine("window_height=" + window_height);
      output.WriteLine("window_x=" + window_x);
      output.WriteLine("window_y=" + window_y);
      output.WriteLine("free_version=" + free_version);
      output.WriteLine("homeurl=" + homeurl);
      output.WriteLine("sound_flg=" + sound_flg);
      output.WriteLine("SplitterDistance=" + SplitterDistance);
      output.WriteLine("SelectedPath=" + SelectedPath);
      output.Close();
      // Encrypts with the same key string that Load passes to DecryptFile, then deletes the plain
      // text file.
      Encrypt.EncryptFile(@".\config.ini", "CONFIG_PASSWORD_PLACEHOLDER");
      File.Delete(@".\config.ini");
    }

    /// <summary>
    /// コンフィグファイルの読込を行う
    /// </summary>
    private void Load()
    {
      string path = this.configPath;
      // When there is no encrypted file, Load does nothing and every field keeps its default.
      if (File.Exists(path + @"\config.ini.enc"))
      {
        Encrypt.DecryptFile(path + @"\config.ini.enc", "CONFIG_PASSWORD_PLACEHOLDER");

        // Opens config.ini in the same folder right after the DecryptFile call, using the code
        // page that Save writes with.
        StreamReader sr = new StreamReader(path + @"\config.ini", Encoding.GetEncoding(932));
        string source = sr.ReadToEnd();
        sr.Close();

        // Dropping "\r" and splitting on '\n' reads both CRLF and LF line endings.
        source = source.Replace("\r", "");
        foreach (string line in source.Split('\n'))
        {
          // Only the first '=' splits, so a homeurl holding a query string such as "?a=b" is kept.
          string[] array = line.Trim().Split(new char[] { '=' }, 2);

          // A line without '=', including a blank line, gives one element and is skipped. Keys are
          // compared case-sensitively, unknown keys are ignored and a repeated key takes its last
          // value. Only the whole line is trimmed, so "homeurl = x" gives the key "homeurl " and
          // is ignored.
          if (array.Length == 2)
          {
            if (array[0].Equals("loginname_off"))
            {
              loginname_off = array[1];
            }
            else if (array[0].Equals("password_off"))
            {
              password_off = array[1];
            }
            else if (array[0].Equals("window_width"))
            {
              window_width = array[1];
            }
            else if (array[0].Equals("window_height"))
            {
              window_height = array[1];
            }
            else if (array[0].Equals("window_x"))
            {
              window_x = array[1];
            }
            else if (array[0].Equals("window_y"))
            {
              window_y = array[1];
            }
            else if (array[0].Equals("free_version"))
            {
              free_version = array[1];
            }
            else if (array[0].Equals("homeurl"))
            {
              homeurl = array[1];
            }
            else if (array[0].Equals("sound_flg"))
            {
              sound_flg = array[1];
            }
            else if (array[0].Equals("SplitterDistance"))
            {
              SplitterDistance = array[1];
            }
            else if (array[0].Equals("SelectedPath"))
            {
              SelectedPath = array[1];
            }
          }
        }

        // Deletes the plain config.ini once it is parsed, leaving the .enc file for the next
        // start.
        File.Delete(path + @"\config.ini");
      }
    }
  }
}
