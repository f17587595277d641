/*
 * Checks that the navigating event args keep the URL and frame name given to the constructor and
 * that Cancel can be set.
 */
using Xunit;

namespace WebBrowser.Tests
{
  public class WebBrowserExtendedNavigatingEventArgsTests
  {
    [Fact]
    public void NavigatingEventArgsCarryTheLinkAndFrameWithCancel()
    {
      WebBrowserExtendedNavigatingEventArgs e = new WebBrowserExtendedNavigatingEventArgs("http://localhost/a", "main");
      e.Cancel = true;
      Assert.Equal(new object[] { "http://localhost/a", "main", true }, new object[] { e.Url, e.Frame, e.Cancel });
    }
  }
}
