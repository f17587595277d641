/*
 * Main window that fills itself with a browser control, opens the configured home URL and plays a
 * sound on load. On close it writes its position and size into the shared Config, saves it and
 * plays another sound.
 */
using System;
using System.Windows.Forms;

namespace WebBrowser
{
  /// <summary>
  /// ブラウザのメインウインドウ
  /// </summary>
  public class Form1 : Form
  {
    // ページを表示するブラウザ
    private System.Windows.Forms.WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public Form1()
    {
      webBrowser.Dock = DockStyle.Fill;
      Controls.Add(webBrowser);
      Load += new EventHandler(Form1_Load);
      FormClosed += new FormClosedEventHandler(Form1_FormClosed);
    }

    /// <summary>
    /// 起動時にホームURLを表示し、挨拶を再生する
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
      webBrowser.Navigate(Config.GetInstance().homeurl);
      Sound.GetInstance().Play(20);
    }

    /// <summary>
    /// 終了時にウインドウの位置とサイズを保存し、別れの挨拶を再生する
    /// </summary>
    private void Form1_FormClosed(object sender, FormClosedEventArgs e)
    {
      Config config = Config.GetInstance();
      // Config holds these values as strings, so each number is converted before Save writes them
      // out.
      config.window_x = Left.ToString();
      config.window_y = Top.ToString();
      config.window_width = Width.ToString();
      config.window_height = Height.ToString();
      config.Save();
      Sound.GetInstance().Play(3);
    }
  }
}
