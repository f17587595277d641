/*
 * Runs the application's entry point on its own STA thread with window settings preset in the
 * shared Config, waits for the visible Form1, inspects it on the UI thread and closes it. One test
 * checks that the preset position and size are applied and saved on close. The other checks that a
 * negative x, or a width equal to the working area, gives a window centred in the working area.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// 作業ディレクトリと Config のシングルトンを共有するため、テストは一つずつ動かす
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebBrowser.Tests
{
  public class ProgramTests
  {
    /// <summary>
    /// 一時フォルダを作業ディレクトリにして Program.Main を動かし、開いたウインドウを調べてから閉じる
    /// </summary>
    static void RunMain(string x, string y, string width, string height, Action<Form> inspect)
    {
      Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
      Config config = Config.GetInstance();
      config.window_x = x;
      config.window_y = y;
      config.window_width = width;
      config.window_height = height;

      // Main is found as the entry point of the assembly that holds Config; the WebBrowser control
      // needs a single-threaded apartment, hence STA.
      Thread thread = new Thread(() => typeof(Config).Assembly.EntryPoint.Invoke(null, null));
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      Form form = null;
      // Polls up to 200 times at 100 ms, about 20 seconds, until a visible Form1 appears in
      // Application.OpenForms.
      for (int i = 0; i < 200 && form == null; i++)
      {
        Thread.Sleep(100);
        foreach (Form open in Application.OpenForms)
        {
          if (open is Form1 && open.Visible) form = open;
        }
      }
      Assert.NotNull(form);
      // Invoke runs inspection and Close on the form's own thread; closing raises FormClosed,
      // which saves Config, and ends Main so Join can return.
      form.Invoke(new Action(() => { inspect(form); form.Close(); }));
      Assert.True(thread.Join(20000));
    }

    [Fact]
    public void StartPlacesTheWindowAndClosingSavesItForTheNextStart()
    {
      int left = 0, top = 0, width = 0, height = 0;
      RunMain("100", "50", "640", "480", form =>
      {
        left = form.Left; top = form.Top; width = form.Width; height = form.Height;
      });
      Assert.Equal(new[] { 100, 50, 640, 480 }, new[] { left, top, width, height });

      Config saved = (Config)Activator.CreateInstance(typeof(Config), true);
      Assert.Equal(new[] { "100", "50", "640", "480" },
        new[] { saved.window_x, saved.window_y, saved.window_width, saved.window_height });
    }

    // Xvfb に窓マネージャがないため最大化は起こらず、最大化の前に置かれた中央の位置とサイズが残る
    [Theory]
    [InlineData("-10", "50", "640")]
    [InlineData("100", "50", "workarea")]
    public void SizeOfTheWorkingAreaOrCoordinateOfMinus10GivesCentredWindow(string x, string y, string width)
    {
      System.Drawing.Rectangle area = Screen.GetWorkingArea(new System.Drawing.Point(10, 10));
      System.Drawing.Rectangle bounds = System.Drawing.Rectangle.Empty;
      RunMain(x, y, width.Replace("workarea", area.Width.ToString()), "480", form => bounds = form.Bounds);
      Assert.True(bounds.Width < area.Width);
      // For example, with a 1024-wide area and a 640-wide window, Left must be (1024 - 640) / 2 =
      // 192.
      Assert.Equal((area.Width - bounds.Width) / 2, bounds.Left);
      Assert.Equal((area.Height - bounds.Height) / 2, bounds.Top);
    }
  }
}
