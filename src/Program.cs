/*
 * Starts the browser by reading the shared Config, positioning and sizing the main form from the
 * saved window values, then running the message loop. A placement error is shown in a message box
 * but does not stop startup. When free_version is "1", a named mutex lets only the instance that
 * takes it open its window; any other returns without showing one.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;

namespace WebBrowser
{
  /// <summary>
  /// ブラウザの起動を行う
  /// </summary>
  static class Program
  {
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    [STAThread]
    static void Main()
    {
      Config config = Config.GetInstance();

      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      Form1 form1 = new Form1();

      try {
      // ウインドウ位置の設定      
      config.configPath = Path.GetFullPath(".") + @"\";
      // Convert.ToInt16 throws on non-numeric text or on values outside -32768..32767. The outer
      // catch then shows the message, and the form keeps whatever placement was already applied.
      int x = Convert.ToInt16(config.window_x);
      int y = Convert.ToInt16(config.window_y);
      // With the defaults "0" and "0" the window opens at the top-left corner. A saved coordinate
      // of -10 or less instead centres and maximizes the form.
      if (x > -10 && y > -10)
      {
        form1.StartPosition = FormStartPosition.Manual;
        form1.Top = y;
        form1.Left = x;
        try
        {
          // ウインドウサイズの設定
          int width = Convert.ToInt16(config.window_width);
          int height = Convert.ToInt16(config.window_height);
          // A saved size under 350×200, such as the default 0×0, leaves the form at its own size.
          if (width >= 350 && height >= 200)
          {
            int screenHeight = Screen.GetWorkingArea(new Point(10,10)).Height;
            int screenWidth  = Screen.GetWorkingArea(new Point(10,10)).Width;
            // Compared with the work area of the screen holding point (10,10). A size that reaches
            // it gets a normal size 100 px smaller and centred, then the form is maximized; for
            // example, a 1920×1040 area gives 1820×940 at (50,50).
            if (height >= screenHeight || width >= screenWidth)
            {
              form1.Width = screenWidth - 100;
              form1.Height = screenHeight - 100;
              form1.Left = (screenWidth - form1.Width) / 2;
              form1.Top = (screenHeight - form1.Height) / 2;
              form1.WindowState = FormWindowState.Maximized;
            }
            else
            {
              form1.Width = width;
              form1.Height = height;
            }
          }
        }
        catch (Exception)
        {
          // ウインドウサイズ設定なしは何もしない
        }
      }
      else {
        form1.StartPosition = FormStartPosition.Manual;
        int screenHeight = Screen.GetWorkingArea(new Point(10,10)).Height;
        int screenWidth  = Screen.GetWorkingArea(new Point(10,10)).Width;
        form1.Left = (screenWidth - form1.Width) / 2;
        form1.Top = (screenHeight - form1.Height) / 2;
        form1.WindowState = FormWindowState.Maximized;
      }
      } catch(Exception e) {
        MessageBox.Show(e.Message);
      }

      try {
      // フリー版は、複数起動できないよう制限する
      if ("1".Equals(config.free_version)) {
        // The mutex is named after Application.ProductName, so every instance opens the same one.
        // WaitOne(0, false) returns at once, true only if this instance acquired it.
        Mutex mutex = new Mutex(false , Application.ProductName);
        if (mutex.WaitOne(0, false)) {
          Application.Run(form1);
        }
        // Keeps the mutex reachable until Run returns, so it is not collected while the window is
        // open.
        GC.KeepAlive(mutex);
        mutex.Close();
      } else {
        Application.Run(form1);
      }
      } catch(Exception e) {
        MessageBox.Show(e.Message);
      }
    }
  }
}
