// Stand-in for Tenor.Mobile's KListControl: a list whose owner draws each row.
using System.Windows.Forms;

namespace Tenor.Mobile.UI
{
    /// <summary>A list of rows that its owner draws</summary>
    public class KListControl : ListBox
    {
        /// <summary>Initializes a new instance of KListControl</summary>
        public KListControl()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }
    }
}
