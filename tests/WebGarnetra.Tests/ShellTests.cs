/*
 * Starts the program in a host session for each test and checks the shell. The tests cover the
 * root visual and its listed controls, the Glxt button, navigation by URI to each page type, and
 * the error window that a bad URI opens. A new class instance, and so a new session, is made for
 * every test, with no server fixture.
 */
using PluginHost;
using System.Windows.Controls;
using System.Windows.Interop;
using Xunit;

namespace WebGarnetra.Tests;

/// <summary>Issue 2: the program starts in the host stand-in and its shell navigates.</summary>
public class ShellTests
{
    private readonly StringWriter _output = new StringWriter();
    private readonly HostSession _host;

    /// <summary>
    /// The fixed local address is not started by this class; these tests only navigate between
    /// pages.
    /// </summary>
    public ShellTests() { _host = new HostSession("http://127.0.0.1:5080/", _output); }

    [Fact]
    public void StartupShowsMainPageWithItsButtonsAndFrame()
    {
        Assert.IsType<MainPage>(_host.App.RootVisual);
        _host.Execute("show");
        foreach (string name in new[] { "Glxt (Button)", "Gggl (Button)", "Hjgl (Button)", "Flgl (Button)", "ContentFrame (Frame)" })
            Assert.Contains(name, _output.ToString());
    }

    [Fact]
    public void GlxtOpensHome()
    {
        _host.Execute("click Glxt");
        Assert.IsType<Home>(_host.Page);
    }

    [Fact]
    public void EveryPageOpensByItsUri()
    {
        var pages = new Dictionary<string, Type>
        {
            ["/About"] = typeof(About), ["/Views/StartPage"] = typeof(WebMail.Views.StartPage), ["/Views/Sjgl"] = typeof(WebMail.Views.MainPage2),
            ["/Views/InboxPage"] = typeof(WebMail.Views.InboxPage), ["/Views/SettingsPage"] = typeof(WebMail.Views.SettingsPage),
            ["/Views/AccountPage"] = typeof(WebMail.Views.AccountPage),
        };
        foreach (var page in pages)
        {
            _host.Execute("navigate " + page.Key);
            Assert.IsType(page.Value, _host.Page);
        }
    }

    [Fact]
    public void FailedNavigationOpensErrorWindowThatOkCloses()
    {
        _host.Execute("navigate /Views/Nowhere");
        // A failed navigation opens exactly one child window, whose details box shows the missing
        // xaml path and a stack trace, which is why it contains " at ".
        Assert.IsType<ErrorWindow>(Assert.Single(SilverlightHost.Windows));
        string details = ((TextBox)_host.Find("detailsBox")).Text;
        Assert.Contains("/Views/Nowhere.xaml", details);
        Assert.Contains(" at ", details);
        _host.Execute("click okButton");
        Assert.Empty(SilverlightHost.Windows);
    }
}
