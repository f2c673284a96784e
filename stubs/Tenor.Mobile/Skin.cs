// Stand-in for Tenor.Mobile's Skin: the colours that the settings screens take.
using System.Drawing;
using System.Windows.Forms;

namespace Tenor.Mobile.UI
{
    /// <summary>Gives the controls the colours of the current skin</summary>
    public sealed class Skin
    {
        private static readonly Skin current = new Skin();

        /// <summary>Gets the skin in use</summary>
        public static Skin Current
        {
            get { return current; }
        }

        /// <summary>Gets the colour of the text</summary>
        public Color TextForeColor
        {
            get { return SystemColors.WindowText; }
        }

        /// <summary>Gives the control the colours of the skin</summary>
        public void ApplyColorsToControl(Control control)
        {
            control.BackColor = SystemColors.Window;
            control.ForeColor = this.TextForeColor;
        }
    }
}
