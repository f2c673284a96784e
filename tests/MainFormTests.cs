/*
 * Checks the main form's two tabs, the panel swap between them and the string table. Each test
 * gets a fresh form, built after Plugin.Install resets the registry keys. Parallel runs are turned
 * off because both test classes share those keys.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Tenor.Mobile.UI;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class MainFormTests : IDisposable
{
    private readonly MainForm form;
    private readonly HeaderStrip strip;

    public MainFormTests()
    {
        Plugin.Install();
        this.form = new MainForm();
        this.form.Show();
        this.strip = this.form.Controls.OfType<HeaderStrip>().Single();
    }

    public void Dispose()
    {
        this.form.Dispose();
    }

    [Fact]
    public void StartShowsBothTabsAndTheAppList()
    {
        Assert.Equal(new[] { StringTable.LookupString(-1939322813), StringTable.LookupString(-1939322800) }, this.strip.Tabs.Select(tab => tab.Text));
        Assert.All(this.strip.Tabs, tab => Assert.Equal(16, tab.Image.Width));
        Assert.True(this.form.Controls.OfType<AppListPanel>().Single().Visible);
        Assert.False(this.form.Controls.OfType<AboutPanel>().Single().Visible);
    }

    [Fact]
    public void SecondTabShowsTheAboutTextWithTheVersion()
    {
        // Setting SelectedIndex raises SelectedIndexChanged, and the form must answer by showing
        // the About panel and hiding the app list.
        this.strip.SelectedIndex = 1;

        AboutPanel about = this.form.Controls.OfType<AboutPanel>().Single();
        Assert.True(about.Visible);
        Assert.False(this.form.Controls.OfType<AppListPanel>().Single().Visible);
        string text = about.Controls.OfType<Label>().Single().Text;
        // The label must be the format string filled with the assembly version, which is expected
        // to be 1.0.0.0.
        Assert.Equal(String.Format(StringTable.LookupString(-1939322490), typeof(MainForm).Assembly.GetName().Version), text);
        Assert.Contains("1.0.0.0", text);
    }

    [Fact]
    public void TheStringTableGivesEveryListedValue()
    {
        // Each line of Strings.txt is an id, one space, then the expected text. Splitting at the
        // first space lets the text hold spaces, so "-5 a b" checks id -5 against "a b".
        foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Strings.txt")))
        {
            int space = line.IndexOf(' ');
            Assert.Equal(line.Substring(space + 1), StringTable.LookupString(int.Parse(line.Substring(0, space))));
        }
    }
}
