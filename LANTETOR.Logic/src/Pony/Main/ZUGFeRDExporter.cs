/*
 * Turns an existing PDF into a PDF/A-3 level B file that carries ZUGFeRD invoice XML.
 * PDFmakeA3compliant opens the file into _document and keeps the producer and conformance level,
 * and PDFattachZugferdFile changes the same open document. export saves it to memory and passes
 * the bytes to AppendMetadataUpdate, which appends an incremental update built from CreateXmp,
 * PdfText and PdfDate. The embedded file is found back through
 * ZUGFeRDImporter.FindFileSpecification, so both classes depend on the same attachment name.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace LANTETOR.Logic.Pony.Main
{
    /// <summary>
    /// Makes a PDF PDF/A-3 (level B) and embeds ZUGFeRD data in it. The calls run in order:
    /// PDFmakeA3compliant opens the file, PDFattachZugferdFile embeds the XML, export saves.
    /// </summary>
    public class ZUGFeRDExporter
    {
        /// <summary>
        /// Key of the attachment in the embedded-files name tree; the importer searches for this
        /// key, and the XMP names it as the document file.
        /// </summary>
        public const string ZUGFeRDFileName = "ZUGFeRD-invoice.xml";

        /// <summary>
        /// If the assembly lacks this resource, GetManifestResourceStream gives null and the copy
        /// into memory throws.
        /// </summary>
        private const string IccResourceName = "LANTETOR.Logic.sRGB.icc";

        /// <summary>
        /// Shared by the three public calls: it is null until PDFmakeA3compliant runs, and export
        /// closes it, so each new file needs a new PDFmakeA3compliant.
        /// </summary>
        private PdfDocument _document;
        private string _producer;
        private string _conformanceLevel;

        /// <summary>
        /// Opens the PDF at filename and gives it the document information and output intent of
        /// PDF/A-3 level B; export adds the XMP metadata, with attachZugferdHeaders together with
        /// the ZUGFeRD extension schema and the conformance level of type.
        /// </summary>
        public void PDFmakeA3compliant(string filename, string producer, string creator, bool attachZugferdHeaders, ZUGFeRD type)
        {
            // Modify mode is needed to change and save the document; PDFsharp stores the version
            // as major times ten plus minor, so 14 means 1.4 and is raised to 17.
            _document = PdfReader.Open(filename, PdfDocumentOpenMode.Modify);
            // PDF/A-3 rests on PDF 1.7.
            if (_document.Version < 17)
                _document.Version = 17;

            _document.Info.Creator = creator;
            // The producer is only written by the appended update, after PDFsharp has saved its
            // own; the level below is the first of the three names that type's name starts with,
            // First throws when none fits, and null leaves the ZUGFeRD part out of the XMP.
            _producer = producer;
            // BASICSTORNO and BASICTEST carry the level BASIC, and so on.
            _conformanceLevel = attachZugferdHeaders ? new[] { "BASIC", "COMFORT", "EXTENDED" }.First(l => type.ToString().StartsWith(l)) : null;

            // /N is the number of colour components of the ICC profile, three for RGB; the profile
            // becomes an indirect object so the output intent can refer to it.
            PdfDictionary profile = new PdfDictionary(_document);
            profile.Elements.SetInteger("/N", 3);
            using (Stream icc = Assembly.GetExecutingAssembly().GetManifestResourceStream(IccResourceName))
            using (MemoryStream bytes = new MemoryStream())
            {
                icc.CopyTo(bytes);
                profile.CreateStream(bytes.ToArray());
            }
            _document.Internals.AddObject(profile);

            PdfDictionary outputIntent = new PdfDictionary(_document);
            outputIntent.Elements.SetName("/Type", "/OutputIntent");
            outputIntent.Elements.SetName("/S", "/GTS_PDFA1");
            outputIntent.Elements.SetString("/OutputConditionIdentifier", "sRGB IEC61966-2.1");
            outputIntent.Elements.SetString("/Info", "sRGB IEC61966-2.1");
            outputIntent.Elements.SetReference("/DestOutputProfile", profile);
            _document.Internals.AddObject(outputIntent);
            // Any /OutputIntents the file had are replaced by an array holding only this intent.
            _document.Internals.Catalog.Elements["/OutputIntents"] = new PdfArray(_document, outputIntent.Reference);
        }

        /// <summary>
        /// Embeds data as ZUGFeRD-invoice.xml (text/xml), the alternative form of the document,
        /// and lists it in the catalog's /AF array.
        /// </summary>
        public void PDFattachZugferdFile(byte[] data)
        {
            _document.AddEmbeddedFile(ZUGFeRDFileName, new MemoryStream(data));

            // If the lookup finds nothing, fileSpec is null and the next line throws.
            PdfDictionary fileSpec = ZUGFeRDImporter.FindFileSpecification(_document, ZUGFeRDFileName);
            fileSpec.Elements.SetString("/UF", ZUGFeRDFileName);
            fileSpec.Elements.SetString("/Desc", "ZUGFeRD Rechnung");
            fileSpec.Elements.SetName("/AFRelationship", "/Alternative");

            // /EF /F refers to the embedded file stream itself, which takes the MIME subtype and
            // the parameters dictionary.
            PdfDictionary embeddedFile = (PdfDictionary)fileSpec.Elements.GetDictionary("/EF").Elements.GetReference("/F").Value;
            embeddedFile.Elements.SetName("/Subtype", "/text/xml");
            PdfDictionary parameters = new PdfDictionary(_document);
            parameters.Elements.SetDateTime("/ModDate", DateTime.Now);
            embeddedFile.Elements["/Params"] = parameters;

            // /AF is created when absent and appended to otherwise, so each call adds one more
            // reference.
            PdfArray af = _document.Internals.Catalog.Elements.GetArray("/AF");
            if (af == null)
                _document.Internals.Catalog.Elements["/AF"] = af = new PdfArray(_document);
            af.Elements.Add(fileSpec.Reference);
        }

        /// <summary>
        /// Saves the document to filename.
        /// </summary>
        public void export(string filename)
        {
            // Saving to memory lets the update be appended before anything reaches disk; false
            // keeps the stream open for that.
            using (MemoryStream pdf = new MemoryStream())
            {
                _document.Save(pdf, false);
                AppendMetadataUpdate(pdf);
                File.WriteAllBytes(filename, pdf.ToArray());
            }
            _document.Close();
        }

        /// <summary>
        /// PDFsharp writes its own XMP metadata and producer on saving. An incremental update
        /// replaces both with the PDF/A-3 metadata and the document information that matches it.
        /// </summary>
        private void AppendMetadataUpdate(MemoryStream pdf)
        {
            // ASCII decoding maps each byte to one character, so the saved trailer can be searched
            // with string functions.
            string saved = Encoding.ASCII.GetString(pdf.ToArray());
            // The last trailer keyword belongs to the section just saved; without one, LastIndexOf
            // gives -1 and Substring throws.
            string trailer = saved.Substring(saved.LastIndexOf("trailer", StringComparison.Ordinal));
            // The old startxref offset becomes /Prev, chaining the new cross-reference section to
            // the saved one.
            string previous = Regex.Match(trailer, @"startxref\s+(\d+)").Groups[1].Value;
            // /Size is copied unchanged because the update only redefines existing objects and
            // adds none.
            string size = Regex.Match(trailer, @"/Size\s*(\d+)").Groups[1].Value;
            // The whole /ID entry is repeated in the new trailer; it is empty when the saved
            // trailer has none.
            string id = Regex.Match(trailer, @"/ID\s*\[[^\]]*\]").Value;

            DateTimeOffset modified = DateTimeOffset.Now;
            DateTimeOffset created = _document.Info.CreationDate == DateTime.MinValue ? modified : new DateTimeOffset(_document.Info.CreationDate);
            // XMP and information dictionary come from the same producer, creator and dates,
            // because PDF/A requires them to agree.
            byte[] xmp = Encoding.UTF8.GetBytes(CreateXmp(_producer, _document.Info.Creator, created, modified, _conformanceLevel));
            int infoNumber = _document.Info.Reference.ObjectNumber;
            // The new metadata stream reuses the number of the one PDFsharp wrote, so it replaces
            // it.
            int metadataNumber = _document.Internals.Catalog.Elements.GetReference("/Metadata").ObjectNumber;
            pdf.Seek(0, SeekOrigin.End);

            // Each offset is taken just before its obj line, since a cross-reference entry holds
            // the byte position where its object starts.
            long infoOffset = pdf.Length;
            Write(pdf, string.Format("{0} 0 obj\n<</Producer{1}/Creator{2}/CreationDate({3})/ModDate({4})>>\nendobj\n",
                infoNumber, PdfText(_producer), PdfText(_document.Info.Creator), PdfDate(created), PdfDate(modified)));
            long metadataOffset = pdf.Length;
            // /Length counts UTF-8 bytes, including the three of the byte order mark in the packet
            // header.
            Write(pdf, string.Format("{0} 0 obj\n<</Type/Metadata/Subtype/XML/Length {1}>>\nstream\n", metadataNumber, xmp.Length));
            pdf.Write(xmp, 0, xmp.Length);
            Write(pdf, "\nendstream\nendobj\n");

            long xref = pdf.Length;
            // Two subsections of one entry each; every entry is 20 bytes, e.g. offset 512 gives
            // 0000000512 00000 n with CR LF, and startxref points at this new section.
            Write(pdf, string.Format("xref\n{0} 1\n{1:0000000000} 00000 n\r\n{2} 1\n{3:0000000000} 00000 n\r\n" +
                "trailer\n<</Size {4}/Root {5} 0 R/Info {0} 0 R{6}/Prev {7}>>\nstartxref\n{8}\n%%EOF\n",
                infoNumber, infoOffset, metadataNumber, metadataOffset, size, _document.Internals.Catalog.Reference.ObjectNumber, id, previous, xref));
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// A PDF text string: UTF-16BE with byte order mark, written in hex.
        /// </summary>
        private static string PdfText(string text)
        {
            // Each UTF-16 code unit becomes four hex digits, so "Ab" gives <FEFF00410062>; a null
            // text throws.
            return "<FEFF" + string.Concat(text.Select(c => ((int)c).ToString("X4"))) + ">";
        }

        private static string PdfDate(DateTimeOffset date)
        {
            // hh shows the offset's absolute value, so −05:00 gives -05'00' and a zero offset
            // gives +00'00'.
            return date.ToString("'D:'yyyyMMddHHmmss", CultureInfo.InvariantCulture) + (date.Offset < TimeSpan.Zero ? "-" : "+") + date.Offset.ToString("hh\\'mm\\'", CultureInfo.InvariantCulture);
        }

        private static string CreateXmp(string producer, string creator, DateTimeOffset created, DateTimeOffset modified, string conformanceLevel)
        {
            // With a conformance level, the zf properties come with a PDF/A extension schema
            // declaring each of them, as PDF/A requires for namespaces it does not predefine;
            // otherwise this block is empty.
            string zugferd = conformanceLevel == null ? string.Empty : string.Format(
@"  <rdf:Description rdf:about="""" xmlns:zf=""urn:ferd:pdfa:CrossIndustryDocument:invoice:1p0#"">
   <zf:DocumentType>INVOICE</zf:DocumentType>
   <zf:DocumentFileName>{0}</zf:DocumentFileName>
   <zf:Version>1.0</zf:Version>
   <zf:ConformanceLevel>{1}</zf:ConformanceLevel>
  </rdf:Description>
  <rdf:Description rdf:about="""" xmlns:pdfaExtension=""http://www.aiim.org/pdfa/ns/extension/"" xmlns:pdfaSchema=""http://www.aiim.org/pdfa/ns/schema#"" xmlns:pdfaProperty=""http://www.aiim.org/pdfa/ns/property#"">
   <pdfaExtension:schemas>
    <rdf:Bag>
     <rdf:li rdf:parseType=""Resource"">
      <pdfaSchema:schema>ZUGFeRD PDFA Extension Schema</pdfaSchema:schema>
      <pdfaSchema:namespaceURI>urn:ferd:pdfa:CrossIndustryDocument:invoice:1p0#</pdfaSchema:namespaceURI>
      <pdfaSchema:prefix>zf</pdfaSchema:prefix>
      <pdfaSchema:property>
       <rdf:Seq>
{2}       </rdf:Seq>
      </pdfaSchema:property>
     </rdf:li>
    </rdf:Bag>
   </pdfaExtension:schemas>
  </rdf:Description>
", ZUGFeRDFileName, conformanceLevel, string.Concat(new[]
            {
                new[] { "DocumentFileName", "name of the embedded XML invoice file" },
                new[] { "DocumentType", "INVOICE" },
                new[] { "Version", "The actual version of the ZUGFeRD data" },
                new[] { "ConformanceLevel", "The conformance level of the ZUGFeRD data" }
            }.Select(p => string.Format(
@"        <rdf:li rdf:parseType=""Resource"">
         <pdfaProperty:name>{0}</pdfaProperty:name>
         <pdfaProperty:valueType>Text</pdfaProperty:valueType>
         <pdfaProperty:category>external</pdfaProperty:category>
         <pdfaProperty:description>{1}</pdfaProperty:description>
        </rdf:li>
", p[0], p[1]))));

            // Producer and creator are XML-escaped, the dates use zzz such as +01:00, and the
            // packet's begin attribute holds the byte order mark character.
            return string.Format(
@"<?xpacket begin=""{0}"" id=""W5M0MpCehiHzreSzNTczkc9d""?>
<x:xmpmeta xmlns:x=""adobe:ns:meta/"">
 <rdf:RDF xmlns:rdf=""http://www.w3.org/1999/02/22-rdf-syntax-ns#"">
  <rdf:Description rdf:about="""" xmlns:pdfaid=""http://www.aiim.org/pdfa/ns/id/"">
   <pdfaid:part>3</pdfaid:part>
   <pdfaid:conformance>B</pdfaid:conformance>
  </rdf:Description>
  <rdf:Description rdf:about="""" xmlns:pdf=""http://ns.adobe.com/pdf/1.3/"">
   <pdf:Producer>{1}</pdf:Producer>
  </rdf:Description>
  <rdf:Description rdf:about="""" xmlns:xmp=""http://ns.adobe.com/xap/1.0/"">
   <xmp:CreatorTool>{2}</xmp:CreatorTool>
   <xmp:CreateDate>{4}</xmp:CreateDate>
   <xmp:ModifyDate>{5}</xmp:ModifyDate>
  </rdf:Description>
{3} </rdf:RDF>
</x:xmpmeta>
<?xpacket end=""w""?>", '\uFEFF', System.Security.SecurityElement.Escape(producer), System.Security.SecurityElement.Escape(creator), zugferd,
                created.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture), modified.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture));
        }
    }
}
