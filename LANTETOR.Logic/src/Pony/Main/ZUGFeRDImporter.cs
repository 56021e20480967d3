/*
 * Reads the ZUGFeRD invoice XML out of a PDF and keeps invoice values for callers. extract loads
 * the file into memory, searches the catalog's embedded-files name tree with FindFileSpecification
 * and FindInNameTree, and stores the attachment's decoded text in _meta, on which canParse and
 * getMeta report. The protected setters are for a subclass that parses the XML, and the public
 * getters return what was last set. ZUGFeRDExporter also uses FindFileSpecification to find the
 * specification it has just embedded.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace LANTETOR.Logic.Pony.Main
{
    /// <summary>
    /// Finds the ZUGFeRD data embedded in a PDF and holds the invoice values that a subclass reads
    /// out of it with the setters.
    /// </summary>
    public class ZUGFeRDImporter
    {
        /// <summary>
        /// Null until extract finds an attachment with a stream; an empty attachment gives an empty
        /// string.
        /// </summary>
        private string _meta;
        private string _name;
        private string _docCode;
        private string _invoiceDate;
        private string _paymentReference;
        private string _invoiceCurrencyCode;
        private PERSONCOMPANY _holder;
        private PERSONCOMPANY _receiver;
        private List<string> _includedNotes;
        private string _deliveryDate;
        /// <summary>
        /// Values boxed in the order of setTax's parameters.
        /// </summary>
        private object[] _tax;
        /// <summary>
        /// Values in the order of setPos's parameters; each call replaces the array, so only the
        /// last position is held.
        /// </summary>
        private object[] _pos;
        /// <summary>
        /// Line total of the last setPos call; 0 when setPos was never called.
        /// </summary>
        private decimal _posLineTotalAmount;
        private decimal _lineTotalAmount;
        private decimal _taxTotalAmount;
        private decimal _grandTotalAmount;

        /// <summary>
        /// Reads the embedded ZUGFeRD-invoice.xml of the PDF at filename, if there is one.
        /// </summary>
        public void extract(string filename)
        {
            // Reset first, so a file without the attachment leaves canParse false rather than
            // showing an earlier file's data.
            _meta = null;
            // Reading the bytes first means the file on disk is not held open while the document
            // is parsed.
            using (PdfDocument document = PdfReader.Open(new MemoryStream(File.ReadAllBytes(filename)), PdfDocumentOpenMode.Import))
            {
                PdfDictionary fileSpec = FindFileSpecification(document, ZUGFeRDExporter.ZUGFeRDFileName);
                // If the specification, /EF or /F is missing, the null-conditional chain leaves
                // file null and _meta stays null.
                PdfDictionary ef = fileSpec?.Elements.GetDictionary("/EF");
                PdfDictionary file = ef?.Elements.GetReference("/F")?.Value as PdfDictionary;
                // UnfilteredValue gives the stream with its filters decoded; without a byte order
                // mark the bytes are read as UTF-8.
                if (file?.Stream != null)
                {
                    // The reader drops a byte order mark.
                    using (StreamReader reader = new StreamReader(new MemoryStream(file.Stream.UnfilteredValue), Encoding.UTF8, true))
                        _meta = reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Looks up the file specification named name in the document's embedded files.
        /// </summary>
        internal static PdfDictionary FindFileSpecification(PdfDocument document, string name)
        {
            // Without a /Names dictionary, null is passed on and the search returns null.
            PdfDictionary names = document.Internals.Catalog.Elements.GetDictionary("/Names");
            return FindInNameTree(names?.Elements.GetDictionary("/EmbeddedFiles"), name);
        }

        /// <summary>
        /// Depth-first search of a name tree: a node's /Names array alternates key and value, [key0
        /// value0 key1 value1 ...], its own pairs are checked before its /Kids in array order, and
        /// the first match wins; /Limits are not read, so every kid may be visited.
        /// </summary>
        private static PdfDictionary FindInNameTree(PdfDictionary node, string name)
        {
            if (node == null)
                return null;
            PdfArray pairs = node.Elements.GetArray("/Names");
            if (pairs != null)
            {
                // The i + 1 bound skips a key without a value: with five elements, pairs start at
                // 0 and 2, and index 4 is ignored.
                for (int i = 0; i + 1 < pairs.Elements.Count; i += 2)
                {
                    // Names are compared by exact ordinal equality, so case must match.
                    if (pairs.Elements.GetString(i) == name)
                        return pairs.Elements.GetDictionary(i + 1);
                }
            }
            PdfArray kids = node.Elements.GetArray("/Kids");
            if (kids != null)
            {
                for (int i = 0; i < kids.Elements.Count; i++)
                {
                    // A match in any subtree is returned at once; otherwise the next kid is
                    // searched.
                    PdfDictionary found = FindInNameTree(kids.Elements.GetDictionary(i), name);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        /// <summary>
        /// True when extract found ZUGFeRD data.
        /// </summary>
        public bool canParse()
        {
            // Also true when the attachment's text is empty.
            return _meta != null;
        }

        /// <summary>
        /// The embedded XML as text.
        /// </summary>
        public string getMeta()
        {
            return _meta;
        }

        protected void setName(string name)
        {
            _name = name;
        }

        protected void setDocCode(string docCode)
        {
            _docCode = docCode;
        }

        protected void setInvoiceDate(string invoiceDate)
        {
            _invoiceDate = invoiceDate;
        }

        protected void setPaymentReference(string paymentReference)
        {
            _paymentReference = paymentReference;
        }

        protected void setInvoiceCurrencyCode(string currencyCode)
        {
            _invoiceCurrencyCode = currencyCode;
        }

        protected void setHolder(string name, string street, string countryCode, string postcode, string city, string fiscalCode, string vatId, string iban, string bic)
        {
            _holder = CreatePersonCompany(name, street, countryCode, postcode, city, fiscalCode, vatId, iban, bic);
        }

        protected void setReceiver(string name, string street, string countryCode, string postcode, string city, string fiscalCode, string vatId, string iban, string bic)
        {
            _receiver = CreatePersonCompany(name, street, countryCode, postcode, city, fiscalCode, vatId, iban, bic);
        }

        /// <summary>
        /// Holder and receiver are built by this one mapping, so both always carry the same nine
        /// fields.
        /// </summary>
        private static PERSONCOMPANY CreatePersonCompany(string name, string street, string countryCode, string postcode, string city, string fiscalCode, string vatId, string iban, string bic)
        {
            return new PERSONCOMPANY
            {
                Name = name,
                StreetName = street,
                CountryCode = countryCode,
                Postcode = postcode,
                CityName = city,
                FiscalCode = fiscalCode,
                VatId = vatId,
                Iban = iban,
                Bic = bic
            };
        }

        /// <summary>
        /// The caller's list itself is stored, so later changes to it show in getIncludedNotes.
        /// </summary>
        protected void setIncludedNotes(List<string> includedNotes)
        {
            _includedNotes = includedNotes;
        }

        protected void setDeliveryDate(string deliveryDate)
        {
            _deliveryDate = deliveryDate;
        }

        protected void setTax(string typeCode, string currencyCode, decimal basisAmount, decimal calculatedAmount, decimal applicablePercent)
        {
            _tax = new object[] { typeCode, currencyCode, basisAmount, calculatedAmount, applicablePercent };
        }

        protected void setSum(decimal lineTotalAmount, decimal chargeTotalAmount, decimal allowanceTotalAmount, decimal taxBasisTotalAmount, decimal taxTotalAmount, decimal grandTotalAmount)
        {
            _lineTotalAmount = lineTotalAmount;
            _taxTotalAmount = taxTotalAmount;
            _grandTotalAmount = grandTotalAmount;
        }

        protected void setPos(decimal billedQuantity, string unitCode, decimal lineTotalAmount, string globalID, string schemeID, string name, string sellerAssignedID)
        {
            _pos = new object[] { billedQuantity, unitCode, lineTotalAmount, globalID, schemeID, name, sellerAssignedID };
            _posLineTotalAmount = lineTotalAmount;
        }

        public string getPaymentReference()
        {
            return _paymentReference;
        }

        public PERSONCOMPANY getHolder()
        {
            return _holder;
        }

        public PERSONCOMPANY getReceiver()
        {
            return _receiver;
        }

        public decimal getposLineTotalAmount()
        {
            return _posLineTotalAmount;
        }

        public List<string> getIncludedNotes()
        {
            return _includedNotes;
        }

        /// <summary>
        /// This and the other decimal getters return 0 until their setter has been called.
        /// </summary>
        public decimal getLineTotalAmount()
        {
            return _lineTotalAmount;
        }

        public decimal getTaxTotalAmount()
        {
            return _taxTotalAmount;
        }

        public decimal getGrandTotalAmount()
        {
            return _grandTotalAmount;
        }
    }
}
