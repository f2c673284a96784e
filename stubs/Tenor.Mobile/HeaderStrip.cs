// Stand-in for Tenor.Mobile's HeaderStrip and HeaderTab: a row of tabs, each with its image and text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Tenor.Mobile.UI
{
    /// <summary>A tab of a HeaderStrip</summary>
    public sealed class HeaderTab
    {
        /// <summary>Initializes a new instance of HeaderTab</summary>
        public HeaderTab(String text, Bitmap image)
        {
            this.Text = text;
            this.Image = image;
        }

        /// <summary>Gets the title of the tab</summary>
        public String Text { get; private set; }

        /// <summary>Gets the image of the tab</summary>
        public Bitmap Image { get; private set; }
    }

    /// <summary>Draws a row of tabs, and selects the one that is clicked</summary>
    public class HeaderStrip : Control
    {
        private readonly List<HeaderTab> tabs = new List<HeaderTab>();
        private int selectedIndex;

        /// <summary>Tells that another tab was selected</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>Gets the tabs of the strip</summary>
        public List<HeaderTab> Tabs
        {
            get { return this.tabs; }
        }

        /// <summary>Gets or sets the index of the selected tab</summary>
        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                this.selectedIndex = value;
                this.Invalidate();
                if (this.SelectedIndexChanged != null)
                {
                    this.SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <see cref="System.Windows.Forms.Control.OnMouseDown" />
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.tabs.Count > 0)
            {
                this.SelectedIndex = Math.Min(e.X * this.tabs.Count / this.Width, this.tabs.Count - 1);
            }
        }

        /// <see cref="System.Windows.Forms.Control.OnPaint" />
        protected override void OnPaint(PaintEventArgs e)
        {
            for (int i = 0; i < this.tabs.Count; i++)
            {
                Rectangle bounds = new Rectangle(i * this.Width / this.tabs.Count, 0, this.Width / this.tabs.Count, this.Height);
                bool selected = i == this.selectedIndex;
                e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Control, bounds);
                e.Graphics.DrawImage(this.tabs[i].Image, bounds.X + 4, bounds.Y + (bounds.Height - 16) / 2, 16, 16);
                bounds.X += 24;
                bounds.Width -= 24;
                TextRenderer.DrawText(e.Graphics, this.tabs[i].Text, this.Font, bounds,
                    selected ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter);
            }
        }
    }
}
