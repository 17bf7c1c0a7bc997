using System.ComponentModel;
using System.Windows.Forms;

namespace SelveVia
{
    /// <summary>
    /// A TabPage that paints double-buffered, against flicker while its controls update.
    /// </summary>
    public class DBTabPage : TabPage
    {
        public DBTabPage()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public DBTabPage(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
