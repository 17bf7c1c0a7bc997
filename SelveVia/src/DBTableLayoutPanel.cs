using System.ComponentModel;
using System.Windows.Forms;

namespace SelveVia
{
    /// <summary>
    /// A TableLayoutPanel that paints double-buffered, against flicker while its controls update.
    /// </summary>
    public class DBTableLayoutPanel : TableLayoutPanel
    {
        public DBTableLayoutPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public DBTableLayoutPanel(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
