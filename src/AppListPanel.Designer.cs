using System;
using System.Drawing;
using System.Windows.Forms;

using Tenor.Mobile.UI;

public sealed partial class AppListPanel
{
    private MenuItem miEnableProcess;

    /// <summary>Loads the designer-drawn controls</summary>
    private void InitializeComponent()
    {
        this.appList = new KListControl();
        this.messageLabel = new Label();
        this.miEnableProcess = new MenuItem();
        this.miDisableApp = new MenuItem();
        this.miToggleBackLight = new MenuItem();
        this.SuspendLayout();

        // appList
        this.appList.Dock = DockStyle.Fill;
        this.appList.ItemHeight = 36;
        this.appList.Location = new Point(0, 0);
        this.appList.Name = StringTable.LookupString(-1939323746);
        this.appList.Size = new Size(189, 193);
        this.appList.DrawItem += new DrawItemEventHandler(this.appList_DrawItem);

        // messageLabel
        this.messageLabel.Dock = DockStyle.Top;
        this.messageLabel.Location = new Point(0, 0);
        this.messageLabel.Name = StringTable.LookupString(-1939323744);
        this.messageLabel.Size = new Size(189, 60);
        this.messageLabel.Visible = false;

        // miEnableProcess
        this.miEnableProcess.Text = StringTable.LookupString(-1939323716);

        // miDisableApp
        this.miDisableApp.Text = StringTable.LookupString(-1939323826);
        this.miDisableApp.Click += new EventHandler(this.miDisableApp_Click);

        // miToggleBackLight
        this.miToggleBackLight.Text = StringTable.LookupString(-1939323809);
        this.miToggleBackLight.Click += new EventHandler(this.miToggleBackLight_Click);

        // AppListPanel
        this.AutoScaleDimensions = new SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.Controls.Add(this.appList);
        this.Controls.Add(this.messageLabel);
        this.Name = StringTable.LookupString(-1939323799);
        this.Size = new Size(189, 193);
        this.ResumeLayout(false);
    }
}
