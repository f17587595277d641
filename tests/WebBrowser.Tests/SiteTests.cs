/*
 * Checks that Site returns the ordered requests for a named site: a logout GET, a login page GET,
 * a POST2 form login using fields name and password on form 0, and a final GET_hatenabook step; an
 * unknown name gives an empty list.
 */
using System.Collections;
using Xunit;

namespace WebBrowser.Tests
{
  public class SiteTests
  {
    [Fact]
    public void GetRequestHandsOnTheStepsOfANamedSiteInReplayOrder()
    {
      ArrayList steps = Site.GetInstance().getRequest("hatena_book");

      Assert.Equal(4, steps.Count);
      Request logout = (Request)steps[0], login = (Request)steps[1], post = (Request)steps[2], book = (Request)steps[3];
      Assert.Equal("GET", logout.getMETHOD());
      Assert.StartsWith("http://www.hatena.ne.jp/logout", logout.getGET_URL());
      Assert.Equal("GET", login.getMETHOD());
      Assert.Equal("https://www.hatena.ne.jp/login?location=http://b.hatena.ne.jp/", login.getGET_URL());
      Assert.Equal(new[] { "POST2", "name", "password", "0" },
        new[] { post.getMETHOD(), post.getPOST_LOGINNAME(), post.getPOST_PASSWORD(), post.getPOST_FORM_NUM() });
      Assert.Equal("GET_hatenabook", book.getMETHOD());
      Assert.Equal("http://b.hatena.ne.jp/", book.getGET_URL());

      Assert.Empty(Site.GetInstance().getRequest("unknown"));
    }
  }
}
