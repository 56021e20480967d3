/*
 * Builds ZUGFeRD XML from test CSVs, embeds it into blank one-page PDFs made with PdfSharp, and
 * reads it back three ways: through PonyConverter.ShowZUGFeRD, through ZUGFeRDImporter, and by
 * inspecting the PDF catalog and its XMP metadata directly. Each test writes its own file under
 * the temp folder, so tests share no PDFs. The last test checks which inputs make ShowZUGFeRD
 * return a message, an exception or a null result.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using LANTETOR.Logic;
using LANTETOR.Logic.Pony;
using LANTETOR.Logic.Pony.Main;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace NE4PonyConverter.Tests
{
    public class PdfTests : TestData
    {
        private readonly PonyConverter _pc = new PonyConverter();

        private static string OnePagePdf()
        {
            string path = TempFile(".pdf");
            using (PdfDocument document = new PdfDocument())
            {
                document.AddPage();
                document.Save(path);
            }
            return path;
        }

        private static string Metadata(string path)
        {
            using (PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                // The catalog's /Metadata entry is an indirect reference to the XMP stream;
                // UnfilteredValue gives its bytes after any stream filter is decoded, so the text
                // can be searched.
                PdfDictionary metadata = (PdfDictionary)document.Internals.Catalog.Elements.GetReference("/Metadata").Value;
                return Encoding.UTF8.GetString(metadata.Stream.UnfilteredValue);
            }
        }

        private byte[] Xml(string file, ZUGFeRD type)
        {
            byte[] data = Read(file);
            // The translated rows replace data, so CreateZUGFeRDXML receives them rather than the
            // raw CSV rows; the checks XmlTests runs first are skipped here.
            Assert.Null(_pc.TranslateZUGFeRDCodec(data, out data, type));
            Assert.Null(_pc.CreateZUGFeRDXML(data, out byte[] xml, type));
            return xml;
        }

        private static string Embedded(string path)
        {
            ZUGFeRDImporter importer = new ZUGFeRDImporter();
            importer.extract(path);
            Assert.True(importer.canParse());
            return importer.getMeta();
        }

        [Fact]
        public void EmbedsBasicInvoiceAndReadsItBack()
        {
            string target = OnePagePdf();
            byte[] xml = Xml("basic.csv", ZUGFeRD.BASIC);

            Assert.Null(_pc.AddAttachment(target, xml, ATTACHMENTS.ZUGFeRD, ZUGFeRD.BASIC));

            // ShowZUGFeRD logs the whole summary.
            MemoryAppender memory = new MemoryAppender();
            // The MemoryAppender on PonyConverter's logger captures what ShowZUGFeRD logs;
            // Configured is set so the repository passes events on even when no configuration was
            // loaded, and the appender is removed afterwards.
            Logger logger = (Logger)LogManager.GetLogger(typeof(PonyConverter)).Logger;
            logger.AddAppender(memory);
            logger.Repository.Configured = true;
            Assert.Null(_pc.ShowZUGFeRD(out string result, target));
            logger.RemoveAppender(memory);

            // Amounts carry German decimal commas because TestData sets de-DE; Single() requires
            // exactly one logged event, whose message must contain the rest of the summary.
            Assert.StartsWith("Referenz: 2017-4711\nRechnungssteller: Jan Muster\nTestgasse 2 • DE-12345 Musterstadt", result);
            Assert.Contains("\n\nRechnungsempfänger: Beispiel Kunde GmbH\nErika Beispiel • DE-54321 Beispielstadt\n\nMenge: 2160,00\n\n" +
                "Netto: 2160,00\nMwSt.: 410,40\nBrutto: 2570,40\n\nInfos:\nRechnung gemäß Auftrag, Jan Muster", memory.GetEvents().Single().RenderedMessage);

            // The generated bytes may start with a UTF-8 byte order mark that the importer's text
            // lacks, so it is trimmed before comparing.
            Assert.Equal(Encoding.UTF8.GetString(xml).TrimStart('\uFEFF'), Embedded(target));
            string metadata = Metadata(target);
            // The XMP metadata must declare PDF/A-3 level B and carry the ZUGFeRD conformance
            // level and attachment file name.
            Assert.Contains("<pdfaid:part>3</pdfaid:part>", metadata);
            Assert.Contains("<pdfaid:conformance>B</pdfaid:conformance>", metadata);
            Assert.Contains("<zf:ConformanceLevel>BASIC</zf:ConformanceLevel>", metadata);
            Assert.Contains("<zf:DocumentFileName>ZUGFeRD-invoice.xml</zf:DocumentFileName>", metadata);

            using (PdfDocument document = PdfReader.Open(target, PdfDocumentOpenMode.Import))
            {
                PdfDictionary catalog = document.Internals.Catalog;
                // The catalog's /AF array links the embedded file with relationship Alternative,
                // and the first output intent has subtype GTS_PDFA1.
                PdfDictionary fileSpec = catalog.Elements.GetArray("/AF").Elements.GetDictionary(0);
                Assert.Equal("/Alternative", fileSpec.Elements.GetName("/AFRelationship"));
                Assert.Equal("ZUGFeRD-invoice.xml", fileSpec.Elements.GetString("/UF"));
                PdfDictionary outputIntent = catalog.Elements.GetArray("/OutputIntents").Elements.GetDictionary(0);
                Assert.Equal("/GTS_PDFA1", outputIntent.Elements.GetName("/S"));
                Assert.Equal("Jan Muster", document.Info.Elements.GetString("/Producer"));
            }
        }

        [Fact]
        public void ReadsBasicInvoiceWithoutOptionalParts()
        {
            // No product GlobalID, no creditor institution (BIC), no delivery event.
            XDocument doc = XDocument.Parse(Encoding.UTF8.GetString(Xml("basic.csv", ZUGFeRD.BASIC)).TrimStart('\uFEFF'));
            foreach (string name in new[] { "GlobalID", "PayeeSpecifiedCreditorFinancialInstitution", "ApplicableSupplyChainTradeDelivery" })
                doc.Descendants().Single(e => e.Name.LocalName == name).Remove();
            string target = OnePagePdf();
            Assert.Null(_pc.AddAttachment(target, Encoding.UTF8.GetBytes(doc.ToString()), ATTACHMENTS.ZUGFeRD, ZUGFeRD.BASIC));

            Assert.Null(_pc.ShowZUGFeRD(out string result, target));
            Assert.StartsWith("Referenz: 2017-4711\nRechnungssteller: Jan Muster", result);
        }

        [Fact]
        public void EmbedsComfortSample()
        {
            string target = OnePagePdf();
            // The COMFORTTEST sample is built without any CSV and is still labelled COMFORT in the
            // metadata.
            Assert.Null(_pc.CreateSampleZUGFeRDXML(out byte[] xml, ZUGFeRD.COMFORTTEST));

            Assert.Null(_pc.AddAttachment(target, xml, ATTACHMENTS.ZUGFeRD, ZUGFeRD.COMFORTTEST));

            Assert.Contains("<ram:ID>471102</ram:ID>", Embedded(target));
            Assert.Contains("<zf:ConformanceLevel>COMFORT</zf:ConformanceLevel>", Metadata(target));
        }

        [Fact]
        public void ReadingFailsWithoutBasicZUGFeRD()
        {
            // A PDF without an attachment is not an error: the exception is null and result
            // carries the message.
            string plain = OnePagePdf();
            Assert.Null(_pc.ShowZUGFeRD(out string result, plain));
            Assert.Equal("Keine ZUGFeRD Daten gefunden!", result);

            string comfort = OnePagePdf();
            // A COMFORT attachment can be embedded but not shown: ShowZUGFeRD returns
            // NotSupportedException and leaves result null.
            Assert.Null(_pc.AddAttachment(comfort, Xml("comfort.csv", ZUGFeRD.COMFORT), ATTACHMENTS.ZUGFeRD, ZUGFeRD.COMFORT));
            Assert.IsType<NotSupportedException>(_pc.ShowZUGFeRD(out result, comfort));
            Assert.Null(result);

            // A text file with a .pdf name makes both reading and embedding return an exception.
            string noPdf = TempFile(".pdf");
            File.WriteAllText(noPdf, "keine PDF");
            Assert.NotNull(_pc.ShowZUGFeRD(out result, noPdf));
            Assert.Null(result);

            Assert.NotNull(_pc.AddAttachment(noPdf, Xml("basic.csv", ZUGFeRD.BASIC), ATTACHMENTS.ZUGFeRD, ZUGFeRD.BASIC));
        }
    }
}
