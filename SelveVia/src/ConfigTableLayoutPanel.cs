/*
 * Subclasses TableLayoutPanel but adds no behaviour; its constructor and finalizer are empty.
 */
using System.Windows.Forms;

namespace SelveVia
{
    class ConfigTableLayoutPanel : TableLayoutPanel
    {
        public ConfigTableLayoutPanel()
        {
            
        }

        ~ConfigTableLayoutPanel()
        {
        }
    }
}
