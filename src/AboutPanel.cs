using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Tenor.Mobile.UI;

/// <summary>User control capable of displaying about data for the cutie rotation handler</summary>
public sealed class AboutPanel : UserControl
{
    /// <summary>Required by the Framework designer</summary>
    private IContainer components;
    private Label aboutLabel;

    /// <summary>Initializes a new instance of AboutPanel</summary>
    public AboutPanel()
    {
        // Do the form designer load
        this.InitializeComponent();

        // Skin the controls
        Skin.Current.ApplyColorsToControl(aboutLabel);
        // Set after ApplyColorsToControl, so this text color is the one that remains on the label.
        aboutLabel.ForeColor = Skin.Current.TextForeColor;
        // The designer text serves as a format pattern whose {0} receives the assembly version; a
        // pattern without a placeholder shows no version.
        aboutLabel.Text = String.Format(
            aboutLabel.Text,
            this.GetType().Assembly.GetName().Version
        );
    }

    /// <see cref="System.Windows.Forms.Control.Dispose" />
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>Loads the designer-drawn controls</summary>
    private void InitializeComponent()
    {
        this.aboutLabel = new Label();
        this.SuspendLayout();

        // aboutLabel
        this.aboutLabel.Dock = DockStyle.Fill;
        this.aboutLabel.Location = new Point(0, 0);
        this.aboutLabel.Name = StringTable.LookupString(-1939322392);
        this.aboutLabel.Size = new Size(189, 193);
        this.aboutLabel.Text = StringTable.LookupString(-1939322490);
        this.aboutLabel.TextAlign = ContentAlignment.TopCenter;

        // AboutPanel
        this.AutoScaleDimensions = new SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.Controls.Add(this.aboutLabel);
        this.Name = StringTable.LookupString(-1939322573);
        this.Size = new Size(189, 193);
        this.ResumeLayout(false);
    }
}
