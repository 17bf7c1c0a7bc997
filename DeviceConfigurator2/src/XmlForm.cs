/*
 * Shows an XmlDocument as indented, read-only text in one scrolling TextBox that fills the window.
 * SetContent titles the window with product ID and serial number and replaces the text, so one
 * instance can be reused for each report. A user close only hides the window; other close reasons
 * pass through.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DeviceConfigurator2
{
    /// <summary>
    /// Shows a setup report's XML. Closing only hides the window, so it can be shown again.
    /// </summary>
    public class XmlForm : Form
    {
        private readonly TextBox tbXml;

        public XmlForm()
        {
            tbXml = new TextBox();
            tbXml.Multiline = true;
            tbXml.ReadOnly = true;
            tbXml.ScrollBars = ScrollBars.Both;
            tbXml.WordWrap = false;
            tbXml.Dock = DockStyle.Fill;
            Controls.Add(tbXml);
            ClientSize = new System.Drawing.Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
        }

        public void SetContent(XmlDocument xml, string productID, string serialNo)
        {
            Text = string.Format("Setup report {0} {1}", productID, serialNo);
            StringWriter writer = new StringWriter();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
            {
                xml.Save(xmlWriter);
            }
            // XmlWriter ends lines with Environment.NewLine. Mapping every \n to \r\n and then
            // collapsing the doubled \r\r\n gives \r\n either way, which a multiline TextBox needs
            // to break lines.
            tbXml.Text = writer.ToString().Replace("\n", "\r\n").Replace("\r\r\n", "\r\n");
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
