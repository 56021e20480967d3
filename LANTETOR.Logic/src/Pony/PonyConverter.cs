/*
 * Turns invoice rows, passed as a serialized List<DETAIL_TABLE>, into ZUGFeRD invoice XML in the
 * BASIC or COMFORT profile and embeds that XML into a PDF. The row-based methods deserialize
 * through ByteArrayToObject, whose binder admits only permitted types, then read fixed row
 * positions: BASIC uses rows 0 and 2; COMFORT uses rows 0, 2, 4, 6, 8 to 10, and positions from
 * row 12 on. CheckZUGFeRD and CheckZUGFeRDScheme validate content and codes, TranslateZUGFeRDCodec
 * rewrites code fields, CreateZUGFeRDXML builds the XML and AddAttachment writes it into a PDF,
 * which ShowZUGFeRD reads back. Detected failures come back as Exception objects, null meaning
 * success.
 */
using NE4SO.SharedObject.Reflection;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;
using System.IO;
using s2industries.ZUGFeRD;
using NE4SO.SharedObject.Entities;
using log4net;
using System.Text;
using LANTETOR.Logic.Pony.Main;

namespace LANTETOR.Logic.Pony
{
    /// <summary>
    /// Holds no instance state. The only field is the static logger, and each row-based public
    /// method deserializes its own list and creates its own helper objects, so one instance can
    /// serve successive calls.
    /// </summary>
    [Author("Jan", "Muster")]
    public class PonyConverter
    {
        /// <summary>
        /// Used by ShowZUGFeRD alone, which writes the full extracted invoice text at Info level
        /// while handing the caller a shorter summary.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Allows only the detail table types to be deserialized
        /// </summary>
        private sealed class DetailTableBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// BinaryFormatter calls this for each type named in the stream before creating an
            /// instance of it, so refusing a type here stops deserialization of anything outside
            /// the permitted set.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Rebuilds the assembly-qualified name from the two parts the stream supplies.
                // Type.GetType yields null when the type cannot be loaded, and that case falls
                // through to the exception below.
                Type type = Type.GetType(Assembly.CreateQualifiedName(assemblyName, typeName));
                // Admits List<DETAIL_TABLE> itself, whose Assembly is the core library that
                // defines List<T>, not the DETAIL_TABLE assembly, and any type defined in the same
                // assembly as DETAIL_TABLE.
                if (type != null && (type == typeof(List<DETAIL_TABLE>) || type.Assembly == typeof(DETAIL_TABLE).Assembly))
                    return type;
                // Thrown out of Deserialize, so ByteArrayToObject and the public caller receive
                // it; the message names the rejected type.
                throw new System.Runtime.Serialization.SerializationException(string.Format("Typ '{0}' ist nicht erlaubt.", typeName));
            }
        }

        /// <summary>
        /// DB-Data as object from byte[]
        /// </summary>
        /// <param name="array">byte[]</param>
        /// <returns>object</returns>
        private object ByteArrayToObject(byte[] array)
        {
            // A null array gives a null result. The callers go on to index the list, so null input
            // fails there rather than here.
            if (array == null) return null;
            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // Set before Deserialize so every type lookup in the stream goes through
            // DetailTableBinder; a stream naming any other type is rejected with a
            // SerializationException.
            bf.Binder = new DetailTableBinder();
            using (var ms = new MemoryStream())
            {
                ms.Write(array, 0, array.Length);
                // Writing leaves the stream position at the end of the data. Seeking back to 0 is
                // needed, or Deserialize would start reading past the bytes and fail.
                ms.Seek(0, SeekOrigin.Begin);
                // Returns the graph as object. Callers cast it to List<DETAIL_TABLE>, so an
                // InvalidCastException follows if the stream held a different permitted type.
                return bf.Deserialize(ms);
            }
        }

        #region Attachments

        /// <summary>
        /// Turns the PDF at filePath into a PDF/A-3 document with the ZUGFeRD XML bytes embedded.
        /// The three exporter calls run in a fixed order: preparing the document from the source
        /// path and profile, attaching the XML to that prepared document, then exporting. Any
        /// exporter failure is rethrown wrapped in a general Exception, which AddAttachment turns
        /// into a return value.
        /// </summary>
        private void CreateAttachmentZUGFeRDPDF(string filePath, Byte[] data, ZUGFeRD type)
        {
            try
            {
                // A new exporter is created on each call, so no document state carries over from
                // one attachment to the next.
                ZUGFeRDExporter exporter = new ZUGFeRDExporter();
                exporter.PDFmakeA3compliant(filePath, "Jan Muster", Environment.UserName, true, type);
                // The bytes are attached exactly as passed; this method does not inspect whether
                // they hold ZUGFeRD XML.
                exporter.PDFattachZugferdFile(data);
                // The output path is the same as the input path, so the original PDF file is
                // replaced by the exported one.
                exporter.export(filePath);
            }
            catch (Exception ex)
            {
                // The underlying error is kept as InnerException. The outer message is fixed and
                // does not vary with the cause.
                throw new Exception(string.Format("Fehler bei CreateAttachmentZUGFeRDPDF(filePath, data) : {0}", "PDF konnte nicht erzeugt werden"), ex);
            }
        }

        #region XML Data ZUGFeRD
        /// <summary>
        /// Builds the ZUGFeRD XML for the BASIC or COMFORT profile from the deserialized rows,
        /// reading every value from fixed row indexes and field numbers. Field text is copied into
        /// elements and attributes as it is, except dates, which are parsed and rewritten as
        /// yyyyMMdd. The result is typed object but is an XDocument whenever the method returns,
        /// which CreateZUGFeRDXML relies on when casting. Unsupported profiles and any index or
        /// parse error leave as one wrapped Exception.
        /// </summary>
        private Object GetZUGFeRD(ZUGFeRD type, List<DETAIL_TABLE> lst)
        {
            try
            {
                // Stays null until one of the two profile branches assigns it.
                XDocument result = null;

                // Namespaces of the CrossIndustryDocument invoice schema. Combining one with a
                // local name via + gives the qualified element names used throughout both
                // branches.
                XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
                XNamespace rsm = "urn:ferd:CrossIndustryDocument:invoice:1p0";
                XNamespace ram = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12";
                XNamespace udt = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:15";

                // BASIC layout: row 0 carries header, seller, buyer, payment and total fields
                // (DETAIL2 to DETAIL33), and row 2 carries the single line item plus, in DETAIL9,
                // the currency code used by every currencyID attribute. Row 1 is never read. A
                // list with fewer than three rows throws ArgumentOutOfRangeException at lst[2].
                if (type == ZUGFeRD.BASIC)
                {
                    // The xmlns attributes on the root declare the xsi, rsm, ram and udt prefixes,
                    // so the saved XML uses them instead of generated ones. The whole tree is one
                    // constructor expression, so all index and date errors for BASIC arise here.
                    // TypeCode and the format attribute are the integer values of
                    // DOCUMENTTYPES.Handelsrechnung and DATEFORMATS.JJJJMMTT. The dates in DETAIL4
                    // and DETAIL21 go through Convert.ToDateTime, so their text must parse under
                    // the current culture. The line item's AssociatedDocumentLineDocument is
                    // written with empty content.
                    result = new XDocument(
                      new XElement(rsm + "CrossIndustryDocument",
                        new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                        new XAttribute(XNamespace.Xmlns + "rsm", rsm),
                        new XAttribute(XNamespace.Xmlns + "ram", ram),
                        new XAttribute(XNamespace.Xmlns + "udt", udt),
                            new XElement(rsm + "SpecifiedExchangedDocumentContext",
                                new XElement(ram + "GuidelineSpecifiedDocumentContextParameter",
                                    new XElement(ram + "ID", "urn:ferd:CrossIndustryDocument:invoice:1p0:basic")
                                )
                            ),
                            new XElement(rsm + "HeaderExchangedDocument",
                                new XElement(ram + "ID", lst[0].DETAIL2),
                                new XElement(ram + "Name", lst[0].DETAIL3),
                                new XElement(ram + "TypeCode", (int)DOCUMENTTYPES.Handelsrechnung),
                                new XElement(ram + "IssueDateTime",
                                    new XElement(udt + "DateTimeString",
                                        new XAttribute("format", (int)DATEFORMATS.JJJJMMTT),
                                        Convert.ToDateTime(lst[0].DETAIL4).ToString("yyyyMMdd")
                                    )
                                ),
                                new XElement(ram + "IncludedNote",
                                    new XElement(ram + "Content",
                                        lst[0].DETAIL5
                                    )
                                ),
                                new XElement(ram + "IncludedNote",
                                    new XElement(ram + "Content",
                                        lst[0].DETAIL6
                                    )
                                ),
                                new XElement(ram + "IncludedNote",
                                    new XElement(ram + "Content",
                                        lst[0].DETAIL7
                                    )
                                )
                            ),
                            new XElement(rsm + "SpecifiedSupplyChainTradeTransaction",
                                new XElement(ram + "ApplicableSupplyChainTradeAgreement",
                                    new XElement(ram + "SellerTradeParty",
                                        new XElement(ram + "Name", lst[0].DETAIL8),
                                        new XElement(ram + "PostalTradeAddress",
                                            new XElement(ram + "PostcodeCode", lst[0].DETAIL9),
                                            new XElement(ram + "LineOne", lst[0].DETAIL10),
                                            new XElement(ram + "CityName", lst[0].DETAIL11),
                                            new XElement(ram + "CountryID", lst[0].DETAIL12)
                                        ),
                                        new XElement(ram + "SpecifiedTaxRegistration",
                                            new XElement(ram + "ID",
                                                new XAttribute("schemeID", "FC"), lst[0].DETAIL13)
                                        ),
                                        new XElement(ram + "SpecifiedTaxRegistration",
                                            new XElement(ram + "ID",
                                                new XAttribute("schemeID", "VA"), lst[0].DETAIL14)
                                        )
                                    ),
                                    new XElement(ram + "BuyerTradeParty",
                                        new XElement(ram + "Name", lst[0].DETAIL15),
                                        new XElement(ram + "PostalTradeAddress",
                                            new XElement(ram + "PostcodeCode", lst[0].DETAIL16),
                                            new XElement(ram + "LineOne", lst[0].DETAIL17),
                                            new XElement(ram + "LineTwo", lst[0].DETAIL18),
                                            new XElement(ram + "CityName", lst[0].DETAIL19),
                                            new XElement(ram + "CountryID", lst[0].DETAIL20)
                                        )
                                    )
                                ),
                                new XElement(ram + "ApplicableSupplyChainTradeDelivery",
                                    new XElement(ram + "ActualDeliverySupplyChainEvent",
                                        new XElement(ram + "OccurrenceDateTime",
                                            new XElement(udt + "DateTimeString",
                                                new XAttribute("format", (int)DATEFORMATS.JJJJMMTT),
                                                Convert.ToDateTime(lst[0].DETAIL21).ToString("yyyyMMdd")
                                            )
                                        )
                                    )
                                ),
                                new XElement(ram + "ApplicableSupplyChainTradeSettlement",
                                    new XElement(ram + "PaymentReference", lst[0].DETAIL22),
                                    new XElement(ram + "InvoiceCurrencyCode", lst[2].DETAIL9),
                                    new XElement(ram + "SpecifiedTradeSettlementPaymentMeans",
                                        new XElement(ram + "PayeePartyCreditorFinancialAccount",
                                            new XElement(ram + "IBANID", lst[0].DETAIL23)
                                        ),
                                        new XElement(ram + "PayeeSpecifiedCreditorFinancialInstitution",
                                            new XElement(ram + "BICID", lst[0].DETAIL24)
                                        )
                                    ),
                                    new XElement(ram + "ApplicableTradeTax",
                                        new XElement(ram + "CalculatedAmount",
                                            new XAttribute("currencyID", lst[2].DETAIL9), lst[0].DETAIL25
                                        ),
                                        new XElement(ram + "TypeCode", "VAT"),
                                        new XElement(ram + "BasisAmount",
                                            new XAttribute("currencyID", lst[2].DETAIL9), lst[0].DETAIL31
                                        ),
                                        new XElement(ram + "ApplicablePercent", lst[0].DETAIL27)
                                    ),
                                    new XElement(ram + "SpecifiedTradeSettlementMonetarySummation",
                                        new XElement(ram + "LineTotalAmount",
                                            new XAttribute("currencyID", lst[2].DETAIL9), lst[0].DETAIL31
                                        ),
                                        new XElement(ram + "ChargeTotalAmount",
                                            new XAttribute("currencyID", lst[2].DETAIL9), lst[0].DETAIL29
                                        ),
                                        new XElement(ram + "AllowanceTotalAmount",
                                            new XAttribute("currencyID", lst[2].DETAIL9), lst[0].DETAIL30
                                        ),
                                        new XElement(ram + "TaxBasisTotalAmount",
                                            new XAttribute("currencyID", lst[2].DETAIL9), lst[0].DETAIL31
                                        ),
                                        new XElement(ram + "TaxTotalAmount",
                                            new XAttribute("currencyID", lst[2].DETAIL9), lst[0].DETAIL32
                                        ),
                                        new XElement(ram + "GrandTotalAmount",
                                            new XAttribute("currencyID", lst[2].DETAIL9), lst[0].DETAIL33
                                        )
                                    )
                                ),
                                new XElement(ram + "IncludedSupplyChainTradeLineItem",
                                    new XElement(ram + "AssociatedDocumentLineDocument", ""),
                                    new XElement(ram + "SpecifiedSupplyChainTradeDelivery",
                                        new XElement(ram + "BilledQuantity",
                                            new XAttribute("unitCode", lst[2].DETAIL3), lst[2].DETAIL2
                                        )
                                    ),
                                    new XElement(ram + "SpecifiedSupplyChainTradeSettlement",
                                        new XElement(ram + "SpecifiedTradeSettlementMonetarySummation",
                                            new XElement(ram + "LineTotalAmount",
                                                new XAttribute("currencyID", lst[2].DETAIL9), lst[2].DETAIL4
                                            )
                                        )
                                    ),
                                    new XElement(ram + "SpecifiedTradeProduct",
                                        new XElement(ram + "GlobalID",
                                            new XAttribute("schemeID", lst[2].DETAIL5), lst[2].DETAIL6
                                        ),
                                        new XElement(ram + "SellerAssignedID", lst[2].DETAIL7),
                                        new XElement(ram + "Name", lst[2].DETAIL8)
                                    )
                                )
                            )
                        ));
                }

                // COMFORT layout: row 0 holds header, dates and payment fields, row 2 two note
                // texts, row 4 seller and buyer, row 6 document totals and currency, rows 8 to 10
                // three tax breakdown lines, and rows 12 onward the positions. Rows 1, 3, 5, 7 and
                // 11 are not read. The transaction element starts empty here and is filled step by
                // step below.
                if (type == ZUGFeRD.COMFORT)
                {
                    // The second note carries row 0 DETAIL11 as SubjectCode, the same field
                    // TranslateZUGFeRDCodec replaces with the result of TranslateSubjectCode.
                    result = new XDocument(
                                new XElement(rsm + "CrossIndustryDocument",
                                new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                                new XAttribute(XNamespace.Xmlns + "rsm", rsm),
                                new XAttribute(XNamespace.Xmlns + "ram", ram),
                                new XAttribute(XNamespace.Xmlns + "udt", udt),
                                    new XElement(rsm + "SpecifiedExchangedDocumentContext",
                                        new XElement(ram + "GuidelineSpecifiedDocumentContextParameter",
                                            new XElement(ram + "ID", "urn:ferd:CrossIndustryDocument:invoice:1p0:comfort")
                                        )
                                    ),
                                    new XElement(rsm + "HeaderExchangedDocument",
                                        new XElement(ram + "ID", lst[0].DETAIL2),
                                        new XElement(ram + "Name", lst[0].DETAIL3),
                                        new XElement(ram + "TypeCode", (int)DOCUMENTTYPES.Handelsrechnung),
                                        new XElement(ram + "IssueDateTime",
                                            new XElement(udt + "DateTimeString",
                                                new XAttribute("format", (int)DATEFORMATS.JJJJMMTT),
                                                Convert.ToDateTime(lst[0].DETAIL4).ToString("yyyyMMdd")
                                            )
                                        ),
                                        new XElement(ram + "IncludedNote",
                                            new XElement(ram + "Content",
                                                lst[2].DETAIL1
                                            )
                                        ),
                                        new XElement(ram + "IncludedNote",
                                            new XElement(ram + "Content",
                                                lst[2].DETAIL2
                                            ),
                                            new XElement(ram + "SubjectCode",
                                                lst[0].DETAIL11
                                            )
                                        )
                                    ),
                            new XElement(rsm + "SpecifiedSupplyChainTradeTransaction")
                    ));
                    // The delivery date comes from row 0 DETAIL7. It is parsed with
                    // Convert.ToDateTime and written as yyyyMMdd; unparseable text throws and ends
                    // up wrapped by the catch below.
                    XElement delivery = new XElement(ram + "ApplicableSupplyChainTradeDelivery",
                                new XElement(ram + "ActualDeliverySupplyChainEvent",
                                    new XElement(ram + "OccurrenceDateTime",
                                        new XElement(udt + "DateTimeString",
                                            new XAttribute("format", (int)DATEFORMATS.JJJJMMTT),
                                            Convert.ToDateTime(lst[0].DETAIL7).ToString("yyyyMMdd")
                                        )
                                    )
                                )
                            );
                    // Seller and buyer both come from row 4. The GLN schemeID is the integer value
                    // of IDENTIFIERS.GLN padded to four digits by ToString("0000"), so a value of
                    // 5 would be written as 0005. The buyer address uses DETAIL12 to DETAIL15 and
                    // the buyer contact name DETAIL17. The seller's bank data in DETAIL18 and
                    // DETAIL19 is read by the settlement block instead.
                    XElement agreement = new XElement(ram + "ApplicableSupplyChainTradeAgreement",
                                new XElement(ram + "SellerTradeParty",
                                    new XElement(ram + "GlobalID",
                                        new XAttribute("schemeID", ((int)IDENTIFIERS.GLN).ToString("0000")), lst[4].DETAIL1
                                    ),
                                    new XElement(ram + "Name", lst[4].DETAIL2),
                                    new XElement(ram + "PostalTradeAddress",
                                        new XElement(ram + "PostcodeCode", lst[4].DETAIL3),
                                        new XElement(ram + "LineOne", lst[4].DETAIL4),
                                        new XElement(ram + "CityName", lst[4].DETAIL5),
                                        new XElement(ram + "CountryID", lst[4].DETAIL6)
                                    ),
                                    new XElement(ram + "SpecifiedTaxRegistration",
                                        new XElement(ram + "ID",
                                            new XAttribute("schemeID", "FC"), lst[4].DETAIL7
                                        )
                                    ),
                                    new XElement(ram + "SpecifiedTaxRegistration",
                                        new XElement(ram + "ID",
                                            new XAttribute("schemeID", "VA"), lst[4].DETAIL8
                                        )
                                    )
                                ),
                                new XElement(ram + "BuyerTradeParty",
                                    new XElement(ram + "ID", lst[4].DETAIL9),
                                    new XElement(ram + "GlobalID",
                                        new XAttribute("schemeID", ((int)IDENTIFIERS.GLN).ToString("0000")), lst[4].DETAIL10
                                    ),
                                    new XElement(ram + "Name", lst[4].DETAIL11),
                                    new XElement(ram + "DefinedTradeContact",
                                        new XElement(ram + "PersonName",
                                                     lst[4].DETAIL17)),
                                    new XElement(ram + "PostalTradeAddress",
                                        new XElement(ram + "PostcodeCode", lst[4].DETAIL12),
                                        new XElement(ram + "LineOne", lst[4].DETAIL13),
                                        new XElement(ram + "CityName", lst[4].DETAIL14),
                                        new XElement(ram + "CountryID", lst[4].DETAIL15)
                                    )
                                )
                            );
                    // Settlement mixes rows. Payment reference, means code, means information and
                    // payment terms come from row 0, the bank account from row 4, the invoice
                    // currency and totals from row 6, and exactly three ApplicableTradeTax blocks
                    // from rows 8, 9 and 10, each with its own currency in DETAIL5. In row 6,
                    // DETAIL5 maps to GrandTotalAmount and DETAIL6 to TaxTotalAmount, the same
                    // mapping CheckZUGFeRD uses. The means TypeCode is row 0 DETAIL5, which
                    // TranslateZUGFeRDCodec turns into an integer code.
                    XElement settlement = new XElement(ram + "ApplicableSupplyChainTradeSettlement",
                                new XElement(ram + "PaymentReference", lst[0].DETAIL10),
                                new XElement(ram + "InvoiceCurrencyCode", lst[6].DETAIL9),
                                new XElement(ram + "SpecifiedTradeSettlementPaymentMeans",
                                    new XElement(ram + "TypeCode", lst[0].DETAIL5),
                                    new XElement(ram + "Information", lst[0].DETAIL6),
                                    new XElement(ram + "PayeePartyCreditorFinancialAccount",
                                        new XElement(ram + "IBANID", lst[4].DETAIL18)
                                    ),
                                    new XElement(ram + "PayeeSpecifiedCreditorFinancialInstitution",
                                        new XElement(ram + "BICID", lst[4].DETAIL19)
                                    )
                                ),
                                new XElement(ram + "ApplicableTradeTax",
                                    new XElement(ram + "CalculatedAmount",
                                        new XAttribute("currencyID", lst[8].DETAIL5), lst[8].DETAIL2
                                    ),
                                    new XElement(ram + "TypeCode", "VAT"),
                                    new XElement(ram + "BasisAmount",
                                        new XAttribute("currencyID", lst[8].DETAIL5), lst[8].DETAIL3
                                    ),
                                    new XElement(ram + "CategoryCode",
                                        lst[8].DETAIL1
                                    ),
                                    new XElement(ram + "ApplicablePercent", lst[8].DETAIL4)
                                ),
                                new XElement(ram + "ApplicableTradeTax",
                                    new XElement(ram + "CalculatedAmount",
                                        new XAttribute("currencyID", lst[9].DETAIL5), lst[9].DETAIL2
                                    ),
                                    new XElement(ram + "TypeCode", "VAT"),
                                    new XElement(ram + "BasisAmount",
                                        new XAttribute("currencyID", lst[9].DETAIL5), lst[9].DETAIL3
                                    ),
                                    new XElement(ram + "CategoryCode",
                                        lst[9].DETAIL1
                                    ),
                                    new XElement(ram + "ApplicablePercent", lst[9].DETAIL4)
                                ),
                                new XElement(ram + "ApplicableTradeTax",
                                    new XElement(ram + "CalculatedAmount",
                                        new XAttribute("currencyID", lst[10].DETAIL5), lst[10].DETAIL2
                                    ),
                                    new XElement(ram + "TypeCode", "VAT"),
                                    new XElement(ram + "BasisAmount",
                                        new XAttribute("currencyID", lst[10].DETAIL5), lst[10].DETAIL3
                                    ),
                                    new XElement(ram + "CategoryCode",
                                        lst[10].DETAIL1
                                    ),
                                    new XElement(ram + "ApplicablePercent", lst[10].DETAIL4)
                                ),
                                new XElement(ram + "SpecifiedTradePaymentTerms",
                                    new XElement(ram + "Description",
                                        lst[0].DETAIL8
                                    ),
                                    new XElement(ram + "DueDateDateTime",
                                        new XElement(udt + "DateTimeString",
                                            new XAttribute("format", (int)DATEFORMATS.JJJJMMTT),
                                            Convert.ToDateTime(lst[0].DETAIL9).ToString("yyyyMMdd")
                                        )
                                    )
                                ),
                                new XElement(ram + "SpecifiedTradeSettlementMonetarySummation",
                                    new XElement(ram + "LineTotalAmount",
                                        new XAttribute("currencyID", lst[6].DETAIL9), lst[6].DETAIL1
                                    ),
                                    new XElement(ram + "ChargeTotalAmount",
                                        new XAttribute("currencyID", lst[6].DETAIL9), lst[6].DETAIL2
                                    ),
                                    new XElement(ram + "AllowanceTotalAmount",
                                        new XAttribute("currencyID", lst[6].DETAIL9), lst[6].DETAIL3
                                    ),
                                    new XElement(ram + "TaxBasisTotalAmount",
                                        new XAttribute("currencyID", lst[6].DETAIL9), lst[6].DETAIL4
                                    ),
                                    new XElement(ram + "TaxTotalAmount",
                                        new XAttribute("currencyID", lst[6].DETAIL9), lst[6].DETAIL6
                                    ),
                                    new XElement(ram + "GrandTotalAmount",
                                        new XAttribute("currencyID", lst[6].DETAIL9), lst[6].DETAIL5
                                    ),
                                    new XElement(ram + "TotalPrepaidAmount",
                                        new XAttribute("currencyID", lst[6].DETAIL9), lst[6].DETAIL7
                                    ),
                                    new XElement(ram + "DuePayableAmount",
                                        new XAttribute("currencyID", lst[6].DETAIL9), lst[6].DETAIL8
                                    )
                                )
                            );

                    // The three blocks are built separately and appended here in the order
                    // agreement, delivery, settlement, matching the child order of the BASIC
                    // branch. Swapping these calls changes the element order in the output. The
                    // line items follow them in the loop below.
                    result.Root.Element(rsm + "SpecifiedSupplyChainTradeTransaction").Add(agreement);
                    result.Root.Element(rsm + "SpecifiedSupplyChainTradeTransaction").Add(delivery);
                    result.Root.Element(rsm + "SpecifiedSupplyChainTradeTransaction").Add(settlement);

                    // Each row from index 12 to the end becomes one line item. With exactly 13
                    // rows there is one position, and with 12 or fewer the loop adds none.
                    for (int i = 12; i < lst.Count; i++)
                    {
                        // The gross price DETAIL10 and the net price DETAIL11 are written as
                        // separate elements. Quantity is DETAIL2 with unit DETAIL3, and the line
                        // total is DETAIL4. Each currencyID comes from the row's own DETAIL9
                        // rather than from row 6. DETAIL5 becomes the GlobalID schemeID, which is
                        // the field TranslateZUGFeRDCodec rewrites.
                        XElement item =
                        new XElement(ram + "IncludedSupplyChainTradeLineItem",
                            new XElement(ram + "AssociatedDocumentLineDocument",
                                new XElement(ram + "LineID", lst[i].DETAIL1)
                            ),
                            new XElement(ram + "SpecifiedSupplyChainTradeAgreement",
                                new XElement(ram + "GrossPriceProductTradePrice",
                                    new XElement(ram + "ChargeAmount",
                                        new XAttribute("currencyID", lst[i].DETAIL9), lst[i].DETAIL10
                                    )
                                ),
                                new XElement(ram + "NetPriceProductTradePrice",
                                    new XElement(ram + "ChargeAmount",
                                        new XAttribute("currencyID", lst[i].DETAIL9), lst[i].DETAIL11
                                    )
                                )
                            ),
                            new XElement(ram + "SpecifiedSupplyChainTradeDelivery",
                                new XElement(ram + "BilledQuantity",
                                    new XAttribute("unitCode", lst[i].DETAIL3), lst[i].DETAIL2
                                )
                            ),
                            new XElement(ram + "SpecifiedSupplyChainTradeSettlement",
                                new XElement(ram + "ApplicableTradeTax",
                                        new XElement(ram + "TypeCode", "VAT"),
                                        new XElement(ram + "CategoryCode", lst[i].DETAIL12),
                                        new XElement(ram + "ApplicablePercent", lst[i].DETAIL13)),
                                new XElement(ram + "SpecifiedTradeSettlementMonetarySummation",
                                    new XElement(ram + "LineTotalAmount",
                                        new XAttribute("currencyID", lst[i].DETAIL9), lst[i].DETAIL4
                                    )
                                )
                            ),
                            new XElement(ram + "SpecifiedTradeProduct",
                                new XElement(ram + "GlobalID",
                                    new XAttribute("schemeID", lst[i].DETAIL5), lst[i].DETAIL6
                                ),
                                new XElement(ram + "SellerAssignedID", lst[i].DETAIL7),
                                new XElement(ram + "Name", lst[i].DETAIL8)
                            )
                        );
                        // Appended in list order after the settlement block, so positions keep
                        // their row order in the XML.
                        result.Root.Element(rsm + "SpecifiedSupplyChainTradeTransaction").Add(item);
                    }
                }

                // Runs after both branches. Since neither branch assigned result for other
                // profiles, throwing here keeps a null document from being returned; the throw is
                // caught just below, so callers see it only as the InnerException.
                if (type != ZUGFeRD.BASIC && type != ZUGFeRD.COMFORT)
                    throw new ArgumentException("ZUGFeRD-Format wird nicht unterstützt.");

                return result;
            }
            catch (Exception ex)
            {
                // Every failure, including the ArgumentException above and index or date-format
                // errors from the row data, leaves as this one Exception with the cause as
                // InnerException.
                throw new Exception("Fehler beim Erzeugen der ZUGFeRD Daten", ex);
            }
        }

        /// <summary>
        /// Builds fixed demonstration invoices without any input rows. BASICTEST gives an XDocument
        /// shaped like the BASIC branch of GetZUGFeRD, and COMFORTTEST gives an InvoiceDescriptor
        /// from the ZUGFeRD library. Because the two results have different types behind object,
        /// the caller must cast according to the profile it passed, as CreateSampleZUGFeRDXML does.
        /// Any other profile, BASIC and COMFORT included, throws an ArgumentException, which is
        /// wrapped like every other failure.
        /// </summary>
        private Object GetSampleZUGFeRD(ZUGFeRD type)
        {
            try
            {
                if (type == ZUGFeRD.BASICTEST)
                {
                    XDocument result = null;

                    // Same namespaces as in GetZUGFeRD, so the sample and the generated documents
                    // share prefixes and URIs.
                    XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
                    XNamespace rsm = "urn:ferd:CrossIndustryDocument:invoice:1p0";
                    XNamespace ram = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12";
                    XNamespace udt = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:15";

                    // All values are literals. The document-level amounts agree: a basis of
                    // 2160.00 at 19.00 percent gives 2160.00 × 0.19 = 410.40 tax, and 2160.00 +
                    // 410.40 = 2570.40 grand total, the same tax relation CheckZUGFeRD tests for
                    // BASIC. There is one line item, matching the single-position BASIC layout.
                    result = new XDocument(
                            new XElement(rsm + "CrossIndustryDocument",
                            new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                            new XAttribute(XNamespace.Xmlns + "rsm", rsm),
                            new XAttribute(XNamespace.Xmlns + "ram", ram),
                            new XAttribute(XNamespace.Xmlns + "udt", udt),
                                new XElement(rsm + "SpecifiedExchangedDocumentContext",
                                    new XElement(ram + "GuidelineSpecifiedDocumentContextParameter",
                                        new XElement(ram + "ID", "urn:ferd:CrossIndustryDocument:invoice:1p0:basic")
                                    )
                                ),
                                new XElement(rsm + "HeaderExchangedDocument",
                                    new XElement(ram + "ID", "4711"),
                                    new XElement(ram + "Name", "RECHNUNG"),
                                    new XElement(ram + "TypeCode", (int)DOCUMENTTYPES.Handelsrechnung),
                                    new XElement(ram + "IssueDateTime",
                                        new XElement(udt + "DateTimeString",
                                            new XAttribute("format", (int)DATEFORMATS.JJJJMMTT),
                                            "20170805"
                                        )
                                    ),
                                    new XElement(ram + "IncludedNote",
                                        new XElement(ram + "Content",
                                            "Rechnung gemäß Jan Muster"
                                        )
                                    ),
                                    new XElement(ram + "IncludedNote",
                                        new XElement(ram + "Content",
                                            "Beispiel Kunde GmbH & Co. KG\nMusterweg 1\n12345 Musterstadt\nDeutschland\nGeschäftsführer: Erika Beispiel / Max Probe\nHandelsregisternummer: xyz"
                                        )
                                    ),
                                    new XElement(ram + "IncludedNote",
                                        new XElement(ram + "Content",
                                            "Kundennummer: 1 - Zahlbar innerhalb 30 Tagen netto bis 18.09.2017"
                                        )
                                    )
                                ),
                                new XElement(rsm + "SpecifiedSupplyChainTradeTransaction",
                                    new XElement(ram + "ApplicableSupplyChainTradeAgreement",
                                        new XElement(ram + "SellerTradeParty",
                                            new XElement(ram + "Name", "Jan Muster"),
                                            new XElement(ram + "PostalTradeAddress",
                                                new XElement(ram + "PostcodeCode", "12345"),
                                                new XElement(ram + "LineOne", "Testgasse 2"),
                                                new XElement(ram + "CityName", "Musterstadt"),
                                                new XElement(ram + "CountryID", "DE")
                                            ),
                                            new XElement(ram + "SpecifiedTaxRegistration",
                                                new XElement(ram + "ID",
                                                    new XAttribute("schemeID", "FC"), "123 / 345 / 5678"
                                                )
                                            ),
                                            new XElement(ram + "SpecifiedTaxRegistration",
                                                new XElement(ram + "ID",
                                                    new XAttribute("schemeID", "VA"), "DE123456789"
                                                )
                                            )
                                        ),
                                        new XElement(ram + "BuyerTradeParty",
                                            new XElement(ram + "Name", "Beispiel Kunde GmbH & Co. KG"),
                                            new XElement(ram + "PostalTradeAddress",
                                                new XElement(ram + "PostcodeCode", "12345"),
                                                new XElement(ram + "LineOne", "Erika Beispiel"),
                                                new XElement(ram + "LineTwo", "Musterweg 1"),
                                                new XElement(ram + "CityName", "Musterstadt"),
                                                new XElement(ram + "CountryID", "DE")
                                            )
                                        )
                                    ),
                                    new XElement(ram + "ApplicableSupplyChainTradeDelivery",
                                        new XElement(ram + "ActualDeliverySupplyChainEvent",
                                            new XElement(ram + "OccurrenceDateTime",
                                                new XElement(udt + "DateTimeString",
                                                    new XAttribute("format", (int)DATEFORMATS.JJJJMMTT),
                                                    "20170805"
                                                )
                                            )
                                        )
                                    ),
                                    new XElement(ram + "ApplicableSupplyChainTradeSettlement",
                                        new XElement(ram + "PaymentReference", "2017 - 4711"),
                                        new XElement(ram + "InvoiceCurrencyCode", "EUR"),
                                        new XElement(ram + "SpecifiedTradeSettlementPaymentMeans",
                                            new XElement(ram + "PayeePartyCreditorFinancialAccount",
                                                new XElement(ram + "IBANID", "DE08700901001234567890")
                                            ),
                                            new XElement(ram + "PayeeSpecifiedCreditorFinancialInstitution",
                                                new XElement(ram + "BICID", "GENODEF1M04")
                                            )
                                        ),
                                        new XElement(ram + "ApplicableTradeTax",
                                            new XElement(ram + "CalculatedAmount",
                                                new XAttribute("currencyID", "EUR"), "410.40"
                                            ),
                                            new XElement(ram + "TypeCode", "VAT"),
                                            new XElement(ram + "BasisAmount",
                                                new XAttribute("currencyID", "EUR"), "2160.00"
                                            ),
                                            new XElement(ram + "ApplicablePercent", "19.00")
                                        ),
                                        new XElement(ram + "SpecifiedTradeSettlementMonetarySummation",
                                            new XElement(ram + "LineTotalAmount",
                                                new XAttribute("currencyID", "EUR"), "2160.00"
                                            ),
                                            new XElement(ram + "ChargeTotalAmount",
                                                new XAttribute("currencyID", "EUR"), "0.00"
                                            ),
                                            new XElement(ram + "AllowanceTotalAmount",
                                                new XAttribute("currencyID", "EUR"), "0.00"
                                            ),
                                            new XElement(ram + "TaxBasisTotalAmount",
                                                new XAttribute("currencyID", "EUR"), "2160.00"
                                            ),
                                            new XElement(ram + "TaxTotalAmount",
                                                new XAttribute("currencyID", "EUR"), "410.40"
                                            ),
                                            new XElement(ram + "GrandTotalAmount",
                                                new XAttribute("currencyID", "EUR"), "2570.40"
                                            )
                                        )
                                    ),
                                    new XElement(ram + "IncludedSupplyChainTradeLineItem",
                                        new XElement(ram + "AssociatedDocumentLineDocument",
                                            ""
                                        ),
                                        new XElement(ram + "SpecifiedSupplyChainTradeDelivery",
                                            new XElement(ram + "BilledQuantity",
                                                new XAttribute("unitCode", "C62"), "16.0000"
                                            )
                                        ),
                                        new XElement(ram + "SpecifiedSupplyChainTradeSettlement",
                                            new XElement(ram + "SpecifiedTradeSettlementMonetarySummation",
                                                new XElement(ram + "LineTotalAmount",
                                                    new XAttribute("currencyID", "EUR"), "1440.00"
                                                )
                                            )
                                        ),
                                        new XElement(ram + "SpecifiedTradeProduct",
                                            new XElement(ram + "GlobalID",
                                                new XAttribute("schemeID", "0160"), "4012345001245"
                                            ),
                                            new XElement(ram + "SellerAssignedID", "DL1"),
                                            new XElement(ram + "Name", "Unsere Art.- Nr.: DL1\nProgrammierdienstleistung")
                                        )
                                    )
                                )
                            ));

                    // CreateSampleZUGFeRDXML casts this branch's result to XDocument.
                    return result;
                }

                // This profile is built through the library's InvoiceDescriptor API instead of
                // LINQ to XML; the XML is produced later by its Save method.
                if (type == ZUGFeRD.COMFORTTEST)
                {
                    InvoiceDescriptor result = null;

                    result = InvoiceDescriptor.CreateInvoice("471102", new DateTime(2013, 6, 5), CurrencyCodes.EUR, "GE2020211-471102");
                    result.Profile = Profile.Comfort;
                    result.ReferenceOrderNo = "AB-312";
                    result.AddNote("Rechnung gemäß Bestellung Nr. 2013-471331 vom 01.03.2013.", SubjectCodes.AAK, ContentCodes.ADU);
                    result.AddNote("Es bestehen Rabatt- und Bonusvereinbarungen.", SubjectCodes.ABL, ContentCodes.ADU);

                    result.SetBuyer("Kunden Mitte AG", "69876", "Frankfurt", "Kundenstraße 15",
                        CountryCodes.DE, "88", null, "");
                    result.AddBuyerTaxRegistration("DE234567890", TaxRegistrationSchemeID.VA);
                    result.SetBuyerContact("Hans Muster", "", "", "", "");

                    result.SetSeller("Lieferant GmbH", "80333", "München", "Lieferantenstraße 20",
                        CountryCodes.DE, "88", null);
                    result.AddSellerTaxRegistration("201/113/40209", TaxRegistrationSchemeID.FC);
                    result.AddSellerTaxRegistration("DE123456789", TaxRegistrationSchemeID.VA);

                    result.SetBuyerOrderReferenceDocument("2013-471331", new DateTime(2013, 3, 1));
                    result.SetDeliveryNoteReferenceDocument("2013-51111", new DateTime(2013, 6, 3));
                    result.ActualDeliveryDate = new DateTime(2013, 6, 3);

                    // The totals agree with the lines and taxes below. The positions give 54.17 +
                    // 120.91 = 175.08, and adding the 5.80 shipping charge gives 180.88. The tax
                    // is 7 percent of 120.91 (8.46) plus 19 percent of 59.97 (11.39), together
                    // 19.85. Then 180.88 + 19.85 = 200.73, and after 50.00 already paid, 150.73
                    // remains.
                    result.SetTotals(175.08M, 5.80M, 0.00M, 180.88M, 19.85M, 200.73M, 50.0M, 150.73M);

                    // One tax line per rate; their bases of 120.91 and 59.97 add up to the 180.88
                    // tax basis.
                    result.AddApplicableTradeTax(120.91M, 7, TaxTypes.VAT, TaxCategoryCodes.S, 0M);
                    result.AddApplicableTradeTax(59.97M, 19, TaxTypes.VAT, TaxCategoryCodes.S, 0M);

                    // Item DL1 carries 54.17 at the 19 percent rate and item DL2 below carries
                    // 120.91 at 7 percent, so each item feeds exactly one of the two tax lines.
                    result.addTradeLineItem(
                        "DL1", null, QuantityCodes.C62, 1.0000M,54.17M, 54.17M,1.0000M, TaxTypes.VAT, TaxCategoryCodes.S,
                        19, null, null, "", "", "", null,"", null);

                    result.addTradeLineItem(
                        "DL2", null, QuantityCodes.C62, 1.0000M, 120.91M, 120.91M, 1.0000M, TaxTypes.VAT, TaxCategoryCodes.S,
                        7, null, null, "", "", "", null, "", null);

                    // The 5.80 charge is taxed at 19 percent, which is why the 19 percent basis is
                    // 54.17 + 5.80 = 59.97.
                    result.AddLogisticsServiceCharge(5.80M, "Versandkosten", TaxTypes.VAT, TaxCategoryCodes.S, 19M);
                    result.SetTradePaymentTerms("Zahlbar innerhalb 30 Tagen netto bis 04.07.2013, 3% Skonto innerhalb 10 Tagen bis 15.06.2013", new DateTime(2013, 7, 4));

                    // CreateSampleZUGFeRDXML casts this result back to InvoiceDescriptor and saves
                    // it through the library.
                    return result;
                }

                // Reached for every profile other than the two test profiles; caught below and
                // wrapped.
                throw new ArgumentException("ZUGFeRD-Format wird nicht unterstützt.");
            }
            catch (Exception ex)
            {
                // The cause is kept as InnerException, so the ArgumentException above reaches
                // callers only through the wrapper.
                throw new Exception("Fehler beim Erzeugen der ZUGFeRD Daten", ex);
            }
        }

        #endregion

        #endregion

        #region Public Method(s)

        /// <summary>
        /// Checks ZUGFeRD CSV is valid
        /// </summary>
        /// <param name="type">type of Format <see cref="SharedEnumHelper.ZUGFeRD"/></param>
        public System.Exception CheckZUGFeRD(Byte[] data, ZUGFeRD type)
        {
            // score counts failed checks and failures collects their messages. Both keep growing
            // through the whole branch, so one call reports every problem found rather than only
            // the first. The branch is chosen by the type parameter; the CSV's own DETAIL1 is then
            // compared against the profile name.
            int score = 0;

            string failures = string.Empty;

            // A null data array gives a null list here, and the next access throws a
            // NullReferenceException out of this method. The returned-Exception convention covers
            // only the rule checks below.
            List<DETAIL_TABLE> lst = (List<DETAIL_TABLE>)ByteArrayToObject(data);


            switch (type)
            {
                // BASIC expects header fields in row 0 and the position in row 2. A list with
                // fewer than three rows throws ArgumentOutOfRangeException once row 2 is read.
                case ZUGFeRD.BASIC:

                    // Returned, not thrown, before any field is checked; the message shows the
                    // CSV's own profile name.
                    if (lst.Count > 3)
                    {
                        return new IndexOutOfRangeException(string.Format("Zu viele Daten für das ZUGFeRD-Format '{0}'", lst[0].DETAIL1));
                    }
                    // The CSV names its profile in row 0 DETAIL1. A mismatch with the requested
                    // type counts as one failure, but checking continues.
                    if (lst[0].DETAIL1 != "BASIC")
                    {
                        score++;
                        failures = failures + "- CSV passt nicht zum angegebenen Format";
                    }
                    // These are empty-string tests only: a null field does not equal "" and so
                    // passes every check of this kind.
                    if (lst[0].DETAIL2 == "")
                    {
                        score++;
                        failures = failures + "- Rechnungs-Nr. fehlt";
                    }
                    if (lst[0].DETAIL3 == "")
                    {
                        score++;
                        failures = failures + "- Belegart fehlt";
                    }
                    if (lst[0].DETAIL4 == "")
                    {
                        score++;
                        failures = failures + "- Rechnungsdatum fehlt";
                    }
                    if (lst[0].DETAIL8 == "")
                    {
                        score++;
                        failures = failures + "- Absender fehlt";
                    }
                    // Seller postcode, street, city and country are grouped, so any number of
                    // missing parts counts as a single failure.
                    if ((lst[0].DETAIL9 == "" ||
                        lst[0].DETAIL10 == "" ||
                        lst[0].DETAIL11 == "" ||
                        lst[0].DETAIL12 == ""))
                    {
                        score++;
                        failures = failures + "- Anschriftsdaten fehlen";
                    }
                    if (lst[0].DETAIL13 == "")
                    {
                        score++;
                        failures = failures + "- Steuer-Nr. fehlt";
                    }
                    if (lst[0].DETAIL15 == "")
                    {
                        score++;
                        failures = failures + "- Rechnungsempfänger fehlt";
                    }
                    // Buyer postcode DETAIL16, second address line DETAIL18, city DETAIL19 and
                    // country DETAIL20 form one combined check.
                    if ((lst[0].DETAIL16 == "" ||
                        lst[0].DETAIL18 == "" ||
                        lst[0].DETAIL19 == "" ||
                        lst[0].DETAIL20 == ""))
                    {
                        score++;
                        failures = failures + "- Anschriftsdaten zum Rechnungsempfänger fehlen";
                    }
                    if (lst[0].DETAIL23 == "")
                    {
                        score++;
                        failures = failures + "- IBAN fehlt";
                    }
                    if (lst[0].DETAIL24 == "")
                    {
                        score++;
                        failures = failures + "- BIC fehlt";
                    }
                    // The arithmetic in the else branch runs only when every amount field is
                    // present, so missing values give the "incomplete" message instead of a
                    // conversion error.
                    if ((lst[0].DETAIL25 == "" ||
                        lst[0].DETAIL26 == "" ||
                        lst[0].DETAIL27 == "" ||
                        lst[0].DETAIL28 == "" ||
                        lst[0].DETAIL31 == "" ||
                        lst[0].DETAIL32 == "" ||
                        lst[0].DETAIL33 == ""))
                    {
                        score++;
                        failures = failures + "- Beträge sind unvollständig";
                    }
                    else
                    {
                        // Amounts arrive as integer strings in hundredths, so dividing by 100
                        // restores two decimals; for example, 216000 becomes 2160.00.
                        // Convert.ToDecimal uses the current culture and throws on non-numeric
                        // text, and that exception escapes this method.
                        decimal lineTotal = Convert.ToDecimal(lst[0].DETAIL31) / 100;
                        decimal taxPercent = Convert.ToDecimal(lst[0].DETAIL27) / 100;
                        decimal taxTotal = Convert.ToDecimal(lst[0].DETAIL32) / 100;
                        decimal chText = Convert.ToDecimal(lst[0].DETAIL28) / 100;
                        decimal ltatext = Convert.ToDecimal(lst[0].DETAIL25) / 100;
                        decimal gtatext = Convert.ToDecimal(lst[0].DETAIL26) / 100;

                        // The percentage is also stored in hundredths and is divided by 100 twice:
                        // 1900 gives 19.00, then a factor of 0.19. A line total of 2160.00 then
                        // yields 410.40 after rounding half away from zero to two places. That
                        // must equal the tax total exactly, for example DETAIL32 = 41040.
                        if (Math.Round(lineTotal * (taxPercent / 100), 2, MidpointRounding.AwayFromZero) != taxTotal)
                        {
                            score++;
                            failures = failures + "- Beträge wurden falsch gerechnet";
                        }
                    }
                    // The position in row 2 needs quantity, unit, line total, product ID, seller
                    // article number and name; any gap counts once.
                    if ((lst[2].DETAIL2 == "" ||
                        lst[2].DETAIL3 == "" ||
                        lst[2].DETAIL4 == "" ||
                        lst[2].DETAIL6 == "" ||
                        lst[2].DETAIL7 == "" ||
                        lst[2].DETAIL8 == ""))
                    {
                        score++;
                        failures = failures + "- Positionsdaten fehlen";
                    }


                    // Messages are prefixed with the count and joined in the order collected. A
                    // BASIC CSV lacking IBAN and BIC, for example, returns "2 Fehler wurden
                    // protokolliert:" followed by both texts.
                    if (score > 0)
                    {
                        failures = String.Format("{0} Fehler wurden protokolliert:\n{1}", score, failures);

                        return new Exception(failures);
                    }

                    break;

                // COMFORT needs at least 13 rows, indexes 0 to 12, so that row 12 holds at least
                // one position. Shorter lists are rejected before any field is checked.
                case ZUGFeRD.COMFORT:
                    
                    if (lst.Count < 13)
                    {
                        return new IndexOutOfRangeException(string.Format("Zu wenige Daten für das ZUGFeRD-Format '{0}'", lst[0].DETAIL1));
                    }
                    if (lst[0].DETAIL1 != "COMFORT")
                    {
                        score++;
                        failures = failures + "- CSV passt nicht zum angegebenen Format";
                    }
                    if (lst[0].DETAIL2 == "")
                    {
                        score++;
                        failures = failures + "- Rechnungs-Nr. fehlt";
                    }
                    if (lst[0].DETAIL3 == "")
                    {
                        score++;
                        failures = failures + "- Belegart fehlt";
                    }
                    if (lst[0].DETAIL4 == "")
                    {
                        score++;
                        failures = failures + "- Rechnungsdatum fehlt";
                    }
                    // Seller and buyer fields come from row 4, at the same positions GetZUGFeRD
                    // reads them.
                    if (lst[4].DETAIL2 == "")
                    {
                        score++;
                        failures = failures + "- Absender fehlt";
                    }
                    if ((lst[4].DETAIL3 == "" ||
                        lst[4].DETAIL4 == "" ||
                        lst[4].DETAIL5 == "" ||
                        lst[4].DETAIL6 == ""))
                    {
                        score++;
                        failures = failures + "- Anschriftsdaten fehlen";
                    }
                    if (lst[4].DETAIL7 == "")
                    {
                        score++;
                        failures = failures + "- Steuer-Nr. fehlt";
                    }
                    // The buyer counts as missing when either its ID DETAIL9 or its name DETAIL11
                    // is empty.
                    if (lst[4].DETAIL9 == "" ||
                        lst[4].DETAIL11 == "")
                    {
                        score++;
                        failures = failures + "- Rechnungsempfänger fehlt";
                    }
                    if ((lst[4].DETAIL12 == "" ||
                        lst[4].DETAIL13 == "" ||
                        lst[4].DETAIL14 == "" ||
                        lst[4].DETAIL15 == ""))
                    {
                        score++;
                        failures = failures + "- Anschriftsdaten zum Rechnungsempfänger fehlen";
                    }
                    if (lst[4].DETAIL18 == "")
                    {
                        score++;
                        failures = failures + "- IBAN fehlt";
                    }
                    if (lst[4].DETAIL19 == "")
                    {
                        score++;
                        failures = failures + "- BIC fehlt";
                    }
                    // The totals in row 6 must be present, together with the currency in DETAIL9,
                    // before the sums below are compared.
                    if ((lst[6].DETAIL1 == "" ||
                        lst[6].DETAIL4 == "" ||
                        lst[6].DETAIL5 == "" ||
                        lst[6].DETAIL6 == "" ||
                        lst[6].DETAIL7 == "" ||
                        lst[6].DETAIL8 == "" ||
                        lst[6].DETAIL9 == ""))
                    {
                        score++;
                        failures = failures + "- Beträge sind unvollständig";
                    }
                    else
                    {
                        // Same hundredths encoding as BASIC. Row 6 DETAIL5 is the grand total and
                        // DETAIL6 the tax total, matching GetZUGFeRD. tax1 and tax2 are the
                        // calculated amounts of the tax lines in rows 8 and 9.
                        decimal taxBasis = Convert.ToDecimal(lst[6].DETAIL4) / 100;
                        decimal taxTotal = Convert.ToDecimal(lst[6].DETAIL6) / 100;
                        decimal grandTotal = Convert.ToDecimal(lst[6].DETAIL5) / 100;
                        decimal prepaid = Convert.ToDecimal(lst[6].DETAIL7) / 100;
                        decimal duePayable = Convert.ToDecimal(lst[6].DETAIL8) / 100;
                        decimal tax1 = Convert.ToDecimal(lst[8].DETAIL2) / 100;
                        decimal tax2 = Convert.ToDecimal(lst[9].DETAIL2) / 100;

                        // Two rules share one failure message: the tax lines must sum exactly to
                        // the tax total (for example 8.46 + 11.39 = 19.85), and grand total minus
                        // prepaid must equal the due amount (for example 200.73 − 50.00 = 150.73).
                        // The decimal comparison is exact, with no rounding.
                        if ((tax1 + tax2) != taxTotal ||
                            (grandTotal - prepaid) != duePayable)
                        {
                            score++;
                            failures = failures + "- Beträge wurden falsch gerechnet";
                        }
                    }

                    // positionScore is counted across positions. Once it is above zero, the loop
                    // stops after the current row, so only the first faulty position is reported,
                    // with up to three messages for it.
                    int positionScore = 0;
                    for (int i=12;i<lst.Count;i++)
                    {
                        // An empty line ID, quantity, unit, line total, seller article number,
                        // currency, gross or net price, tax category or tax rate makes one failure
                        // for the row.
                        if ((lst[i].DETAIL1 == "" ||
                            lst[i].DETAIL2 == "" ||
                            lst[i].DETAIL3 == "" ||
                            lst[i].DETAIL4 == "" ||
                            lst[i].DETAIL7 == "" ||
                            lst[i].DETAIL9 == "" ||
                            lst[i].DETAIL10 == "" ||
                            lst[i].DETAIL11 == "" ||
                            lst[i].DETAIL12 == "" ||
                            lst[i].DETAIL13 == ""))
                        {
                            score++;
                            failures = failures + "- Positionsdaten fehlen";
                            positionScore++;
                        }
                        // Gross DETAIL10 and net DETAIL11 are compared as text, so "541700" and
                        // "0541700" count as different.
                        if (lst[i].DETAIL10 != lst[i].DETAIL11)
                        {
                            score++;
                            failures = failures + "- Netto und Brutto müssen in der veröffentlichten Version gleich sein.";
                            positionScore++;
                        }                        

                        // Price and quantity are stored in ten-thousandths, so each is divided by
                        // 10000 before multiplying. For example, price 541700 gives 54.17 and
                        // quantity 10000 gives 1.0000, so the product is 54.17. Only the gross
                        // price enters the product, which the check above ties to the net price.
                        // Non-numeric text throws out of the method.
                        decimal lineTotal = Convert.ToDecimal(lst[i].DETAIL10) / 10000 * (Convert.ToDecimal(lst[i].DETAIL2) / 10000);

                        // The product is rounded half away from zero to two places and compared
                        // with the line total in hundredths. For example, DETAIL4 = 5417 gives
                        // 54.17 and passes, and a computed 10.125 rounds to 10.13.
                        if (Math.Round(lineTotal, 2, MidpointRounding.AwayFromZero) != Convert.ToDecimal(lst[i].DETAIL4) / 100)
                        {
                            score++;
                            failures = failures + "- Positionen wurden falsch gerechnet.";
                            positionScore++;
                        }
                        // Ends the position scan after the first row that raised positionScore.
                        if (positionScore > 0) break;
                    }

                    if (score > 0)
                    {
                        failures = String.Format("{0} Fehler wurden protokolliert:\n{1}", score, failures);

                        return new Exception(failures);
                    }

                    break;

                default:
                    // Test profiles and any other value land here. The message shows the CSV's
                    // DETAIL1, not the requested type.
                    return new ArgumentException(string.Format("ZUGFeRD-Format '{0}' wird nicht unterstützt.", lst[0].DETAIL1));
            }

            // Null means every check for the requested profile passed.
            return null;
        }

        /// <summary>
        /// Checks ZUGFeRD CSV is valid by ZUGFeRD XML-Scheme
        /// </summary>
        /// <param name="data">byte[] with DETAIL_TABLE</param>
        /// <param name="type"><see cref="SharedEnumHelper.ZUGFeRD"/></param>
        public System.Exception CheckZUGFeRDScheme(Byte[] data, ZUGFeRD type)
        {
            // Deserialized as in CheckZUGFeRD; the row positions read below follow the layout
            // GetZUGFeRD uses.
            List<DETAIL_TABLE> lst = (List<DETAIL_TABLE>)ByteArrayToObject(data);

            // Its Check methods are used here as returning an Exception or null. The first
            // non-null result is returned at once and later checks do not run.
            PonyConverterExtended converter = new PonyConverterExtended();

            Exception ex = null;

            // Branches on the profile named in the CSV itself, row 0 DETAIL1.
            switch (lst[0].DETAIL1)
            {
                case "BASIC":

                    // BASIC checks the seller country here, then leaves the switch for the further
                    // BASIC checks after it.
                    ex = converter.CheckCountryCode(lst[0].DETAIL12);
                    if (ex != null)
                        return ex;

                    break;

                // The COMFORT case returns from inside on every path, so the checks after the
                // switch, which use BASIC row positions, run only for BASIC.
                case "COMFORT":


                    // Any exception from date parsing or from the checks becomes the return value
                    // instead of escaping.
                    try
                    {
                        // The document, delivery and due dates are parsed only to prove
                        // Convert.ToDateTime can read them; a FormatException reaches the caller
                        // through the catch.
                        DateTime dtDocument = Convert.ToDateTime(lst[0].DETAIL4);
                        DateTime dtDelivery = Convert.ToDateTime(lst[0].DETAIL7);
                        DateTime dtDue= Convert.ToDateTime(lst[0].DETAIL9);

                        // The seller and buyer country codes in row 4 come first, then the totals
                        // currency in row 6.
                        ex = converter.CheckCountryCode(lst[4].DETAIL6);
                        if (ex != null)
                            return ex;

                        ex = converter.CheckCountryCode(lst[4].DETAIL15);
                        if (ex != null)
                            return ex;

                        ex = converter.CheckCurrencyCode(lst[6].DETAIL9);
                        if (ex != null)
                            return ex;

                        // All three tax lines in rows 8 to 10 have their category checked here and
                        // their currency checked below.
                        ex = converter.CheckVatCategory(lst[8].DETAIL1);
                        if (ex != null)
                            return ex;

                        ex = converter.CheckVatCategory(lst[9].DETAIL1);
                        if (ex != null)
                            return ex;

                        ex = converter.CheckVatCategory(lst[10].DETAIL1);
                        if (ex != null)
                            return ex;

                        ex = converter.CheckCurrencyCode(lst[8].DETAIL5);
                        if (ex != null)
                            return ex;

                        ex = converter.CheckCurrencyCode(lst[9].DETAIL5);
                        if (ex != null)
                            return ex;

                        ex = converter.CheckCurrencyCode(lst[10].DETAIL5);
                        if (ex != null)
                            return ex;

                        // Payment type, document type and subject code are checked on the values
                        // as held in the bytes passed in, which are the fields
                        // TranslateZUGFeRDCodec rewrites.
                        ex = converter.CheckPaymentTypes(lst[0].DETAIL5);
                        if (ex != null)
                            return ex;

                        ex = converter.CheckDocumentType(lst[0].DETAIL3);
                        if (ex != null)
                            return ex;

                        ex = converter.CheckSubjectCode(lst[0].DETAIL11);
                        if (ex != null)
                            return ex;

                        // Each position row from index 12 on is checked for identifier scheme,
                        // currency, unit and tax category. The first failure ends the whole check.
                        for (int i = 12; i < lst.Count; i++)
                        {
                            ex = converter.CheckIdentifier(lst[i].DETAIL5);
                            if (ex != null)
                                return ex;

                            ex = converter.CheckCurrencyCode(lst[i].DETAIL9);
                            if (ex != null)
                                return ex;

                            ex = converter.CheckUnitCode(lst[i].DETAIL3);
                            if (ex != null)
                                return ex;
                            
                            ex = converter.CheckVatCategory(lst[i].DETAIL12);
                            if (ex != null)
                                return ex;

                        }

                        // Reached only when every COMFORT check returned null.
                        return null;
                       
                    }
                    catch (Exception exp)
                    {
                        return exp;
                    }

                default:
                    return new ArgumentException(string.Format("ZUGFeRD-Format '{0}' wird nicht unterstützt.", lst[0].DETAIL1));

            }

            // Only BASIC reaches this point. It checks the buyer country in row 0, then the unit,
            // identifier scheme and currency of the single position in row 2. These calls are
            // outside any try, so an exception they throw leaves the method.
            ex = converter.CheckCountryCode(lst[0].DETAIL20);
            if (ex != null)
                return ex;

            ex = converter.CheckUnitCode(lst[2].DETAIL3);
            if (ex != null)
                return ex;

            ex = converter.CheckIdentifier(lst[2].DETAIL5);
            if (ex != null)
                return ex;

            ex = converter.CheckCurrencyCode(lst[2].DETAIL9);
            if (ex != null)
                return ex;

            return null;
        }

        /// <summary>
        /// Translate codes to XsD
        /// </summary>
        /// <param name="inData">byte[] with DETAIL_TABLE</param>
        /// <param name="type"><see cref="SharedEnumHelper.ZUGFeRD"/></param>
        public System.Exception TranslateZUGFeRDCodec(Byte[] inData, out byte[] data, ZUGFeRD type)
        {
            // The list is changed in place and serialized again at the end, so the returned bytes
            // carry the same rows with the code fields replaced.
            List<DETAIL_TABLE> lst = (List<DETAIL_TABLE>)ByteArrayToObject(inData);
            
            PonyConverterExtended converter = new PonyConverterExtended();

            // Branches on the CSV's own DETAIL1, as CheckZUGFeRDScheme does.
            switch (lst[0].DETAIL1)
            {
                case "BASIC":
                    // BASIC has one position, so only row 2's identifier scheme is translated. The
                    // ToString() text of the result replaces the raw value, and GetZUGFeRD writes
                    // it as the GlobalID schemeID.
                    lst[2].DETAIL5 = converter.TranslateIdentifier(lst[2].DETAIL5).ToString();
                    break;


                case "COMFORT":
                    // Every position row's identifier scheme is translated the same way.
                    for (int i = 12; i < lst.Count; i++)
                    {
                        lst[i].DETAIL5 = converter.TranslateIdentifier(lst[i].DETAIL5).ToString();
                    }
                    // The row 0 subject code is replaced with its translated form, which
                    // GetZUGFeRD emits as the note SubjectCode.
                    lst[0].DETAIL11 = converter.TranslateSubjectCode(lst[0].DETAIL11);
                    // The payment type becomes the integer value of the translated result, written
                    // as text; an enum member with value 5 would become "5". GetZUGFeRD emits this
                    // text as the payment means TypeCode.
                    lst[0].DETAIL5 = ((int)converter.TranslatePaymentTypes(lst[0].DETAIL5).Value).ToString();
                    break;

                default:
                    // The out parameter must be set on every path, so unsupported profiles return
                    // null data together with the error.
                    data = null;
                    return new ArgumentException(string.Format("ZUGFeRD-Format '{0}' wird nicht unterstützt.", lst[0].DETAIL1));
            }

            // Re-serialized through ZUGFeRDDataSourceFileClass.ObjectToByteArray. Null return
            // signals success with data filled.
            data = ZUGFeRDDataSourceFileClass.ObjectToByteArray(lst);

            return null;
                        
        }

        /// <summary>
        /// Creates sample ZUGFeRD-XML data
        /// </summary>
        /// <param name="type"><see cref="SharedEnumHelper.ZUGFeRD"/></param>
        public Exception CreateSampleZUGFeRDXML(out byte[] data, ZUGFeRD type)
        {
            try
            {
                XDocument result = null;
                InvoiceDescriptor invoice = null;
                // Both XML-producing methods save to this same fixed file name in the temp folder,
                // read the file back and delete it.
                string tmpPath = Path.Combine(Path.GetTempPath(), "zugferd.xml");

                // COMFORTTEST yields an InvoiceDescriptor with its own Save. Every other profile
                // goes to the XDocument branch, where GetSampleZUGFeRD throws for anything but
                // BASICTEST, so the cast there is only reached with a document.
                if (type == ZUGFeRD.COMFORTTEST)
                {
                    invoice = (InvoiceDescriptor)GetSampleZUGFeRD(type);
                    invoice.Save(tmpPath);
                }
                else
                { 
                    result = (XDocument)GetSampleZUGFeRD(type);
                    result.Save(tmpPath);
                }

                // The whole file is read before deletion, so data already holds the XML when the
                // delete is attempted.
                data = File.ReadAllBytes(tmpPath);

                try
                {
                    File.Delete(tmpPath);
                }
                catch (Exception ex)
                {
                    // A failed delete discards the XML already read and reports the delete error,
                    // so a null return always means the temp file was removed.
                    data = null;
                    return ex;
                }


                return null;
            }
            catch (Exception ex)
            {
                // Any failure while building, saving or reading sets data to null and returns the
                // exception; for GetSampleZUGFeRD errors this is the wrapping Exception.
                data = null;
                return ex;
            }
        }

        /// <summary>
        /// Create ZUGFeRD-XML data
        /// </summary>
        /// <param name="type"><see cref="SharedEnumHelper.ZUGFeRD"/></param>
        public Exception CreateZUGFeRDXML(Byte[] inData, out byte[] outData, ZUGFeRD type)
        {
            try
            {
                // No validation happens here. A missing row or unparseable date shows up only as
                // the wrapped Exception from GetZUGFeRD, whereas CheckZUGFeRD and
                // CheckZUGFeRDScheme report such problems as messages.
                List<DETAIL_TABLE> lst = (List<DETAIL_TABLE>)ByteArrayToObject(inData);

                // The cast holds because GetZUGFeRD returns an XDocument whenever it does not
                // throw.
                XDocument doc = (XDocument)GetZUGFeRD(type, lst);

                string tmpPath = Path.Combine(Path.GetTempPath(), "zugferd.xml");

                // XDocument.Save writes the file, including an XML declaration, and reading the
                // file back yields exactly those bytes as the result.
                doc.Save(tmpPath);

                outData = File.ReadAllBytes(tmpPath);

                try
                {
                    File.Delete(tmpPath);
                }
                catch (Exception ex)
                {
                    // Same rule as the sample method: a failed delete drops the XML and returns
                    // the delete error.
                    outData = null;
                    return ex;
                }

                return null;
            }

            catch (Exception ex)
            {
                // Errors from deserialization, XML building or file access leave as the returned
                // Exception, with outData set to null.
                outData = null;
                return ex;
            }
        }

        #region Attachments

        /// <summary>
        /// Add ZUGFeRD Data to PDF
        /// </summary>
        /// <param name="filePath">path to PDF-File</param>
        /// <param name="data">byte[] ZUGFeRD-Data</param>
        public Exception AddAttachment(string filePath, Byte[] data, ATTACHMENTS aType, ZUGFeRD zType)
        {
            try
            {
                // Only the ZUGFeRD attachment type acts; other values of aType return null without
                // touching the file.
                if (aType == ATTACHMENTS.ZUGFeRD)
                {
                    // Replaces the PDF at filePath with a PDF/A-3 version carrying data as the
                    // embedded XML; zType is passed through to the exporter.
                    CreateAttachmentZUGFeRDPDF(filePath, data, zType);
                }
                return null;
            }
            catch (Exception ex)
            {
                // Exceptions from CreateAttachmentZUGFeRDPDF, which wraps exporter errors, are
                // returned rather than thrown.
                return ex;
            }
        }

        public Exception AddAttachment(string filePath, Byte[] data, ATTACHMENTS aType)
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception ExtractAttachment(string filePath, Byte[] data)
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        /// <summary>
        /// Reads ZUGFeRD data back from the PDF at filepath. The caller gets a short summary of
        /// reference, seller address and quantity in result, while a longer text with buyer, net,
        /// tax and gross amounts and notes goes only to the log. When no ZUGFeRD data is found,
        /// result holds a fixed message and the method still returns null.
        /// </summary>
        public System.Exception ShowZUGFeRD(out string result,string filepath)
        {
            try
            {
                string details = string.Empty;
                result = string.Empty;

                // The document is opened through PDFBox and closed after the summary is built; the
                // importer itself works from the file path.
                org.apache.pdfbox.pdmodel.PDDocument pdf = org.apache.pdfbox.pdmodel.PDDocument.load(filepath);

                PonyImporter pi = new PonyImporter();

                // The importer is called in the order extract, canParse, parse, and its getters
                // are read only after parse.
                pi.extract(filepath);

                if (pi.canParse())
                {
                    pi.parse();

                    // Holder values fill the issuer lines and receiver values the recipient lines
                    // of the summary text. The quantity comes from getposLineTotalAmount.
                    result = String.Format(
"Referenz: {0}\nRechnungssteller: {1}\n{2} • {3}-{4} {5}\n\nMenge: {6}", pi.getPaymentReference(), pi.getHolder().Name, pi.getHolder().StreetName,
            pi.getHolder().CountryCode, pi.getHolder().Postcode, pi.getHolder().CityName, pi.getposLineTotalAmount());

                    // Each included note is added on its own line, and the block goes at the end
                    // of the logged details.
                    StringBuilder infos = new StringBuilder();
                    foreach (string s in pi.getIncludedNotes())
                    infos.AppendLine(s);
                    details = String.Format(
"Referenz: {0}\nRechnungssteller: {1}\n{2} • {3}-{4} {5}\n\nRechnungsempfänger: {6}\n{7} • {8}-{9} {10}\n\nMenge: {11}\n\nNetto: {12}\nMwSt.: {13}\nBrutto: {14}\n\nInfos:\n{15}", pi.getPaymentReference(), pi.getHolder().Name, pi.getHolder().StreetName,
            pi.getHolder().CountryCode, pi.getHolder().Postcode, pi.getHolder().CityName,
            pi.getReceiver().Name, pi.getReceiver().StreetName,
            pi.getReceiver().CountryCode, pi.getReceiver().Postcode, pi.getReceiver().CityName,
            pi.getposLineTotalAmount(), pi.getLineTotalAmount(), pi.getTaxTotalAmount(), pi.getGrandTotalAmount(), infos);

                    // Only the logger receives the longer text; the caller gets the shorter
                    // result.
                    logger.Info(details);
                }
                else result = "Keine ZUGFeRD Daten gefunden!";

                pdf.close();

                return null;
            }
            catch (Exception ex)
            {
                // On failure result is null, which distinguishes it from the fixed no-data
                // message.
                result = null;
                return ex;
            }
        }

        #endregion

    }
}
