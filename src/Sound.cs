/*
 * Plays short embedded WAV clips chosen by a numeric code, away from the calling thread, through
 * one shared instance. Play returns at once when sound_flg is "0". Otherwise it drops any clip
 * still waiting, opens the resource for the code and, if one was found, starts a worker thread.
 * The worker takes the pending stream under the lock, plays it to the end, closes it and starts
 * another worker, which plays a clip still pending at that moment or exits. Exceptions in both
 * methods are swallowed, so a failed load or playback makes no sound and raises nothing.
 */
using System;
using System.IO;
using System.Media;
using System.Reflection;
using System.Threading;

namespace WebBrowser
{
  /// <summary>
  /// システムサウンドを再生するクラス
  /// </summary>
  public class Sound
  {
    /// <summary>
    /// Built once, eagerly; GetInstance returns this same object on every call.
    /// </summary>
    private static Sound sound = new Sound();
    /// <summary>
    /// Holds only the most recently started worker, since each new start overwrites it.
    /// </summary>
    private Thread thread;
    /// <summary>
    /// The clip handed from Play to the next worker; null means nothing is waiting.
    /// </summary>
    private Stream stream = null;
    /// <summary>
    /// Clips are read from the entry assembly's manifest resources, so the codes below only work if
    /// names such as "WebBrowser.s01.wav" are embedded there.
    /// </summary>
    private Assembly assembly = Assembly.GetEntryAssembly();

    /// <summary>
    /// stream を複数のスレッドで同時に扱わないためのロック
    /// </summary>
    private object locker = new object();
    
    /// <summary>
    /// Read on every Play call, so a change to sound_flg takes effect with the next sound.
    /// </summary>
    private Config config = Config.GetInstance();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    private Sound()
    {
    }
    
    /// <summary>
    /// インスタンスの取得
    /// </summary>
    public static Sound GetInstance()
    {
      return Sound.sound;
    }

    /// <summary>
    /// サウンドを再生する
    /// </summary>
    public void Play(int i) 
    {
      // Only the exact text "0" mutes; any other value plays.
      if("0".Equals(config.sound_flg)) {
        return;
      }

      try {
      // A stream that no worker has taken yet is closed and replaced, so an unknown code plays
      // nothing.
      lock (locker) {
        if (stream != null) {
          stream.Close();
          stream = null;
        }
      }
      if (i == 0)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.s01.wav");
      }
      else if (i == 1)
      {
        // Codes 1 and 2 play the same clip, as do 21 and 31, and 22 and 33.
        stream = assembly.
          GetManifestResourceStream("WebBrowser.s03.wav");
      }
      else if (i == 2)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.s03.wav");
      }
      else if (i == 3)
      {
        Random r = new Random(); // 乱数を作るメソッドを保持した変数
        // Next(3) returns 0, 1 or 2, so each of the three clips has an equal chance.
        int c = r.Next(3); // 0～2の乱数

        if(c == 0){
        stream = assembly.GetManifestResourceStream("WebBrowser.end.wav");
        } else if(c == 1){
        stream = assembly.GetManifestResourceStream("WebBrowser.matane.wav");
        } else {
        stream = assembly.GetManifestResourceStream("WebBrowser.byby.wav");
        }
      }
      else if (i == 20)
      {
        int h = DateTime.Now.Hour; // 時
        
        Random r = new Random(); // 乱数を作るメソッドを保持した変数
        // Half of the calls play a fixed clip; the other half choose by the hour below.
        int c = r.Next(2); // 0～1の乱数

        if(c == 0){
          // Hour runs from 0 to 23: hours 0 to 12 greet as the morning does; h <= 24 is the same
          // as h > 12.
          if (h>=0 && h <= 12) {
            stream = assembly.GetManifestResourceStream("WebBrowser.oha.wav");
          } else if (h>12 && h <= 24) {
            stream = assembly.GetManifestResourceStream("WebBrowser.konni.wav");
          }
        } else {
          stream = assembly.GetManifestResourceStream("WebBrowser.iei.wav");
        }
      }
      else if (i == 21)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.reset.wav");
      }
      else if (i == 22)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.cancel.wav");
      }
      else if (i == 31)
      {
        stream = assembly.GetManifestResourceStream("WebBrowser.reset.wav");
      }
      else if (i == 32)
      {
        stream = assembly.GetManifestResourceStream("WebBrowser.clear.wav");
      }
      else if (i == 33)
      {
        stream = assembly.GetManifestResourceStream("WebBrowser.cancel.wav");
      }
      else if (i == 34)
      {
        stream = assembly.GetManifestResourceStream("WebBrowser.sakusei.wav");
      }
      else if (i == 102)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.kanryo.wav");
      }
      else if (i == 103)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.arigatou.wav");
      }
      else if (i == 104)
      {
        stream = assembly.GetManifestResourceStream("WebBrowser.copy.wav");
      }
      else if(i == 201)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.osirasegaarimasu.wav");
      }
      else if(i == 202)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.hixyouzi.wav");
      }
      else if(i == 203)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.okiniiri.wav");
      }
      else if(i == 204)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.ok.wav");
      }
      else if(i == 205)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.bubu.wav");
      }
      else if(i == 206)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.modoru.wav");
      }
      else if(i == 207)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.tugie.wav");
      }
      else if(i == 208)
      {
        stream = assembly.
          GetManifestResourceStream("WebBrowser.sakuzixyo.wav");
      }

      // GetManifestResourceStream returns null for a name that is not embedded, so such a code
      // starts no thread.
      if(stream != null)
      {
        thread = new Thread(new ThreadStart(worker));
        thread.Start();
      }
      } catch(Exception) {
        // 何もしない
      }
    }
    
    /// <summary>
    /// スレッドメソッド
    /// </summary>
    private void worker()
    {
        try {
      // Each worker takes the stream for itself, so no other thread closes it while it plays.
      Stream s;
      lock (locker) {
        s = stream;
        stream = null;
      }
      if(s != null)
      {
        SoundPlayer sp = new SoundPlayer(s);
        // PlaySync blocks only this worker until the clip ends, which keeps playback off the
        // caller's thread.
        sp.PlaySync();
        sp.Dispose();
        s.Close();
        // The chain ends as soon as a worker finds the stream empty.
        thread = new Thread(new ThreadStart(worker));
        thread.Start();
      }
      } catch(Exception) {
        // 何もしない
      }
    }
  }
}
