// Stand-in for UserInfoDialogSystems: shows the information text that UserInfoData.xml holds for an info id.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace UserInfoDialogSystems
{
    public class UserInfoSystems
    {
        public string ProductName { get; set; }

        public string WorkingDirectory { get; set; }

        public string XmlDocumentName { get; set; }

        /// <summary>
        /// Looks up the info element whose Id attribute is infoId in XmlDocumentName and shows its title and text
        /// in a modeless window. With bShowOnce the window offers no further showing; the caller records that.
        /// Nothing is shown when the file or the id is not there.
        /// </summary>
        public void InvokeSpecificInfoDialog(int infoId, bool bShowOnce)
        {
            string path = XmlDocumentName;
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement info = doc.SelectSingleNode("//*[@Id='" + infoId + "']") as XmlElement;
            if (info == null)
            {
                return;
            }
            Form form = new Form();
            form.Text = string.IsNullOrEmpty(info.GetAttribute("Title")) ? ProductName : info.GetAttribute("Title");
            form.ClientSize = new Size(360, 160);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.ShowInTaskbar = false;
            Label text = new Label();
            text.Text = info.InnerText.Trim();
            text.SetBounds(12, 12, 336, 100);
            Button ok = new Button();
            ok.Text = bShowOnce ? "OK" : "Close";
            ok.SetBounds(273, 124, 75, 24);
            ok.Click += delegate { form.Close(); };
            form.Controls.Add(text);
            form.Controls.Add(ok);
            form.Show();
        }
    }
}
