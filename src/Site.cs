/*
 * Builds, for each supported site, an ordered ArrayList of Request objects that describe a
 * scripted login sequence, and hands them out by site name. Each private getRequest_ method makes
 * new Request objects and sets their method tag, target URL, a USE_BASE64 flag and the form field
 * names used for logging in. The public getRequest method uses reflection to find the builder
 * whose name is "getRequest_" plus the given site name, so adding a site only takes a new private
 * parameterless method that follows that naming pattern. Callers reach the shared instance through
 * GetInstance.
 */
using System.Collections;
using System.Reflection;

namespace WebBrowser
{
    public class Site
    {
        /// <summary>
        /// This field is never assigned or read.
        /// </summary>
        private Config config;

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_magic()
        {
            // The list order is the order of the steps: first a GET that loads the entry or login
            // page, then the post step. Because ArrayList is untyped, callers must cast each
            // element back to Request.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            // The flag is passed as the string "1", not as a bool or a number. Every setter in
            // this class takes string values, including the form index.
            request.setUSE_BASE64("1");
            request.setGET_URL("http://magicspace.jp/");
            arrayList.Add(request);

            // The post step sets no URL of its own. It only names the login and password fields
            // and picks a form, so it has to come after the GET that loaded the page holding that
            // form.
            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("password");
            // "0" selects a form by its index on the page, here the first one.
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }


        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_hiyoko()
        {
            // Same two-step shape as the builder above; only the GET URL differs.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://hiyoko-page.jp/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_tagusupe()
        {
            // Same shape, but the post step uses the tag "POST_tagusupe" instead of "POST2", so
            // whatever reads the tag handles this site on its own path.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://tasp.jp/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST_tagusupe");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }
        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_zakuzaku()
        {
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            // The GET goes straight to a login page path rather than the site root, and the post
            // step below names its login field "login_id".
            request.setGET_URL("http://zakkuzaku.net/login.html");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("login_id");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        
        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_affimu()
        {
            // Standard two-step sequence: a GET of the site root, then a "POST2" step with "mail"
            // and "password" fields on form 0.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://deai-hp.jp/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_seo_free()
        {
            // Same two-step pattern as above, with only the URL changed.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://seo-kenja.jp/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_page_zero()
        {
            // Same two-step pattern; only the URL differs.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://page-zero.jp/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }


        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_high()
        {
            // Same two-step pattern; only the URL differs.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://highsp.jp/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_cm_hp()
        {
            // The GET loads a PHP login page directly.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://cm-hp.net/login.php");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            // This site's form uses "id" and "pass" as field names instead of "mail" and
            // "password".
            request2.setPOST_LOGINNAME("id");
            request2.setPOST_PASSWORD("pass");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_123()
        {
            // Same two-step pattern; only the URL differs.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://123hp.jp/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_18chanel()
        {
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            // This builder uses the tag "GET_pchan" with an empty URL and never sets USE_BASE64,
            // so the URL has to come from whatever handles that tag.
            request.setMETHOD("GET_pchan");
            request.setGET_URL("");
            arrayList.Add(request);
            // The same Request instance is added twice, so both list entries are one object, and a
            // change made through either entry is seen through both.
            arrayList.Add(request);
            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_60sec()
        {
            // Same two-step pattern; only the URL differs.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://60sec.jp/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_myrose_hp()
        {
            // Same two-step shape as the others.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://mai-rose.com/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            // Like the builder with the PHP login page, the form fields are "id" and "pass".
            request2.setPOST_LOGINNAME("id");
            request2.setPOST_PASSWORD("pass");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_1616bbs_hp()
        {
            // Same two-step shape as the others.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://www.1616bbs.com/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            // Field names here are upper-case ("KAIIN_EMAIL", "KAIIN_PWD"). They must match the
            // form's input names exactly.
            request2.setPOST_LOGINNAME("KAIIN_EMAIL");
            request2.setPOST_PASSWORD("KAIIN_PWD");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_hatena_book()
        {
            // Four steps in order: log out, load the login page, post the credentials, then GET
            // the target page. Logging out first means the login starts without a session left
            // over from an earlier run.
            ArrayList arrayList = new ArrayList();
            //ログアウト
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            // The logout URL carries a percent-encoded location parameter. Its decoded value is
            // the target page loaded in the last step.
            request.setGET_URL("http://www.hatena.ne.jp/logout?location=http%3A%2F%2Fb.hatena.ne.jp%2F");
            arrayList.Add(request);

            //ログイン
            Request request0 = new Request();
            request0.setMETHOD("GET");
            request0.setUSE_BASE64("1");
            // The login page is fetched over https, while the logout and target pages use http.
            request0.setGET_URL("https://www.hatena.ne.jp/login?location=http://b.hatena.ne.jp/");
            arrayList.Add(request0);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("name");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);


            Request request3 = new Request();
            // The last step uses the tag "GET_hatenabook" rather than plain "GET", so the consumer
            // can treat this page in its own way.
            request3.setMETHOD("GET_hatenabook");
            request3.setUSE_BASE64("1");
            request3.setGET_URL("http://b.hatena.ne.jp/");
            arrayList.Add(request3);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_iza_book()
        {
            // Three steps: load the login page, post to form 0, then GET the page for adding a
            // bookmark, which is expected to need the session the post created.
            ArrayList arrayList = new ArrayList();

            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://login-pages.example/l/iza_login.html");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("loginIzaId");
            request2.setPOST_PASSWORD("loginPwd");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);


            Request request3 = new Request();
            request3.setMETHOD("GET");
            request3.setUSE_BASE64("1");
            request3.setGET_URL("http://www.iza.ne.jp/bookmark/add/");
            arrayList.Add(request3);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_yahoo_book()
        {
            ArrayList arrayList = new ArrayList();

            Request request = new Request();
            request.setMETHOD("GET");
            // This logout step never calls setUSE_BASE64, unlike every other request in this list,
            // so it keeps whatever default Request has.
            request.setGET_URL("http://login.yahoo.co.jp/config/login?.lg=jp&.intl=jp&logout=1&.src=auc&.done=http://bookmarks.yahoo.co.jp/my");
            arrayList.Add(request);

            Request request0 = new Request();
            request0.setMETHOD("GET");
            request0.setUSE_BASE64("1");
            // After the logout, the login page is loaded over https with a done parameter that
            // points at the bookmarks page fetched in the final step.
            request0.setGET_URL("https://login.yahoo.co.jp/config/login?.src=bmk2&.intl=jp&.done=http://bookmarks.yahoo.co.jp/my");
            arrayList.Add(request0);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("login");
            request2.setPOST_PASSWORD("passwd");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);


            // Final GET of the page the done parameter names, made once the post step has run.
            Request request3 = new Request();
            request3.setMETHOD("GET");

            request3.setUSE_BASE64("1");
            request3.setGET_URL("http://bookmarks.yahoo.co.jp/my");
            arrayList.Add(request3);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_livedoor_book()
        {
            // Three steps: login page, post with "livedoor_id" and "password" on form 0, then GET
            // of the page for adding a clip.
            ArrayList arrayList = new ArrayList();

            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://member.livedoor.com/login/?.sv=top");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("livedoor_id");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            Request request3 = new Request();
            request3.setMETHOD("GET");
            request3.setUSE_BASE64("1");
            request3.setGET_URL("http://clip.livedoor.com/clip/add");
            arrayList.Add(request3);

            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_floog_book()
        {
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://www.flog.jp/login.html");
            arrayList.Add(request);

            Request request2 = new Request();
            // This post uses the plain "POST" tag and names a submit button ("submit") instead of
            // giving a form index. Field names are the single letters "m" and "p".
            request2.setMETHOD("POST");
            request2.setPOST_LOGINNAME("m");
            request2.setPOST_PASSWORD("p");
            request2.setPOST_BUTTON_NAME("submit");
            arrayList.Add(request2);


            Request request3 = new Request();
            request3.setMETHOD("GET");
            request3.setUSE_BASE64("1");
            // Last step loads the posting page once the login has run.
            request3.setGET_URL("http://www.flog.jp/post.html");
            arrayList.Add(request3);
            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_buzzurl_book()
        {
            // Four steps: a logout GET to clear the session, the https login page, the
            // site-specific post, then the page for adding a bookmark.
            ArrayList arrayList = new ArrayList();


            //セッションのクリーンアップ
            Request request0 = new Request();
            request0.setMETHOD("GET");
            // Like the other logout steps, this one does not set USE_BASE64.
            request0.setGET_URL("http://buzzurl.jp/config/logout");
            arrayList.Add(request0);


            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("https://buzzurl.jp/config/login?done=https%3A%2F%2Fbuzzurl.jp%2F");
            arrayList.Add(request);

            Request request2 = new Request();
            // This post step has the tag "POST_buzzurl" and identifies the form by its button
            // "login_button" rather than by an index.
            request2.setMETHOD("POST_buzzurl");
            request2.setPOST_LOGINNAME("mail");
            request2.setPOST_PASSWORD("pass");
            request2.setPOST_BUTTON_NAME("login_button");
            arrayList.Add(request2);



            Request request3 = new Request();
            request3.setMETHOD("GET");
            request3.setUSE_BASE64("1");
            request3.setGET_URL("http://buzzurl.jp/config/add/");
            arrayList.Add(request3);


            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_fc2_book()
        {
            // Three steps; the post uses the plain "POST" tag with the button named "commit",
            // followed by a GET of the new-bookmark page.
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://bookmark.fc2.com/user/");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST");
            request2.setPOST_LOGINNAME("email");
            request2.setPOST_PASSWORD("pass");
            request2.setPOST_BUTTON_NAME("commit");
            arrayList.Add(request2);

            Request request3 = new Request();
            request3.setMETHOD("GET");
            request3.setUSE_BASE64("1");
            request3.setGET_URL("http://bookmark.fc2.com/user/new_bookmark");
            arrayList.Add(request3);
            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_corich_book()
        {
            // Only two steps, the login page and the post, so unlike the other bookmark sequences
            // no page is loaded after logging in.
            ArrayList arrayList = new ArrayList();
           //①コリッチブックマークへアクセスする
           Request request = new Request();
           request.setMETHOD("GET");
           request.setUSE_BASE64("1");
           request.setGET_URL("http://bookmark.corich.jp/bookmark/public_html/login.php");
           arrayList.Add(request);

           //②IDとパスワードを入力しログインをクリックする
           Request request2 = new Request();
           // The tag "POST_corich" sends this post down its own handling path; it still uses form
           // index 0.
           request2.setMETHOD("POST_corich");
           request2.setPOST_LOGINNAME("login_check_mail");
           request2.setPOST_PASSWORD("login_check_pass");
           request2.setPOST_FORM_NUM("0");
           arrayList.Add(request2);


             
            return arrayList;
        }

        /// <summary>
        /// GET用のリクエストを生成する
        /// </summary>
        private ArrayList getRequest_vector()
        {
            // Standard two-step sequence whose login field is named "ano".
            ArrayList arrayList = new ArrayList();
            Request request = new Request();
            request.setMETHOD("GET");
            request.setUSE_BASE64("1");
            request.setGET_URL("http://libauthor.vector.co.jp/soft/index.php");
            arrayList.Add(request);

            Request request2 = new Request();
            request2.setMETHOD("POST2");
            request2.setPOST_LOGINNAME("ano");
            request2.setPOST_PASSWORD("password");
            request2.setPOST_FORM_NUM("0");
            arrayList.Add(request2);

            return arrayList;
        }

        /// <summary>
        /// Turns an int into a string that is at least two characters long by putting "0" before
        /// values below 10, e.g. 7 gives "07" while 12 gives "12" and 123 gives "123".
        /// </summary>
        private string getXX(int i)
        {
            string str = "";
            if (i < 10)
            {
                str = "0" + i;
            }
            else
            {
                str = "" + i;
            }
            return str;
        }
        /// <summary>
        /// A single Site is created when the class is first initialised and held here. Site has no
        /// state that changes, so every caller of GetInstance can share it.
        /// </summary>
        static Site site = new Site();

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        public static Site GetInstance()
        {
            // Returns the same static instance on every call; the class still has its default
            // public constructor, so other instances can also be created with new.
            return site;
        }

        /// <summary>
        /// サイト名のリクエスト一覧を取得する。知らないサイト名には空の一覧を返す
        /// </summary>
        /// <param name="name">サイト名（getRequest_の後ろの名前）</param>
        public ArrayList getRequest(string name)
        {
            // Looks up a private instance method named "getRequest_" plus the name. The lookup is
            // case-sensitive, so "Magic" does not find getRequest_magic. A null name gives just
            // "getRequest_", which matches no method, so it ends in the empty-list branch.
            MethodInfo method = GetType().GetMethod("getRequest_" + name, BindingFlags.NonPublic | BindingFlags.Instance);
            // Unknown names give an empty list rather than null or an exception, so callers can
            // loop over the result without checking it first.
            if (method == null)
            {
                return new ArrayList();
            }
            // Invoke is given null for its arguments because every builder is parameterless. Each
            // call runs the builder again and returns new Request objects, so changes a caller
            // makes do not reach later calls. Exceptions thrown inside a builder come out wrapped
            // in TargetInvocationException.
            return (ArrayList)method.Invoke(this, null);
        }

    }
}
