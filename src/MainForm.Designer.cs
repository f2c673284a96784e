using System;
using System.Drawing;
using System.Windows.Forms;

using Tenor.Mobile.UI;

public sealed partial class MainForm
{
    /// <summary>Loads the designer-drawn controls</summary>
    private void InitializeComponent()
    {
        this.mainMenu = new MainMenu();
        this.mnuMaxPluginSettings = new MenuItem();
        this.mnuAbout = new MenuItem();
        this.headerStrip = new HeaderStrip();
        this.mmCuteAppSettingsControl = new AppListPanel();
        this.mmAboutPanel = new AboutPanel();
        this.SuspendLayout();

        // mainMenu
        this.mainMenu.MenuItems.Add(this.mnuMaxPluginSettings);
        this.mainMenu.MenuItems.Add(this.mnuAbout);

        // mnuMaxPluginSettings
        this.mnuMaxPluginSettings.Text = StringTable.LookupString(-1939322089);

        // mnuAbout
        this.mnuAbout.Text = StringTable.LookupString(-1939322085);

        // headerStrip
        this.headerStrip.Dock = DockStyle.Top;
        this.headerStrip.Location = new Point(0, 0);
        this.headerStrip.Name = StringTable.LookupString(-1939322065);
        this.headerStrip.Size = new Size(240, 32);
        this.headerStrip.SelectedIndexChanged += new EventHandler(this.headerStrip_SelectedIndexChanged);

        // mmCuteAppSettingsControl
        this.mmCuteAppSettingsControl.Dock = DockStyle.Fill;
        this.mmCuteAppSettingsControl.Location = new Point(0, 32);
        this.mmCuteAppSettingsControl.Name = StringTable.LookupString(-1939323705);
        this.mmCuteAppSettingsControl.Size = new Size(240, 236);

        // mmAboutPanel
        this.mmAboutPanel.Dock = DockStyle.Fill;
        this.mmAboutPanel.Location = new Point(0, 32);
        this.mmAboutPanel.Name = StringTable.LookupString(-1939323673);
        this.mmAboutPanel.Size = new Size(240, 236);
        this.mmAboutPanel.Visible = false;

        // MainForm
        this.AutoScaleDimensions = new SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.ClientSize = new Size(240, 268);
        this.Controls.Add(this.mmCuteAppSettingsControl);
        this.Controls.Add(this.mmAboutPanel);
        this.Controls.Add(this.headerStrip);
        this.Menu = this.mainMenu;
        this.Name = StringTable.LookupString(-1939323661);
        this.Text = StringTable.LookupString(-1939323773);
        this.ResumeLayout(false);
    }
}
