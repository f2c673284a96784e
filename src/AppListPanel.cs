/*
 * Lists the apps the rotation service has recorded and lets the user enable a running app, disable
 * a listed one, and toggle the back light. Every change goes through ApplyChange, which gets the
 * shared service from ServiceHolder, runs the change, and then reloads the rows and the back-light
 * check mark from the service. If the service throws NotSupportedException, the message label
 * shows that message instead. ListRunningApps rebuilds the enable submenu each time the settings
 * menu opens. It keeps apps and the submenu items in the same order, so a clicked item's Index
 * selects its RunningAppInfo. appList_DrawItem draws each row using icons cached per record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using AutoRotationConfig;

using Tenor.Mobile.Diagnostics;
using Tenor.Mobile.UI;

using Drawing = System.Drawing;

public sealed partial class AppListPanel : UserControl
{
    /// <summary>Required by the Framework designer</summary>
    private System.ComponentModel.IContainer components;
    private KListControl appList;
    private Label messageLabel;
    private MenuItem miDisableApp;
    private MenuItem miToggleBackLight;
    /// <summary>
    /// Created on first use in ListRunningApps, and shared by all instances because it is static.
    /// </summary>
    private static Comparison<Window> windowEntryComparer;
    private StringFormat iconTextFormat = new StringFormat
    {
        Alignment = StringAlignment.Near,
        LineAlignment = StringAlignment.Center
    };
    private Font iconTextFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Regular);
    /// <summary>
    /// Maps each drawn record to its icon, or to null when none of its dlls exists, so the files
    /// are checked once per record until ApplyChange clears the cache.
    /// </summary>
    private Dictionary<AppDetails, Icon> iconCache = new Dictionary<AppDetails, Icon>();
    /// <summary>
    /// File names of system apps, filled once from RotationServiceBase.GetKnownSystemApps; a
    /// running app whose file name is in this list is never offered.
    /// </summary>
    private List<String> systemApps = new List<String>();
    /// <summary>
    /// Parallel to the enable submenu: entry i belongs to submenu item i.
    /// </summary>
    private List<RunningAppInfo> apps = new List<RunningAppInfo>();
    /// <summary>
    /// Last factor passed to ScaleControl; drawing uses its Height to size the icons.
    /// </summary>
    private SizeF currentScale = new SizeF(1f, 1f);

    /// <summary>Initializes a new instance of AppListPanel</summary>
    public AppListPanel()
    {
        // Do the form designer load
        this.InitializeComponent();

        this.systemApps.AddRange(RotationServiceBase.GetKnownSystemApps());
        // A no-op change still runs the reload, so the list and the back-light state are filled,
        // or the message label is shown when the service is not supported.
        this.ApplyChange(service => { });
    }

    /// <summary>Puts the panel's menu items on the form's menu items</summary>
    internal void ApplyMenu(MenuItem pluginSettingsMenu, MenuItem aboutMenu)
    {
        pluginSettingsMenu.MenuItems.Add(this.miEnableProcess);
        pluginSettingsMenu.MenuItems.Add(this.miDisableApp);
        // Rebuilt on every popup so the submenu matches the windows that are open at that moment.
        pluginSettingsMenu.Popup += new EventHandler(this.ListRunningApps);
        aboutMenu.MenuItems.Add(this.miToggleBackLight);

        // Built once up front so the submenu already has items before the first popup.
        this.ListRunningApps(pluginSettingsMenu, EventArgs.Empty);
    }

    /// <summary>Offers the running applications, sorted, with the system apps left out</summary>
    private void ListRunningApps(object sender, EventArgs e)
    {
        if (windowEntryComparer == null)
        {
            windowEntryComparer = new Comparison<Window>(WindowEntryComparer);
        }

        Window[] windows = Window.GetWindows();
        // Sorted by title with String.Compare, so the submenu reads alphabetically.
        Array.Sort(windows, windowEntryComparer);

        // Both are cleared together so their indexes stay aligned for miEnableApp_Click.
        this.apps.Clear();
        this.miEnableProcess.MenuItems.Clear();
        foreach (Window window in windows)
        {
            // Only the file name of the process path is compared, so a path ending in \foo.exe is
            // matched as foo.exe.
            String assemblyName = Path.GetFileName(window.Process.FileName);
            if (!this.systemApps.Contains(assemblyName))
            {
                RunningAppInfo app = new RunningAppInfo();
                app.SetAssemblyName(assemblyName);
                app.SetFriendlyName(window.Text);
                app.SetProcess(window.Process);
                this.apps.Add(app);
                this.miEnableProcess.MenuItems.Add(new MenuItem(window.Text, new EventHandler(this.miEnableApp_Click)));
            }
        }
    }

    /// <summary>Enables the chosen running application</summary>
    private void miEnableApp_Click(object sender, EventArgs e)
    {
        // Index is the item's position in the submenu, which equals its position in apps because
        // both were filled in the same loop.
        RunningAppInfo app = this.apps[((MenuItem)sender).Index];
        this.ApplyChange(service => service.EnableEntry(app));
    }

    /// <summary>Disables the app of the selected row</summary>
    private void miDisableApp_Click(object sender, EventArgs e)
    {
        // Passes the list's selected index; the registry store maps it through its AllAppRecords
        // sorted by name, the same order the list was filled in.
        this.ApplyChange(service => service.RemoveEntryAt(this.appList.SelectedIndex));
    }

    /// <summary>Toggles whether the back light is turned off</summary>
    private void miToggleBackLight_Click(object sender, EventArgs e)
    {
        // Asks for the opposite of the current check mark; ApplyChange then sets the mark from the
        // service rather than flipping it locally.
        bool disable = !this.miToggleBackLight.Checked;
        this.ApplyChange(service => service.DisableBackLight = disable);
    }

    /// <summary>Applies a change through the rotation service, then shows the recorded apps and the back light</summary>
    private void ApplyChange(Action<RotationServiceBase> change)
    {
        try
        {
            RotationServiceBase service = ServiceHolder.GetService();
            change(service);

            // Cleared together with the rows so the cache holds only the records currently listed.
            this.iconCache.Clear();
            this.appList.Items.Clear();
            this.appList.Items.AddRange(service.AllAppRecords);
            this.miToggleBackLight.Checked = service.DisableBackLight;
            // Hidden on success so a message from an earlier failure does not stay on screen.
            this.messageLabel.Visible = false;
        }
        catch (NotSupportedException ex)
        {
            // the plugin is not installed
            this.messageLabel.Text = ex.Message;
            // Only NotSupportedException is caught here; other exceptions pass to the caller.
            this.messageLabel.Visible = true;
        }
    }

    /// <summary>Draws a row: the app's icon, blank where the app gives none, and its name</summary>
    private void appList_DrawItem(object sender, DrawItemEventArgs e)
    {
        // A negative index means there is no item to draw.
        if (e.Index < 0)
        {
            return;
        }

        AppDetails app = (AppDetails)this.appList.Items[e.Index];
        Icon icon;
        if (!this.iconCache.TryGetValue(app, out icon))
        {
            // Uses the first listed dll that exists on disk; when none exists, null is cached so
            // the lookup is not repeated.
            String dll = app.GetDllNames().Find(File.Exists);
            icon = dll == null ? null : Icon.ExtractAssociatedIcon(dll);
            this.iconCache.Add(app, icon);
        }

        e.DrawBackground();
        // Icons are 32 pixels scaled by the current vertical factor, e.g. 64 at a factor of 2.
        int iconSize = (int)(32 * this.currentScale.Height);
        if (icon != null)
        {
            e.Graphics.DrawIcon(icon, new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, iconSize, iconSize));
        }

        using (Brush textBrush = new SolidBrush(e.ForeColor))
        {
            // The icon's width plus a margin is reserved even when there is no icon: with iconSize
            // 32 and the row at X 0, text starts at 38 and fills the rest of the width.
            RectangleF textBounds = new RectangleF(e.Bounds.X + iconSize + 6, e.Bounds.Y, e.Bounds.Width - iconSize - 6, e.Bounds.Height);
            e.Graphics.DrawString(app.GetFriendlyName(), this.iconTextFont, textBrush, textBounds, this.iconTextFormat);
        }
    }

    /// <summary>Sorts based on a window title</summary>
    private static int WindowEntryComparer(Window x, Window y)
    {
        return String.Compare(x.Text, y.Text);
    }

    /// <see cref="System.Windows.Forms.Control.Dispose" />
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    /// <see cref="System.Windows.Forms.ContainerControl.ScaleControl" />
    protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
    {
        // Stored before the base call so later drawing uses the new factor.
        this.currentScale = factor;

        base.ScaleControl(factor, specified);
    }
}
