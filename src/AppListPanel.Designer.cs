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
        this.system = new KListControl();
        this.processMutex = new Label();
        this.miEnableProcess = new MenuItem();
        this.miTerminateProcess = new MenuItem();
        this.miToggleProcessVisibilty = new MenuItem();
        this.SuspendLayout();

        // system
        this.system.Dock = DockStyle.Fill;
        this.system.ItemHeight = 36;
        this.system.Location = new Point(0, 0);
        this.system.Name = StringTable.LookupString(-1939323746);
        this.system.Size = new Size(189, 193);
        this.system.DrawItem += new DrawItemEventHandler(this.system_DrawItem);

        // processMutex
        this.processMutex.Dock = DockStyle.Top;
        this.processMutex.Location = new Point(0, 0);
        this.processMutex.Name = StringTable.LookupString(-1939323744);
        this.processMutex.Size = new Size(189, 60);
        this.processMutex.Visible = false;

        // miEnableProcess
        this.miEnableProcess.Text = StringTable.LookupString(-1939323716);

        // miTerminateProcess
        this.miTerminateProcess.Text = StringTable.LookupString(-1939323826);
        this.miTerminateProcess.Click += new EventHandler(this.miTerminateProcess_Click);

        // miToggleProcessVisibilty
        this.miToggleProcessVisibilty.Text = StringTable.LookupString(-1939323809);
        this.miToggleProcessVisibilty.Click += new EventHandler(this.miToggleProcessVisibilty_Click);

        // AppListPanel
        this.AutoScaleDimensions = new SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.Controls.Add(this.system);
        this.Controls.Add(this.processMutex);
        this.Name = StringTable.LookupString(-1939323799);
        this.Size = new Size(189, 193);
        this.ResumeLayout(false);
    }
}
