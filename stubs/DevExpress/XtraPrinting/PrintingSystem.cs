// Stand-in for DevExpress: the printing system of a link: holds the document the link created and prints or previews it.
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        public PrintingSystem() { }

        public PrintingSystem(IContainer container) : this() { container?.Add(this); }

        /// <summary>The document created by the last CreateDocument of a link.</summary>
        public PrintDocument Document { get; internal set; }

        public bool ShowPrintStatusDialog { get; set; } = true;

        /// <summary>Shows the print dialog and prints the document when confirmed.</summary>
        public void PrintDlg()
        {
            if (Document == null) return;
            using (var dlg = new PrintDialog { Document = Document, UseEXDialog = true })
                if (dlg.ShowDialog() == DialogResult.OK) Document.Print();
        }

        public void Print()
        {
            Document?.Print();
        }

        public void PreviewFormEx() => ShowPreview();

        internal void ShowPreview()
        {
            if (Document == null) return;
            using (var dlg = new PrintPreviewDialog { Document = Document }) dlg.ShowDialog();
        }
    }
}
