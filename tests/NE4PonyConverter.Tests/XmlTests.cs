/*
 * Runs test CSVs through the same steps the program takes (content checks, scheme checks, code
 * translation, XML creation) and checks single values in the resulting ZUGFeRD XML, found by local
 * element name so prefixes do not matter except where ram elements are picked directly. Further
 * tests cover the built-in sample invoices and the refusal of the EXTENDED profile, where the
 * failing step returns an exception and leaves its output null.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using LANTETOR.Logic.Pony;
using Xunit;

namespace NE4PonyConverter.Tests
{
    public class XmlTests : TestData
    {
        private static readonly XNamespace ram = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12";
        private static readonly XNamespace udt = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:15";

        private readonly PonyConverter _pc = new PonyConverter();

        /// <summary>
        /// XDocument.Load on a stream detects the encoding, including a leading byte order mark,
        /// from the bytes themselves.
        /// </summary>
        private static XDocument Parse(byte[] xml)
        {
            using (MemoryStream stream = new MemoryStream(xml))
                return XDocument.Load(stream);
        }

        /// <summary>
        /// Each name is looked up among the descendants of the previous match and the first in
        /// document order wins, e.g. ("HeaderExchangedDocument", "ID") gives the first ID inside
        /// the header, not one elsewhere in the document. A missing name makes First throw, which
        /// fails the test.
        /// </summary>
        private static string Value(XDocument doc, params string[] path)
        {
            XElement e = doc.Root;
            foreach (string name in path)
                e = e.Descendants().First(d => d.Name.LocalName == name);
            return e.Value;
        }

        /// <summary>
        /// CSV -> checks -> code translation -> XML, as the program runs it.
        /// </summary>
        private XDocument CreateXml(string file, ZUGFeRD type)
        {
            byte[] data = Read(file);
            Assert.Null(_pc.CheckZUGFeRD(data, type));
            Assert.Null(_pc.CheckZUGFeRDScheme(data, type));
            // The translated rows overwrite data, so XML creation sees the translated values.
            Assert.Null(_pc.TranslateZUGFeRDCodec(data, out data, type));
            Assert.Null(_pc.CreateZUGFeRDXML(data, out byte[] xml, type));
            return Parse(xml);
        }

        [Fact]
        public void BasicXmlCarriesTheCsvValues()
        {
            XDocument doc = CreateXml("basic.csv", ZUGFeRD.BASIC);

            Assert.EndsWith(":basic", Value(doc, "GuidelineSpecifiedDocumentContextParameter", "ID"));
            Assert.Equal("4711", Value(doc, "HeaderExchangedDocument", "ID"));
            // Dates come out as yyyyMMdd and amounts with a decimal point even under de-DE, e.g.
            // 2570.40; quantities carry four decimals (24.0000).
            Assert.Equal("20170805", Value(doc, "IssueDateTime"));
            Assert.Equal("Rechnung gemäß Auftrag, Jan Muster", Value(doc, "IncludedNote"));
            Assert.Equal("Jan Muster", Value(doc, "SellerTradeParty", "Name"));
            Assert.Equal("Musterweg 1", Value(doc, "BuyerTradeParty", "LineTwo"));
            Assert.Equal("20170804", Value(doc, "ActualDeliverySupplyChainEvent"));
            Assert.Equal("DE08700901001234567890", Value(doc, "IBANID"));
            Assert.Equal("2570.40", Value(doc, "GrandTotalAmount"));
            // Picked via the ram namespace so that only the line item's product GlobalID is read,
            // with scheme 0160.
            XElement globalId = doc.Descendants(ram + "IncludedSupplyChainTradeLineItem").Single().Descendants(ram + "GlobalID").Single();
            Assert.Equal("0160", (string)globalId.Attribute("schemeID"));
            Assert.Equal("4012345001245", globalId.Value);
            Assert.Equal("24.0000", Value(doc, "BilledQuantity"));
        }

        [Fact]
        public void ComfortXmlCarriesTheCsvValues()
        {
            XDocument doc = CreateXml("comfort.csv", ZUGFeRD.COMFORT);

            Assert.EndsWith(":comfort", Value(doc, "GuidelineSpecifiedDocumentContextParameter", "ID"));
            Assert.Equal("471102", Value(doc, "HeaderExchangedDocument", "ID"));
            Assert.Equal("REG", Value(doc, "SubjectCode"));
            Assert.Equal("Lieferant GmbH", Value(doc, "SellerTradeParty", "Name"));
            Assert.Equal("Hans Muster", Value(doc, "BuyerTradeParty", "PersonName"));
            // The delivery date is field 7; field 9 is the due date.
            Assert.Equal("20130603", Value(doc, "ActualDeliverySupplyChainEvent"));
            Assert.Equal("20130704", Value(doc, "DueDateDateTime"));
            Assert.Equal("42", Value(doc, "SpecifiedTradeSettlementPaymentMeans", "TypeCode"));
            Assert.Equal("DE02120300000000202051", Value(doc, "IBANID"));
            Assert.Equal("BYLADEM1001", Value(doc, "BICID"));
            Assert.Equal("EUR", Value(doc, "InvoiceCurrencyCode"));
            Assert.Equal("150.73", Value(doc, "DuePayableAmount"));
            // Elements() counts only tax entries directly under the header settlement, not deeper
            // ones: three for this invoice.
            Assert.Equal(3, doc.Descendants(ram + "ApplicableSupplyChainTradeSettlement").Single().Elements(ram + "ApplicableTradeTax").Count());

            var items = doc.Descendants(ram + "IncludedSupplyChainTradeLineItem").ToList();
            Assert.Equal(new[] { "DL1", "DL2" }, items.Select(i => i.Descendants(ram + "SellerAssignedID").Single().Value));
            Assert.Equal(new[] { "0160", "0160" }, items.Select(i => (string)i.Descendants(ram + "GlobalID").Single().Attribute("schemeID")));
            // The same line value appears with two decimals as LineTotalAmount and with four as
            // ChargeAmount.
            Assert.Equal(new[] { "120.91", "120.9100" }, new[] { "LineTotalAmount", "ChargeAmount" }.Select(n => items[1].Descendants(ram + n).First().Value));
        }

        [Fact]
        public void UnsupportedFormatIsRefused()
        {
            byte[] data = Read("basic.csv");
            Assert.Null(_pc.TranslateZUGFeRDCodec(data, out data, ZUGFeRD.BASIC));

            // EXTENDED is refused at XML creation even for rows translated as BASIC, and the out
            // array stays null.
            Assert.NotNull(_pc.CreateZUGFeRDXML(data, out byte[] xml, ZUGFeRD.EXTENDED));
            Assert.Null(xml);

            // Changed sets the first row's profile to EXTENDED and serializes the rows again;
            // translation then refuses them with ArgumentException.
            Assert.IsType<ArgumentException>(_pc.TranslateZUGFeRDCodec(Changed("basic.csv", rows => rows[0].DETAIL1 = "EXTENDED"), out data, ZUGFeRD.EXTENDED));
            Assert.Null(data);
        }

        [Fact]
        public void SampleXmlHoldsTheSampleInvoices()
        {
            Assert.Null(_pc.CreateSampleZUGFeRDXML(out byte[] xml, ZUGFeRD.COMFORTTEST));
            XDocument doc = Parse(xml);
            Assert.EndsWith(":comfort", Value(doc, "GuidelineSpecifiedDocumentContextParameter", "ID"));
            Assert.Equal("471102", Value(doc, "HeaderExchangedDocument", "ID"));
            Assert.Equal("Lieferant GmbH", Value(doc, "SellerTradeParty", "Name"));
            Assert.Equal("Kunden Mitte AG", Value(doc, "BuyerTradeParty", "Name"));
            Assert.Equal(2, doc.Descendants(ram + "IncludedSupplyChainTradeLineItem").Count());
            // Grand total and due amount differ by 50.00 in the sample, so both are checked.
            Assert.Equal("200.73", Value(doc, "GrandTotalAmount"));
            Assert.Equal("150.73", Value(doc, "DuePayableAmount"));
            Assert.Equal("20130603", Value(doc, "ActualDeliverySupplyChainEvent"));

            Assert.Null(_pc.CreateSampleZUGFeRDXML(out xml, ZUGFeRD.BASICTEST));
            Assert.EndsWith(":basic", Value(Parse(xml), "GuidelineSpecifiedDocumentContextParameter", "ID"));

            // EXTENDEDTEST has no sample: an exception is returned and xml stays null.
            Assert.NotNull(_pc.CreateSampleZUGFeRDXML(out xml, ZUGFeRD.EXTENDEDTEST));
            Assert.Null(xml);
        }
    }
}
