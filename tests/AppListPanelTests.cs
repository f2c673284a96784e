/*
 * Drives the app list panel through a shown MainForm against real registry keys. Each test
 * prepares the plugin's keys with Plugin and then calls Open, so the form starts from that state.
 * It then acts through the list and menu items and checks both the listed apps and what landed in
 * the registry.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using AutoRotationConfig;

using Tenor.Mobile.UI;

using Xunit;

public sealed class AppListPanelTests : IDisposable
{
    private MainForm form;

    public void Dispose()
    {
        this.form.Dispose();
    }

    private void Open()
    {
        this.form = new MainForm();
        this.form.Show();
    }

    /// <summary>
    /// Single throws unless the form holds exactly one panel, so a layout change fails here rather
    /// than later.
    /// </summary>
    private AppListPanel Panel
    {
        get { return this.form.Controls.OfType<AppListPanel>().Single(); }
    }

    private KListControl List
    {
        get { return this.Panel.Controls.OfType<KListControl>().Single(); }
    }

    /// <summary>
    /// The tests below use this first top-level menu item's first sub-item as the list of running
    /// apps to enable, and its second sub-item to disable the selected entry.
    /// </summary>
    private MenuItem AppsMenu
    {
        get { return this.form.Menu.MenuItems[0]; }
    }

    private string[] ListedNames()
    {
        return this.List.Items.Cast<AppDetails>().Select(app => app.GetName()).ToArray();
    }

    /// <summary>
    /// Writes a recorded app as the plugin keeps it: the friendly name under AppsKey and a made-up
    /// path under DllsKey, both keyed by the exe name.
    /// </summary>
    private static void Record(string name, string friendlyName)
    {
        Plugin.Write(Plugin.AppsKey, name, friendlyName);
        Plugin.Write(Plugin.DllsKey, name, "/nowhere/" + name);
    }

    [Fact]
    public void ListsTheRecordedAppsByName()
    {
        Plugin.Install();
        // Written b before a, so the assertion checks that the list comes out as a.exe then b.exe
        // whatever the write order.
        Record("b.exe", "Bravo");
        Record("a.exe", "Alpha");
        this.Open();

        Assert.Equal(new[] { "a.exe", "b.exe" }, this.ListedNames());
        Assert.Equal("Alpha", ((AppDetails)this.List.Items[0]).GetFriendlyName());
    }

    [Fact]
    public void EnablesAChosenRunningApp()
    {
        Plugin.Install();
        // The child process gives a known running app to offer; the finally kills it even when an
        // assertion fails.
        using (Process sleep = Process.Start("sleep", "60"))
        {
            try
            {
                this.Open();
                MenuItem[] offered = this.AppsMenu.MenuItems[0].MenuItems.Cast<MenuItem>().ToArray();

                // this test runs under mono, a known system app
                Assert.DoesNotContain(offered, item => item.Text == Process.GetCurrentProcess().ProcessName);
                offered.First(item => item.Text == "sleep").PerformClick();
            }
            finally
            {
                sleep.Kill();
            }
        }

        // Enabling stores the process name as both value name and friendly name, and the
        // executable's path under DllsKey.
        Assert.Equal("sleep", Plugin.Read(Plugin.AppsKey, "sleep"));
        Assert.Equal("/usr/bin/sleep", Plugin.Read(Plugin.DllsKey, "sleep"));
        Assert.Equal(new[] { "sleep" }, this.ListedNames());
    }

    [Fact]
    public void DisablesTheSelectedAppAndNothingWithoutASelection()
    {
        Plugin.Install();
        Record("a.exe", "Alpha");
        Record("b.exe", "Bravo");
        this.Open();
        MenuItem disable = this.AppsMenu.MenuItems[1];

        // With no selection the disable item must change nothing; with index 0 it must drop a.exe
        // from the list and from both keys.
        this.List.SelectedIndex = -1;
        disable.PerformClick();
        Assert.Equal(new[] { "a.exe", "b.exe" }, this.ListedNames());

        this.List.SelectedIndex = 0;
        disable.PerformClick();
        Assert.Equal(new[] { "b.exe" }, this.ListedNames());
        Assert.Null(Plugin.Read(Plugin.AppsKey, "a.exe"));
        Assert.Null(Plugin.Read(Plugin.DllsKey, "a.exe"));
    }

    [Fact]
    public void TogglesTheBackLight()
    {
        Plugin.Install();
        this.Open();
        // The first sub-item of the second top-level menu; Install leaves the service key without
        // this value, and the test expects that to read as unchecked.
        MenuItem backLight = this.form.Menu.MenuItems[1].MenuItems[0];
        string valueName = StringTable.LookupString(-1939322300);
        Assert.False(backLight.Checked);

        // Each click flips the check mark and stores it as an integer, 1 for on and 0 for off.
        backLight.PerformClick();
        Assert.True(backLight.Checked);
        Assert.Equal(1, Plugin.Read(Plugin.ServiceKey, valueName));

        backLight.PerformClick();
        Assert.False(backLight.Checked);
        Assert.Equal(0, Plugin.Read(Plugin.ServiceKey, valueName));
    }

    [Fact]
    public void ShowsWhyWhenThePluginIsMissing()
    {
        // With all three keys deleted, the label must show its message and the list must stay
        // empty.
        Plugin.Remove();
        this.Open();

        Label message = this.Panel.Controls.OfType<Label>().Single();
        Assert.True(message.Visible);
        Assert.Equal(StringTable.LookupString(-1939320909), message.Text);
        Assert.Empty(this.List.Items);
    }
}
