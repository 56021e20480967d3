// Stand-in for ZUGFeRD-csharp (s2industries.ZUGFeRD), which is not served here: an invoice that
// holds what LANTETOR.Logic sets on it and saves it as a ZUGFeRD 1.0 COMFORT document, written
// from those callers. Only the members that are called.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace s2industries.ZUGFeRD
{
    public class InvoiceDescriptor
    {
        private static readonly XNamespace rsm = "urn:ferd:CrossIndustryDocument:invoice:1p0";
        private static readonly XNamespace ram = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12";
        private static readonly XNamespace udt = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:15";
        private static readonly XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";

        private class Party
        {
            public string Name, Postcode, City, Street, ID, GlobalID, Receiver;
            public CountryCodes Country;
            public string[] Contact;
            public List<Tuple<string, TaxRegistrationSchemeID>> TaxRegistrations = new List<Tuple<string, TaxRegistrationSchemeID>>();
        }

        private class Tax
        {
            public decimal Basis, Percent, AllowanceChargeBasis;
            public TaxTypes Type;
            public TaxCategoryCodes Category;
        }

        private class LineItem
        {
            public string Name, Description, Comment, GlobalID, SellerAssignedID, BuyerAssignedID, DeliveryNoteID, BuyerOrderID;
            public QuantityCodes Unit;
            public decimal UnitQuantity, GrossUnitPrice, NetUnitPrice, BilledQuantity, TaxPercent;
            public TaxTypes TaxType;
            public TaxCategoryCodes Category;
            public DateTime? DeliveryNoteDate, BuyerOrderDate;
        }

        private string _invoiceNo;
        private DateTime _invoiceDate;
        private CurrencyCodes _currency;
        private string _paymentReference;
        private readonly List<Tuple<string, SubjectCodes, ContentCodes>> _notes = new List<Tuple<string, SubjectCodes, ContentCodes>>();
        private readonly Party _buyer = new Party();
        private readonly Party _seller = new Party();
        private Tuple<string, DateTime> _buyerOrder;
        private Tuple<string, DateTime> _deliveryNote;
        private decimal[] _totals;
        private readonly List<Tax> _taxes = new List<Tax>();
        private readonly List<LineItem> _lineItems = new List<LineItem>();
        private Tuple<decimal, string, Tax> _serviceCharge;
        private Tuple<string, DateTime> _paymentTerms;

        public Profile Profile { get; set; }

        public string ReferenceOrderNo { get; set; }

        public DateTime? ActualDeliveryDate { get; set; }

        public static InvoiceDescriptor CreateInvoice(string invoiceNo, DateTime invoiceDate, CurrencyCodes currency, string invoiceNoAsReference)
        {
            return new InvoiceDescriptor
            {
                _invoiceNo = invoiceNo,
                _invoiceDate = invoiceDate,
                _currency = currency,
                _paymentReference = invoiceNoAsReference
            };
        }

        public void AddNote(string note, SubjectCodes subjectCode, ContentCodes contentCode)
        {
            _notes.Add(Tuple.Create(note, subjectCode, contentCode));
        }

        public void SetBuyer(string name, string postcode, string city, string street, CountryCodes country, string id, string globalID, string receiver)
        {
            SetParty(_buyer, name, postcode, city, street, country, id, globalID);
            _buyer.Receiver = receiver;
        }

        public void SetBuyerContact(string name, string orgunit, string email, string phoneno, string faxno)
        {
            _buyer.Contact = new[] { name, orgunit, email, phoneno, faxno };
        }

        public void AddBuyerTaxRegistration(string no, TaxRegistrationSchemeID schemeID)
        {
            _buyer.TaxRegistrations.Add(Tuple.Create(no, schemeID));
        }

        public void SetSeller(string name, string postcode, string city, string street, CountryCodes country, string id, string globalID)
        {
            SetParty(_seller, name, postcode, city, street, country, id, globalID);
        }

        public void AddSellerTaxRegistration(string no, TaxRegistrationSchemeID schemeID)
        {
            _seller.TaxRegistrations.Add(Tuple.Create(no, schemeID));
        }

        public void SetBuyerOrderReferenceDocument(string orderNo, DateTime orderDate)
        {
            _buyerOrder = Tuple.Create(orderNo, orderDate);
        }

        public void SetDeliveryNoteReferenceDocument(string deliveryNoteNo, DateTime deliveryNoteDate)
        {
            _deliveryNote = Tuple.Create(deliveryNoteNo, deliveryNoteDate);
        }

        public void SetTotals(decimal lineTotalAmount, decimal chargeTotalAmount, decimal allowanceTotalAmount, decimal taxBasisAmount,
            decimal taxTotalAmount, decimal grandTotalAmount, decimal totalPrepaidAmount, decimal duePayableAmount)
        {
            _totals = new[] { lineTotalAmount, chargeTotalAmount, allowanceTotalAmount, taxBasisAmount, taxTotalAmount, grandTotalAmount, totalPrepaidAmount, duePayableAmount };
        }

        public void AddApplicableTradeTax(decimal basisAmount, decimal percent, TaxTypes typeCode, TaxCategoryCodes categoryCode, decimal allowanceChargeBasisAmount)
        {
            _taxes.Add(new Tax { Basis = basisAmount, Percent = percent, Type = typeCode, Category = categoryCode, AllowanceChargeBasis = allowanceChargeBasisAmount });
        }

        public void addTradeLineItem(string name, string description, QuantityCodes unitCode, decimal unitQuantity, decimal grossUnitPrice,
            decimal netUnitPrice, decimal billedQuantity, TaxTypes taxType, TaxCategoryCodes categoryCode, decimal taxPercent,
            string comment, string globalID, string sellerAssignedID, string buyerAssignedID, string deliveryNoteID,
            DateTime? deliveryNoteDate, string buyerOrderID, DateTime? buyerOrderDate)
        {
            _lineItems.Add(new LineItem
            {
                Name = name, Description = description, Unit = unitCode, UnitQuantity = unitQuantity, GrossUnitPrice = grossUnitPrice,
                NetUnitPrice = netUnitPrice, BilledQuantity = billedQuantity, TaxType = taxType, Category = categoryCode, TaxPercent = taxPercent,
                Comment = comment, GlobalID = globalID, SellerAssignedID = sellerAssignedID, BuyerAssignedID = buyerAssignedID,
                DeliveryNoteID = deliveryNoteID, DeliveryNoteDate = deliveryNoteDate, BuyerOrderID = buyerOrderID, BuyerOrderDate = buyerOrderDate
            });
        }

        public void AddLogisticsServiceCharge(decimal amount, string description, TaxTypes taxTypeCode, TaxCategoryCodes taxCategoryCode, decimal taxPercent)
        {
            _serviceCharge = Tuple.Create(amount, description, new Tax { Percent = taxPercent, Type = taxTypeCode, Category = taxCategoryCode });
        }

        public void SetTradePaymentTerms(string description, DateTime dueDate)
        {
            _paymentTerms = Tuple.Create(description, dueDate);
        }

        /// <summary>
        /// Writes the invoice as a ZUGFeRD 1.0 document of the set profile to path.
        /// </summary>
        public void Save(string path)
        {
            string currency = _currency.ToString();
            XElement transaction = new XElement(rsm + "SpecifiedSupplyChainTradeTransaction",
                new XElement(ram + "ApplicableSupplyChainTradeAgreement",
                    Optional(ram + "BuyerReference", ReferenceOrderNo),
                    PartyElement("SellerTradeParty", _seller),
                    PartyElement("BuyerTradeParty", _buyer),
                    _buyerOrder == null ? null : ReferencedDocument("BuyerOrderReferencedDocument", _buyerOrder.Item1, _buyerOrder.Item2)),
                new XElement(ram + "ApplicableSupplyChainTradeDelivery",
                    ActualDeliveryDate == null ? null : new XElement(ram + "ActualDeliverySupplyChainEvent",
                        DateElement("OccurrenceDateTime", ActualDeliveryDate.Value)),
                    _deliveryNote == null ? null : ReferencedDocument("DeliveryNoteReferencedDocument", _deliveryNote.Item1, _deliveryNote.Item2)),
                new XElement(ram + "ApplicableSupplyChainTradeSettlement",
                    Optional(ram + "PaymentReference", _paymentReference),
                    new XElement(ram + "InvoiceCurrencyCode", currency),
                    _taxes.Select(t => TaxElement(t, currency)),
                    _serviceCharge == null ? null : new XElement(ram + "SpecifiedLogisticsServiceCharge",
                        Optional(ram + "Description", _serviceCharge.Item2),
                        Amount("AppliedAmount", _serviceCharge.Item1, currency),
                        TaxElement(_serviceCharge.Item3, null, "AppliedTradeTax")),
                    _paymentTerms == null ? null : new XElement(ram + "SpecifiedTradePaymentTerms",
                        Optional(ram + "Description", _paymentTerms.Item1),
                        DateElement("DueDateDateTime", _paymentTerms.Item2)),
                    _totals == null ? null : new XElement(ram + "SpecifiedTradeSettlementMonetarySummation",
                        new[] { "LineTotalAmount", "ChargeTotalAmount", "AllowanceTotalAmount", "TaxBasisTotalAmount", "TaxTotalAmount",
                            "GrandTotalAmount", "TotalPrepaidAmount", "DuePayableAmount" }
                            .Select((name, i) => Amount(name, _totals[i], currency)))),
                _lineItems.Select((item, i) => LineItemElement(item, i + 1, currency)));

            XDocument doc = new XDocument(
                new XElement(rsm + "CrossIndustryDocument",
                    new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                    new XAttribute(XNamespace.Xmlns + "rsm", rsm),
                    new XAttribute(XNamespace.Xmlns + "ram", ram),
                    new XAttribute(XNamespace.Xmlns + "udt", udt),
                    new XElement(rsm + "SpecifiedExchangedDocumentContext",
                        new XElement(ram + "GuidelineSpecifiedDocumentContextParameter",
                            new XElement(ram + "ID", "urn:ferd:CrossIndustryDocument:invoice:1p0:" + Profile.ToString().ToLowerInvariant()))),
                    new XElement(rsm + "HeaderExchangedDocument",
                        new XElement(ram + "ID", _invoiceNo),
                        new XElement(ram + "TypeCode", 380),
                        DateElement("IssueDateTime", _invoiceDate),
                        _notes.Select(n => new XElement(ram + "IncludedNote",
                            new XElement(ram + "ContentCode", n.Item3),
                            new XElement(ram + "Content", n.Item1),
                            new XElement(ram + "SubjectCode", n.Item2)))),
                    transaction));
            doc.Save(path);
        }

        private static void SetParty(Party party, string name, string postcode, string city, string street, CountryCodes country, string id, string globalID)
        {
            party.Name = name;
            party.Postcode = postcode;
            party.City = city;
            party.Street = street;
            party.Country = country;
            party.ID = id;
            party.GlobalID = globalID;
        }

        private static XElement PartyElement(string elementName, Party party)
        {
            return new XElement(ram + elementName,
                Optional(ram + "ID", party.ID),
                Optional(ram + "GlobalID", party.GlobalID),
                new XElement(ram + "Name", party.Name),
                party.Contact == null ? null : new XElement(ram + "DefinedTradeContact",
                    Optional(ram + "PersonName", party.Contact[0]),
                    Optional(ram + "DepartmentName", party.Contact[1]),
                    string.IsNullOrEmpty(party.Contact[3]) ? null : new XElement(ram + "TelephoneUniversalCommunication", new XElement(ram + "CompleteNumber", party.Contact[3])),
                    string.IsNullOrEmpty(party.Contact[4]) ? null : new XElement(ram + "FaxUniversalCommunication", new XElement(ram + "CompleteNumber", party.Contact[4])),
                    string.IsNullOrEmpty(party.Contact[2]) ? null : new XElement(ram + "EmailURIUniversalCommunication", new XElement(ram + "URIID", party.Contact[2]))),
                new XElement(ram + "PostalTradeAddress",
                    new XElement(ram + "PostcodeCode", party.Postcode),
                    new XElement(ram + "LineOne", party.Street),
                    Optional(ram + "LineTwo", party.Receiver),
                    new XElement(ram + "CityName", party.City),
                    new XElement(ram + "CountryID", party.Country)),
                party.TaxRegistrations.Select(t => new XElement(ram + "SpecifiedTaxRegistration",
                    new XElement(ram + "ID", new XAttribute("schemeID", t.Item2), t.Item1))));
        }

        private static XElement TaxElement(Tax tax, string currency, string elementName = "ApplicableTradeTax")
        {
            return new XElement(ram + elementName,
                currency == null ? null : Amount("CalculatedAmount", Math.Round(tax.Basis * tax.Percent / 100, 2, MidpointRounding.AwayFromZero), currency),
                new XElement(ram + "TypeCode", tax.Type),
                currency == null ? null : Amount("BasisAmount", tax.Basis, currency),
                currency == null ? null : Amount("AllowanceChargeBasisAmount", tax.AllowanceChargeBasis, currency),
                new XElement(ram + "CategoryCode", tax.Category),
                new XElement(ram + "ApplicablePercent", Format(tax.Percent, 2)));
        }

        private static XElement LineItemElement(LineItem item, int lineID, string currency)
        {
            return new XElement(ram + "IncludedSupplyChainTradeLineItem",
                new XElement(ram + "AssociatedDocumentLineDocument",
                    new XElement(ram + "LineID", lineID),
                    string.IsNullOrEmpty(item.Comment) ? null : new XElement(ram + "IncludedNote", new XElement(ram + "Content", item.Comment))),
                new XElement(ram + "SpecifiedSupplyChainTradeAgreement",
                    string.IsNullOrEmpty(item.BuyerOrderID) ? null : ReferencedDocument("BuyerOrderReferencedDocument", item.BuyerOrderID, item.BuyerOrderDate),
                    new XElement(ram + "GrossPriceProductTradePrice",
                        Amount("ChargeAmount", item.GrossUnitPrice, currency, 4),
                        Quantity("BasisQuantity", item.UnitQuantity, item.Unit)),
                    new XElement(ram + "NetPriceProductTradePrice",
                        Amount("ChargeAmount", item.NetUnitPrice, currency, 4),
                        Quantity("BasisQuantity", item.UnitQuantity, item.Unit))),
                new XElement(ram + "SpecifiedSupplyChainTradeDelivery",
                    Quantity("BilledQuantity", item.BilledQuantity, item.Unit),
                    string.IsNullOrEmpty(item.DeliveryNoteID) ? null : ReferencedDocument("DeliveryNoteReferencedDocument", item.DeliveryNoteID, item.DeliveryNoteDate)),
                new XElement(ram + "SpecifiedSupplyChainTradeSettlement",
                    new XElement(ram + "ApplicableTradeTax",
                        new XElement(ram + "TypeCode", item.TaxType),
                        new XElement(ram + "CategoryCode", item.Category),
                        new XElement(ram + "ApplicablePercent", Format(item.TaxPercent, 2))),
                    new XElement(ram + "SpecifiedTradeSettlementMonetarySummation",
                        Amount("LineTotalAmount", Math.Round(item.NetUnitPrice * item.BilledQuantity / item.UnitQuantity, 2, MidpointRounding.AwayFromZero), currency))),
                new XElement(ram + "SpecifiedTradeProduct",
                    Optional(ram + "GlobalID", item.GlobalID),
                    Optional(ram + "SellerAssignedID", item.SellerAssignedID),
                    Optional(ram + "BuyerAssignedID", item.BuyerAssignedID),
                    new XElement(ram + "Name", item.Name),
                    Optional(ram + "Description", item.Description)));
        }

        private static XElement ReferencedDocument(string elementName, string id, DateTime? date)
        {
            return new XElement(ram + elementName,
                date == null ? null : new XElement(ram + "IssueDateTime", date.Value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                new XElement(ram + "ID", id));
        }

        private static XElement DateElement(string elementName, DateTime date)
        {
            return new XElement(ram + elementName,
                new XElement(udt + "DateTimeString", new XAttribute("format", 102), date.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
        }

        private static XElement Amount(string elementName, decimal value, string currency, int decimals = 2)
        {
            return new XElement(ram + elementName, new XAttribute("currencyID", currency), Format(value, decimals));
        }

        private static XElement Quantity(string elementName, decimal value, QuantityCodes unit)
        {
            return new XElement(ram + elementName, new XAttribute("unitCode", unit), Format(value, 4));
        }

        private static XElement Optional(XName name, string value)
        {
            return string.IsNullOrEmpty(value) ? null : new XElement(name, value);
        }

        private static string Format(decimal value, int decimals)
        {
            return value.ToString("F" + decimals, CultureInfo.InvariantCulture);
        }
    }
}
