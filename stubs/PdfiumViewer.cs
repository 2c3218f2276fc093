// Stand-in for PdfiumViewer, which renders PDF pages for printing. It is not served, and a PDF
// renderer is not rebuilt here: the print document prints one page for each page of the PDF
// (counted with iTextSharp's PdfReader), marked with the file's name and the page number.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using iTextSharp.text.pdf;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        string fileName;
        int pageCount;

        public static PdfDocument Load(string path)
        {
            PdfReader reader = new PdfReader(path);
            PdfDocument document = new PdfDocument { fileName = Path.GetFileName(path), pageCount = reader.NumberOfPages };
            reader.Close();
            return document;
        }

        public PrintDocument CreatePrintDocument()
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.DocumentName = fileName;
            int page = 0;
            printDocument.BeginPrint += (sender, e) => page = 0;
            printDocument.PrintPage += (sender, e) =>
            {
                page++;
                using (Font font = new Font(FontFamily.GenericSansSerif, 10))
                {
                    e.Graphics.DrawString(fileName + " - page " + page + " of " + pageCount, font, Brushes.Black, 20, 20);
                }
                e.HasMorePages = page < pageCount;
            };
            return printDocument;
        }

        public void Dispose()
        {
        }
    }
}
