using System;
using System.ComponentModel;
using System.Windows.Forms;

using Tenor.Mobile.UI;

/// <summary>Main settings form hosting the app list and the about page</summary>
public sealed partial class MainForm : Form
{
    /// <summary>Required by the Framework designer</summary>
    private IContainer components;
    private MainMenu mainMenu;
    private MenuItem mnuMaxPluginSettings;
    private MenuItem mnuAbout;
    private HeaderStrip headerStrip;
    private AppListPanel mmCuteAppSettingsControl;
    private AboutPanel mmAboutPanel;
    internal static bool suppressClose;

    /// <summary>Initializes a new instance of MainForm</summary>
    public MainForm()
    {
        // Do the form designer load
        this.InitializeComponent();
        
        Skin.Current.ApplyColorsToControl(this);
        Skin.Current.ApplyColorsToControl(mmAboutPanel);
        Skin.Current.ApplyColorsToControl(mmCuteAppSettingsControl);

        // Must follow InitializeComponent, which creates the menu items this adds to.
        mmCuteAppSettingsControl.ApplyMenu(this.mnuMaxPluginSettings, this.mnuAbout);

        // Tab order matters: the first tab shows the app list and the second the about page,
        // matching the indexes tested in headerStrip_SelectedIndexChanged.
        this.headerStrip.Tabs.Add(new HeaderTab(StringTable.LookupString(-1939322813), Resources.GetTabImage()));
        this.headerStrip.Tabs.Add(new HeaderTab(StringTable.LookupString(-1939322800), Resources.GetSecondTabImage()));
    }

    /// <summary>Shows the page of the selected tab: the app list first, the about page second</summary>
    private void headerStrip_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Any other index, such as -1 with no selection, hides both pages.
        this.mmCuteAppSettingsControl.Visible = this.headerStrip.SelectedIndex == 0;
        this.mmAboutPanel.Visible = this.headerStrip.SelectedIndex == 1;
    }

    /// <see cref="System.Windows.Forms.Form.Dispose" />
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
