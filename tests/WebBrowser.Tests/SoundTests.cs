/*
 * Scans the Sound.cs copy beside the test binaries for each WebBrowser.*.wav name and asserts it
 * is embedded; NotEmpty stops an empty scan from passing.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace WebBrowser.Tests
{
  public class SoundTests
  {
    [Fact]
    public void EverySoundThatSoundAsksForIsEmbedded()
    {
      MatchCollection names = Regex.Matches(File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Sound.cs")), @"WebBrowser\.\w+\.wav");
      string[] embedded = typeof(Sound).Assembly.GetManifestResourceNames();

      Assert.NotEmpty(names);
      foreach (Match name in names)
      {
        Assert.Contains(name.Value, embedded);
      }
    }
  }
}
