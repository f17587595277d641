using System.ComponentModel;

namespace WebBrowser
{
  /// <summary>
  /// リンクを辿るイベント引数の拡張クラス
  /// </summary>
  public class WebBrowserExtendedNavigatingEventArgs : CancelEventArgs
  {
    /// <summary>
    /// Both fields are set only by the constructor and exposed read-only.
    /// </summary>
    private string _Url;

    /// <summary>
    /// リンク先URL
    /// </summary>
    public string Url
    {
      get { return _Url; }
    }

    private string _Frame;

    /// <summary>
    /// フレーム名
    /// </summary>
    public string Frame
    {
      get { return _Frame; }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="url">リンク先URL</param>
    /// <param name="frame">フレーム名</param>
    public WebBrowserExtendedNavigatingEventArgs(string url, string frame)
    {
      // Url and Frame are stored as given, with null permitted.
      _Url = url;
      _Frame = frame;
    }
  }
}
