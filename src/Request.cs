namespace WebBrowser
{
  /// <summary>
  /// ブラウザリクエストクラス
  /// </summary>
  public class Request
  {
    // ナビゲーションのリクエストパラメータです
    private string METHOD = "";   
    /// <summary>
    /// Every field is stored as a string, so flags such as this one hold text like "0" or "1"
    /// rather than a bool; callers compare strings.
    /// </summary>
    private string USE_BASE64 = "";       
    private string GET_URL = "";          
    private string POST_LOGINNAME = "";   
    private string POST_PASSWORD = "";    
    private string POST_BUTTON_NAME = ""; 
    private string POST_FORM_NUM = "";    
    private string POST_JAVASCRIPT_METHOD = "";
    /// <summary>
    /// Unlike the string fields this array has no initial value, so getPOST_JAVASCRIPT_PARAM
    /// returns null until the setter has been called.
    /// </summary>
    private string [] POST_JAVASCRIPT_PARAM;   
    private string POST_FRAME_NUM = "";   
    
    /// <summary>
    /// The class only carries values between its setters and getters; no setter validates or
    /// converts its argument.
    /// </summary>
    public Request()
    {
    }

    /// <summary>
    /// POST時のフレームNOをセットする
    /// </summary>
    /// <param name="POST_FRAME_NUM">フレーム番号</param>
    public void setPOST_FRAME_NUM(string POST_FRAME_NUM)
    {
      // The frame number is kept as text, so any parsing to an integer and any range check happen
      // in the caller.
      this.POST_FRAME_NUM = POST_FRAME_NUM;
    }

    /// <summary>
    /// POST時のフレームNOを取得する
    /// </summary>
    /// <returns>フレーム番号</returns>
    public string getPOST_FRAME_NUM()
    {
      return POST_FRAME_NUM;
    }

     /// <summary>
    /// メソッドコードをセット
    /// </summary>
    /// <param name="METHOD">POST,GETなど</param>
    public void setMETHOD(string METHOD)
    {
      this.METHOD = METHOD;
    }

    /// <summary>
    /// メソッドコードを取得
    /// </summary>
    /// <returns>メソッド</returns>
    public string getMETHOD()
    {
      return METHOD;
    }

    /// <summary>
    /// Base64を使用するかどうかをセット
    /// </summary>
    /// <param name="USE_BASE64">Base64使用フラグ</param>
    public void setUSE_BASE64(string USE_BASE64)
    {
      this.USE_BASE64 = USE_BASE64;
    }
    
    /// <summary>
    /// Base64を使用するかどうかを取得
    /// </summary>
    /// <returns>Base64使用フラグ</returns>
    public string getUSE_BASE64()
    {
      return USE_BASE64;
    }

    /// <summary>
    /// URLをセットする
    /// </summary>
    /// <param name="GET_URL">URL</param>
    public void setGET_URL(string GET_URL)
    {
      // The same field is returned by getGET_URL, whose summary calls it the URL before the POST.
      this.GET_URL = GET_URL;
    }
    
    /// <summary>
    /// POST前のURLを取得
    /// </summary>
    /// <returns>URL</returns>
    public string getGET_URL()
    {
      return GET_URL;
    }
    
    /// <summary>
    /// POST時のログイン名をセット
    /// </summary>
    /// <param name="POST_LOGINNAME">ログイン名</param>
    public void setPOST_LOGINNAME(string POST_LOGINNAME)
    {
      this.POST_LOGINNAME = POST_LOGINNAME;
    }

    /// <summary>
    /// POST時のログイン名を取得
    /// </summary>
    /// <returns>ログイン名</returns>
    public string getPOST_LOGINNAME()
    {
     return POST_LOGINNAME;
    }

    /// <summary>
    /// POST時のパスワードをセット
    /// </summary>
    /// <param name="POST_PASSWORD">パスワード</param>
    public void setPOST_PASSWORD(string POST_PASSWORD)
    {
      // The password is held as plain text in this object for as long as the instance lives.
      this.POST_PASSWORD = POST_PASSWORD;
    }
    
    /// <summary>
    /// POST時のパスワードを取得
    /// </summary>
    /// <returns>パスワード</returns>
    public string getPOST_PASSWORD()
    {
      return POST_PASSWORD;
    }

    /// <summary>
    /// POST時のボタン名をセット
    /// </summary>
    /// <param name="POST_BUTTON_NAME">ボタン名</param>
    public void setPOST_BUTTON_NAME(string POST_BUTTON_NAME)
    {
      this.POST_BUTTON_NAME = POST_BUTTON_NAME;
    }

    /// <summary>
    /// POST時のボタン名を取得
    /// </summary>
    /// <returns>ボタン名</returns>
    public string getPOST_BUTTON_NAME()
    {
      return POST_BUTTON_NAME;
    }

    /// <summary>
    /// POST時のフォーム番号名をセット
    /// </summary>
    /// <param name="POST_FORM_NUM">フォーム番号名</param>
    public void setPOST_FORM_NUM(string POST_FORM_NUM)
    {
      // The form number is kept as text, just like the frame number.
      this.POST_FORM_NUM = POST_FORM_NUM;
    }
    /// <summary>
    /// POST時のフォーム番号名を取得
    /// </summary>
    /// <returns>フォーム番号名</returns>
    public string getPOST_FORM_NUM()
    {
      return POST_FORM_NUM;
    }

    /// <summary>
    /// POST時の実行JavaScriptメソッドをセット
    /// </summary>
    /// <param name="POST_JAVASCRIPT_METHOD">メソッド</param>
    public void setPOST_JAVASCRIPT_METHOD(string POST_JAVASCRIPT_METHOD)
    {
      this.POST_JAVASCRIPT_METHOD = POST_JAVASCRIPT_METHOD;
    }

    /// <summary>
    /// POST時の実行JavaScriptメソッドを取得
    /// </summary>
    /// <returns>メソッド</returns>
    public string getPOST_JAVASCRIPT_METHOD()
    {
      return POST_JAVASCRIPT_METHOD;
    }

    /// <summary>
    /// POST時の実行JavaScriptメソッドのパラメータをセット
    /// </summary>
    public void setPOST_JAVASCRIPT_PARAM(string[] POST_JAVASCRIPT_PARAM)
    {
      // The array reference is stored as given, so later changes the caller makes to its elements
      // show through the getter.
      this.POST_JAVASCRIPT_PARAM = POST_JAVASCRIPT_PARAM;
    }

    /// <summary>
    /// POST時の実行JavaScriptメソッドのパラメータを取得
    /// </summary>
    public string[] getPOST_JAVASCRIPT_PARAM()
    {
      return POST_JAVASCRIPT_PARAM;
    }
  }
}
