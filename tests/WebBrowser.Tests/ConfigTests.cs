/*
 * Tests that Config saves its values only in encrypted form and reads them back, also from a file
 * with LF line ends, and that OSName falls back to 不明.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace WebBrowser.Tests
{
  public class ConfigTests
  {
    public ConfigTests()
    {
      // Each test gets its own new temp folder as the working directory, so config.ini and
      // config.ini.enc never carry over between tests.
      Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    }

    /// <summary>
    /// 作業ディレクトリから読み直した新しい Config
    /// </summary>
    static Config Load()
    {
      // Passing true lets Activator call a nonpublic constructor, bypassing GetInstance, so the
      // returned Config reads the saved file again instead of reusing the shared instance.
      return (Config)Activator.CreateInstance(typeof(Config), true);
    }

    [Fact]
    public void SaveEncryptsEveryValueAndLoadGetsThemBack()
    {
      Config config = Config.GetInstance();
      config.configPath = Path.GetFullPath(".") + @"\";
      config.homeurl = "http://localhost/search?q=a&b=c";
      config.window_x = "12";
      config.sound_flg = "0";
      config.SelectedPath = "フォルダ";
      config.Save();

      Assert.False(File.Exists("config.ini"));
      // Decoded as code page 932 text, the encrypted file must not show the plain URL.
      Assert.DoesNotContain("localhost", Encoding.GetEncoding(932).GetString(File.ReadAllBytes("config.ini.enc")));
      Config loaded = Load();
      Assert.Equal(new[] { "http://localhost/search?q=a&b=c", "12", "0", "フォルダ" },
        new[] { loaded.homeurl, loaded.window_x, loaded.sound_flg, loaded.SelectedPath });
      Assert.False(File.Exists("config.ini"));
    }

    [Fact]
    public void LoadReadsAFileWithLfLineEnds()
    {
      File.WriteAllText("config.ini", "window_width=800\nhomeurl=http://localhost/\n", Encoding.GetEncoding(932));
      // Only the .enc file is left after this, so Load has to decrypt it and split lines that end
      // in a bare LF.
      Encrypt.EncryptFile(@".\config.ini", "CONFIG_PASSWORD_PLACEHOLDER");
      File.Delete("config.ini");

      Config loaded = Load();
      Assert.Equal("800", loaded.window_width);
      Assert.Equal("http://localhost/", loaded.homeurl);
    }

    [Fact]
    public void OSNameIsUnknownOnAPlatformItDoesNotList()
    {
      Assert.Equal("不明", Config.GetInstance().OSName());
    }
  }
}
