// Stand-in for Apache PDFBox (org.apache.pdfbox), which is not served here: the members that
// LANTETOR.Logic calls, handing on to PDFsharp.
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace org.apache.pdfbox.pdmodel
{
    public class PDDocument
    {
        private readonly PdfDocument _document;

        private PDDocument(PdfDocument document)
        {
            _document = document;
        }

        /// <summary>
        /// Loads the PDF at filename; a file that is no PDF throws.
        /// </summary>
        public static PDDocument load(string filename)
        {
            // Read into memory so that no handle on the file stays open.
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(filename)))
                return new PDDocument(PdfReader.Open(stream, PdfDocumentOpenMode.Import));
        }

        /// <summary>
        /// Releases the loaded document.
        /// </summary>
        public void close()
        {
            _document.Dispose();
        }
    }
}
