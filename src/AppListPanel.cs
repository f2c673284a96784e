using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AutoRotationConfig;

using Tenor.Mobile.Diagnostics;
using Tenor.Mobile.UI;

using Drawing = System.Drawing;

public sealed partial class AppListPanel : UserControl
{
    /// <summary>Required by the Framework designer</summary>
    private System.ComponentModel.IContainer components;
    private KListControl system;
    private Label processMutex;
    private MenuItem miTerminateProcess;
    private MenuItem miToggleProcessVisibilty;
    private static Comparison<Window> windowEntryComparer;
    private StringFormat iconTextFormat = new StringFormat
    {
        Alignment = StringAlignment.Near,
        LineAlignment = StringAlignment.Center
    };
    private Font iconTextFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Regular);
    private Dictionary<AppDetails, Icon> iconCache = new Dictionary<AppDetails, Icon>();
    private List<String> systemApps = new List<String>();
    private List<RunningAppInfo> apps = new List<RunningAppInfo>();
    private SizeF currentScale;

    /// <summary>Initializes a new instance of AppListPanel</summary>
    public AppListPanel()
    {
        // Do the form designer load
        this.InitializeComponent();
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
        this.currentScale = factor;

        base.ScaleControl(factor, specified);
    }
}
