/*
 * Runs the plug-in against the RongbaySite server, started once on a free loopback port: opening
 * through the host and its menu, the options dialog, StringHelper and the coding helpers, and
 * collection runs checked against the site's fixed ads. Parallel runs are disabled because the
 * tests share that server and the one CT instance, while Collect builds a fresh window and session
 * per test.
 */
using Obsalin;
using Obsalin.Plugins;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PluginTests
{
    private static readonly string Category;

    static PluginTests()
    {
        int port = FreePort();
        RongbaySite.Program.Serve(port);
        Category = $"http://127.0.0.1:{port}/liv/livingcategory100.html";
    }

    private static int FreePort()
    {
        // Port 0 lets the system pick an unused port; stopping at once frees the number for the
        // server, or, in the last test, leaves a port nothing listens on.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

    private static (FrmTemplate, FrmMenu) OpenInHost()
    {
        var menu = new FrmMenu();
        var form = Obsalin.Plugins.Program.Open(typeof(AppPlugin).Assembly.Location, new Account { Code = "shop", Id = "7" }, menu);
        form.Show();
        menu.Show();
        return (form, menu);
    }

    private static FrmRongbayComSetting OpenOptions(AppSession session)
    {
        var dialog = new FrmRongbayComSetting(session);
        dialog.Show();
        return dialog;
    }

    /// <summary>
    /// Builds the plug-in window without showing it, points it at the local category with no
    /// target, applies setup, then awaits Start runs times, each run ending before the next begins.
    /// </summary>
    private static async Task<AppSession> Collect(Action<AppSession> setup, int runs = 1)
    {
        var main = new AppPlugin(new Account { Code = "shop", Id = "7" }, new FrmMenu()).FrmPlugin;
        main.Session.Category = Category;
        main.Session.TargetLimit = 0;
        setup(main.Session);
        for (int i = 0; i < runs; i++) await main.Start().ConfigureAwait(false);
        return main.Session;
    }

    [Fact]
    public void HostShowsMainWindowTitledWithPluginName()
    {
        var (form, menu) = OpenInHost();
        var plugin = (AppPlugin)menu.Plugin;
        Assert.Equal(plugin.Name(), form.Text);
        // The title is built from the account's Code and Id, and the plug-in window sits inside
        // the template window.
        Assert.StartsWith("shop", form.Text);
        Assert.EndsWith("7", form.Text);
        Assert.Same(form, plugin.FrmPlugin.Parent);
        form.Close();
    }

    [Fact]
    public void MenuResetCountAndStopReachMainWindow()
    {
        var (form, menu) = OpenInHost();
        var session = ((AppPlugin)menu.Plugin).FrmPlugin.Session;
        session.JmlInsert = 3; session.JmlUpdate = 2; session.JmlIgnored = 1;
        // Both buttons reach the window through the menu's IPlugin2 calls: Reset count zeroes the
        // three counters and Stop only sets IsStopScroll.
        menu.BtnResetCount.PerformClick();
        Assert.Equal(0, session.JmlInsert + session.JmlUpdate + session.JmlIgnored);
        menu.BtnStop.PerformClick();
        Assert.True(session.IsStopScroll);
        form.Close();
    }

    [Fact]
    public void OptionsSavedWithOkLandInSettingsAndShowAgain()
    {
        var session = new AppPlugin(new Account { Code = "shop", Id = "7" }, new FrmMenu()).FrmPlugin.Session;
        var dialog = OpenOptions(session);
        Assert.Equal(session.Cfg.IntervalDetailMax.ToString(), Find<TextBox>(dialog, "IntervalDetailMax").Text);
        Find<TextBox>(dialog, "Username").Text = "alice";
        Find<TextBox>(dialog, "Password").Text = "s3cret";
        Find<TextBox>(dialog, "IntervalListMin").Text = "0";
        Find<TextBox>(dialog, "IntervalDetailMax").Text = "9";
        Find<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked = true;
        // An unparsable IntervalListMax must stop OK from ending the dialog and save nothing, not
        // even the valid Username typed earlier.
        Find<TextBox>(dialog, "IntervalListMax").Text = "abc";
        Find<Button>(dialog, "btnOK").PerformClick();
        Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
        Assert.NotEqual("alice", session.Cfg.Username);
        Find<TextBox>(dialog, "IntervalListMax").Text = "5";
        Find<Button>(dialog, "btnOK").PerformClick();

        // The second OK saves Username as typed, stores Password in another form and sets
        // IntervalDetailMax to 9, while the 0 typed into IntervalListMin does not replace the
        // default.
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
        Assert.Equal("alice", session.Cfg.Username);
        Assert.NotEqual("s3cret", session.Cfg.Password);
        Assert.Equal(new AppSettings().IntervalListMin, session.Cfg.IntervalListMin);
        Assert.Equal(9, session.Cfg.IntervalDetailMax);
        Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        Assert.Equal("s3cret", Find<TextBox>(OpenOptions(session), "Password").Text);
    }

    [Fact]
    public void OptionsShowTextsResetDefaultsAndFollowPhoneInitial()
    {
        var session = new AppSession("shop", "7", new AppSettings());
        var dialog = OpenOptions(session);
        var ct = CT.Current;
        Assert.Equal(ct.Username, Find<Label>(dialog, "LblUsername").Text);
        Assert.Equal(ct.GetDetail, Find<Label>(dialog, "LblIntervalDetail").Text);
        Assert.Equal(ct.FilterBlockedUrls, Find<Label>(dialog, "LblFilterUrls").Text);

        var info = Find<Label>(dialog, "FilterPhoneInitialInfo");
        string shown = info.Text;
        // The info label ends with the PhoneInitial text and changes as the field is typed, and
        // the typed value reaches the settings without OK.
        Assert.EndsWith(ct.PhoneInitial, shown);
        Find<TextBox>(dialog, "FilterPhoneInitial").Text = "77";
        Assert.NotEqual(shown, info.Text);
        Assert.Equal("77", session.Cfg.FilterPhoneInitial);
        Find<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 1;
        Assert.Equal("09", session.Cfg.PhoneFormat);

        Find<TextBox>(dialog, "IntervalListMax").Text = "42";
        Find<TextBox>(dialog, "FilterUrls").Text = "";
        // Reset default puts the default settings back into the fields, overwriting edits not yet
        // saved.
        Find<Button>(dialog, "BtnReset").PerformClick();
        Assert.Equal(new AppSettings().IntervalListMax.ToString(), Find<TextBox>(dialog, "IntervalListMax").Text);
        Assert.Equal(new AppSettings().FilterUrls, Find<TextBox>(dialog, "FilterUrls").Text);
    }

    [Fact]
    public void StringHelperCutsAtTheEdges()
    {
        Assert.Equal("ab", StringHelper.Left("abc", 2));
        Assert.Equal("abc", StringHelper.Left("abc", 9));
        Assert.Equal("bc", StringHelper.Right("abc", 2));
        Assert.Equal("abc", StringHelper.Right("abc", 9));
        // GetBetween stops at the first end mark after the start, so "a[b]c]" gives "b"; a missing
        // end or start gives an empty string.
        Assert.Equal("b", StringHelper.GetBetween("a[b]c]", "[", "]"));
        Assert.Equal("", StringHelper.GetBetween("a[b", "[", "]"));
        Assert.Equal("", StringHelper.GetBetween("ab]", "[", "]"));
        Assert.Equal(new[] { "a", "b;c" }, "a;;b;c".Split(";;", StringSplitOptions.None));
    }

    [Fact]
    public void XorAndPasswordRoundTrip()
    {
        string coded = Module1.XorEncode("lead 0912", "key");
        Assert.NotEqual("lead 0912", coded);
        Assert.Equal("lead 0912", Module1.XorDecode(coded, "key"));
        string secret = "pässword".EncryptRSA("");
        Assert.NotEqual("pässword", secret);
        Assert.Equal("pässword", secret.DecryptRSA(""));
    }

    [Fact]
    public async Task StartCollectsLeadsWithPhonesAcrossPages()
    {
        var session = await Collect(s => { });
        // The run ends on the first empty page, 4; the phoneless third seller is kept since
        // IsSaveOnlyHasPhone is off, its title arrives entity-decoded, and Targets is empty
        // because every ad was fetched.
        Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1005" }, session.Results.Select(l => l.AdId));
        Assert.Equal(new[] { "0912345678", "0987654321", null, "0912345678", "0901112233" }, session.Results.Select(l => l.Phone));
        Assert.Equal("Tủ lạnh cũ & còn tốt", session.Results[2].Title);
        Assert.Equal(5, session.JmlInsert);
        Assert.Equal(4, session.Page);
        Assert.Equal(5, session.ListIdsStr.Count);
        Assert.Empty(session.Targets);
        Assert.False(session.IsProcessing);
    }

    [Fact]
    public async Task SaveOnlyHasPhoneIgnoresThePhonelessSeller()
    {
        var session = await Collect(s => s.Cfg.IsSaveOnlyHasPhone = true);
        // Only ad 1003's phoneless seller is skipped, and it counts as ignored rather than
        // inserted.
        Assert.DoesNotContain(session.Results, l => l.AdId == "1003");
        Assert.Equal(4, session.JmlInsert);
        Assert.Equal(1, session.JmlIgnored);
    }

    [Fact]
    public async Task TargetLimitStopsEarly()
    {
        var session = await Collect(s => s.TargetLimit = 3);
        // Three leads are saved and one ad of page 2 stays unfetched in Targets; Page is still 2
        // because the inner loop broke before the page advanced.
        Assert.Equal(3, session.Results.Count);
        Assert.Equal(2, session.Page);
        Assert.Single(session.Targets);
    }

    [Fact]
    public async Task SecondRunUpdatesInsteadOfInserting()
    {
        var session = await Collect(s => { }, runs: 2);
        // The second run fetches the same five ads again and replaces each, so the list stays at
        // five while both counters reach five.
        Assert.Equal(5, session.Results.Count);
        Assert.Equal(5, session.JmlInsert);
        Assert.Equal(5, session.JmlUpdate);
    }

    [Fact]
    public async Task StartSkipsWhileProcessingAndEndsCleanlyWhenSiteIsDown()
    {
        var busy = await Collect(s => s.IsProcessing = true);
        // A session already marked as processing makes Start return at once, so nothing is logged.
        Assert.Empty(busy.Logs);
        var session = await Collect(s => s.Category = $"http://127.0.0.1:{FreePort()}/liv/livingcategory100.html");
        // A port with nothing listening fails the first page request, leaving no results, one
        // Error log and IsProcessing cleared.
        Assert.Empty(session.Results);
        Assert.Contains("Error", session.Logs.Single().Text);
        Assert.False(session.IsProcessing);
    }
}
