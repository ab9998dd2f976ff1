// Stand-in for DevExpress: links a printable control (a GridControl) to a printing system: creates its document, previews and prints it.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using DevExpress.XtraGrid;

namespace DevExpress.XtraPrinting
{
    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink() : this(new PrintingSystem()) { }

        public PrintableComponentLink(PrintingSystem printingSystem) { PrintingSystem = printingSystem; }

        public PrintingSystem PrintingSystem { get; set; }

        /// <summary>The control to print (a GridControl).</summary>
        public object Component { get; set; }

        public bool Landscape { get; set; }

        /// <summary>
        /// This stub never applies it to the document, while DevExpress sizes the pages by it.
        /// </summary>
        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        /// <summary>Builds the document of the component into the printing system.</summary>
        public void CreateDocument()
        {
            // Only a GridControl prints in this stub, while DevExpress accepts any component that
            // implements IPrintable.
            if (!(Component is GridControl grid)) throw new InvalidOperationException("The link has no printable component.");
            var doc = GridPrinting.CreateDocument(grid);
            doc.DefaultPageSettings.Landscape = Landscape;
            PrintingSystem.Document = doc;
        }

        public void CreateDocument(PrintingSystem ps)
        {
            PrintingSystem = ps;
            CreateDocument();
        }

        public void ShowPreviewDialog()
        {
            if (PrintingSystem.Document == null) CreateDocument();
            PrintingSystem.ShowPreview();
        }

        public void ShowPreview() => ShowPreviewDialog();

        public void Print(string printerName)
        {
            if (PrintingSystem.Document == null) CreateDocument();
            if (!string.IsNullOrEmpty(printerName)) PrintingSystem.Document.PrinterSettings.PrinterName = printerName;
            PrintingSystem.Print();
        }

        public void PrintDlg()
        {
            if (PrintingSystem.Document == null) CreateDocument();
            PrintingSystem.PrintDlg();
        }
    }
}
