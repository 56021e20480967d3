using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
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
        public const string ZUGFeRDFileName = "ZUGFeRD-invoice.xml";

        private const string IccResourceName = "LANTETOR.Logic.sRGB.icc";

        private PdfDocument _document;

        /// <summary>
        /// Opens the PDF at filename and gives it the document information, XMP metadata and
        /// output intent of PDF/A-3 level B; with attachZugferdHeaders the metadata also carries
        /// the ZUGFeRD extension schema with the conformance level of type.
        /// </summary>
        public void PDFmakeA3compliant(string filename, string producer, string creator, bool attachZugferdHeaders, ZUGFeRD type)
        {
            _document = PdfReader.Open(filename, PdfDocumentOpenMode.Modify);
            // PDF/A-3 rests on PDF 1.7.
            if (_document.Version < 17)
                _document.Version = 17;

            _document.Info.Creator = creator;
            _document.Info.Elements.SetString("/Producer", producer);

            // BASICSTORNO and BASICTEST carry the level BASIC, and so on.
            string level = new[] { "BASIC", "COMFORT", "EXTENDED" }.First(l => type.ToString().StartsWith(l));

            PdfDictionary metadata = new PdfDictionary(_document);
            metadata.Elements.SetName("/Type", "/Metadata");
            metadata.Elements.SetName("/Subtype", "/XML");
            metadata.CreateStream(Encoding.UTF8.GetBytes(CreateXmp(producer, creator, attachZugferdHeaders ? level : null)));
            _document.Internals.AddObject(metadata);
            _document.Internals.Catalog.Elements.SetReference("/Metadata", metadata);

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
            _document.Internals.Catalog.Elements["/OutputIntents"] = new PdfArray(_document, outputIntent.Reference);
        }

        /// <summary>
        /// Embeds data as ZUGFeRD-invoice.xml (text/xml), the alternative form of the document,
        /// and lists it in the catalog's /AF array.
        /// </summary>
        public void PDFattachZugferdFile(byte[] data)
        {
            _document.AddEmbeddedFile(ZUGFeRDFileName, new MemoryStream(data));

            PdfDictionary fileSpec = ZUGFeRDImporter.FindFileSpecification(_document, ZUGFeRDFileName);
            fileSpec.Elements.SetString("/UF", ZUGFeRDFileName);
            fileSpec.Elements.SetString("/Desc", "ZUGFeRD Rechnung");
            fileSpec.Elements.SetName("/AFRelationship", "/Alternative");

            PdfDictionary embeddedFile = (PdfDictionary)fileSpec.Elements.GetDictionary("/EF").Elements.GetReference("/F").Value;
            embeddedFile.Elements.SetName("/Subtype", "/text#2Fxml");
            PdfDictionary parameters = new PdfDictionary(_document);
            parameters.Elements.SetDateTime("/ModDate", DateTime.Now);
            embeddedFile.Elements["/Params"] = parameters;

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
            _document.Save(filename);
            _document.Close();
        }

        private static string CreateXmp(string producer, string creator, string conformanceLevel)
        {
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
  </rdf:Description>
{3} </rdf:RDF>
</x:xmpmeta>
<?xpacket end=""w""?>", '\uFEFF', System.Security.SecurityElement.Escape(producer), System.Security.SecurityElement.Escape(creator), zugferd);
        }
    }
}
