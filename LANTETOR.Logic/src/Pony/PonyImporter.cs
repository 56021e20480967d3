/*
 * Reads a ZUGFeRD 1.0 CrossIndustryDocument invoice from the XML text returned by getMeta and
 * pushes its contents into the inherited ZUGFeRDImporter setters. CheckParse runs first on the
 * parsed document and reports the profile through an out parameter; it returns an exception
 * instead of throwing one. Parse then maps only the BASIC profile: header, seller and buyer,
 * payment account, notes, delivery date, the first tax entry, the totals and the first line item.
 * COMFORT and unrecognized profiles end in an exception. Setters that run before a later step
 * throws are not undone here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using LANTETOR.Logic.Pony.Main;

namespace LANTETOR.Logic.Pony
{
    class PonyImporter : ZUGFeRDImporter
    {

        /// <summary>
        /// Inspects only the ID of the first guideline parameter in the first
        /// CrossIndustryDocument. The match is a case-sensitive substring test, and "basic" is
        /// tested before "comfort". For example, an ID ending in ":basic" yields BASIC, and an ID
        /// containing both words also yields BASIC. A missing root or parameter throws
        /// ArgumentOutOfRangeException, and a parameter without an ID element throws
        /// NullReferenceException. Neither is caught here.
        /// </summary>
        private Exception CheckParse(out String type, XDocument doc)
        {
            // The rsm and ram namespaces must match those used in parse, or parse would find no
            // elements even after CheckParse accepted the profile.
            XNamespace rsm = "urn:ferd:CrossIndustryDocument:invoice:1p0";
            XNamespace ram = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12";

            var documents = doc.Elements(rsm + "CrossIndustryDocument")
                .Select(obj => new
                {
                    sedc = obj.Elements(rsm + "SpecifiedExchangedDocumentContext").Elements(ram + "GuidelineSpecifiedDocumentContextParameter").Select(sedc => new
                    {
                        ID = sedc.Element(ram + "ID").Value
                    }).ToList()
                }).ToList();

            // documents[0] and sedc[0] are unchecked, so a root other than
            // rsm:CrossIndustryDocument, or no guideline parameter, throws here instead of
            // returning an exception.
            if (documents[0].sedc[0].ID.Contains("basic"))
            {
                type = "BASIC";
                return null;

            }
            else if (documents[0].sedc[0].ID.Contains("comfort"))
            {
                type = "COMFORT";
                return null;
            }
            else
            {
                // The profile is unsupported, so type is null and the returned exception carries
                // the unrecognized ID in its message. The caller decides whether to throw it.
                type = null;
                return new ArgumentException(String.Format("Das ZUGFeRD-Format '{0}' für das Einlesen der Daten wird nicht unterstüzt", documents[0].sedc[0].ID));
            }
        }

        /// <summary>
        /// Entry point. The metadata is parsed once, the profile is checked, and then at most one
        /// branch does work. BASIC fills the importer through its setters, COMFORT throws
        /// NotSupportedException, and any other profile throws the exception prepared by
        /// CheckParse. Malformed XML makes XDocument.Parse throw XmlException before any setter
        /// runs.
        /// </summary>
        public void parse()
        {
            try
            {
                string type = String.Empty;
                string iban = string.Empty;
                string bic = string.Empty;
                string fiscalCode = string.Empty;
                string vatId = string.Empty;
                // Collects the text of every IncludedNote that has a Content element, in document
                // order. It is handed to setIncludedNotes even when it is empty.
                List<string> incnote = new List<string>();
                XDocument doc = null; 

                XNamespace rsm = "urn:ferd:CrossIndustryDocument:invoice:1p0";
                XNamespace ram = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12";
                // udt is needed only for the DateTimeString children of IssueDateTime and
                // OccurrenceDateTime.
                XNamespace udt = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:15";

                doc = XDocument.Parse(getMeta());

                // type is assigned only through this out parameter. Its String.Empty initial value
                // is always overwritten, with BASIC, COMFORT or null.
                Exception e = CheckParse(out type, doc);
                if (e == null && type == "BASIC")
                {

                    // Mirrors the XML as nested lists. A missing element gives null, which the
                    // reads below check. A missing section gives an empty list, so a [0] index
                    // throws ArgumentOutOfRangeException, except for the optional creditor
                    // institution and delivery event. Reading an attribute directly on
                    // Element(...) throws NullReferenceException while this query runs if that
                    // element is absent. This applies to CalculatedAmount, LineTotalAmount,
                    // BilledQuantity and the tax registration ID, so one such gap aborts the whole
                    // import. Header is built inside each guideline parameter and repeats the same
                    // header data.
                    var documents = doc.Elements(rsm + "CrossIndustryDocument")
                        .Select(obj => new
                        {
                            sedc = obj.Elements(rsm + "SpecifiedExchangedDocumentContext").Elements(ram + "GuidelineSpecifiedDocumentContextParameter").Select(sedc => new
                            {
                                ID = sedc.Element(ram + "ID"),
                                Header = obj.Elements(rsm + "HeaderExchangedDocument").Select(Header => new
                                {
                                    ID = Header.Element(ram + "ID"),
                                    Name = Header.Element(ram + "Name"),
                                    TypeCode = Header.Element(ram + "TypeCode"),
                                    IssueDateTimeArray = Header.Elements(ram + "IssueDateTime").Select(idt => new
                                    {
                                        Date = idt.Element(udt + "DateTimeString")
                                    }).ToList(),
                                   IncludedNotesArray = Header.Elements(ram + "IncludedNote").Select(ins => new
                                    {
                                        Content = ins.Element(ram + "Content")
                                    }).ToList(),
                                }).ToList()
                            }).ToList(),

                            ssctt = obj.Elements(rsm + "SpecifiedSupplyChainTradeTransaction").Select(ssctt => new
                            {
                                ascta = ssctt.Elements(ram + "ApplicableSupplyChainTradeAgreement").Select(ascta => new
                                {
                                    SellerTradeParty = ascta.Elements(ram + "SellerTradeParty").Select(stp => new
                                    {
                                        Name = stp.Element(ram + "Name"),
                                        PostalTradeAddress = stp.Elements(ram + "PostalTradeAddress").Select(pta => new
                                        {
                                            PostcodeCode = pta.Element(ram + "PostcodeCode"),
                                            LineOne = pta.Element(ram + "LineOne"),
                                            CityName = pta.Element(ram + "CityName"),
                                            CountryID = pta.Element(ram + "CountryID"),
                                        }).ToList(),
                                        SpecifiedTaxRegistration = stp.Elements(ram + "SpecifiedTaxRegistration").Select(str => new
                                        {
                                            ID = str.Element(ram + "ID"),
                                            SchemeID = str.Element(ram + "ID").Attribute("schemeID")
                                        }).ToList(),
                                    }).ToList(),
                                    BuyerTradeParty = ascta.Elements(ram + "BuyerTradeParty").Select(btp => new
                                        {
                                        Name = btp.Element(ram + "Name"),
                                        PostalTradeAddress = btp.Elements(ram + "PostalTradeAddress").Select(pta => new
                                        {
                                            PostcodeCode = pta.Element(ram + "PostcodeCode"),
                                            LineOne = pta.Element(ram + "LineOne"),
                                            CityName = pta.Element(ram + "CityName"),
                                            CountryID = pta.Element(ram + "CountryID"),
                                        }).ToList()

                                    }).ToList()
                                }).ToList(),
                                
                                asctd = ssctt.Elements(ram + "ApplicableSupplyChainTradeDelivery").Select(asctd => new
                                {
                                    ActualDeliverySupplyChainEvent = asctd.Elements(ram + "ActualDeliverySupplyChainEvent").Select(adsce => new
                                        {
                                        OccurrenceDateTimeArray = adsce.Elements(ram + "OccurrenceDateTime").Select(odt => new
                                        {
                                            Date = odt.Element(udt + "DateTimeString"),
                                        }).ToList(),
                                    }).ToList(),
                                }).ToList(),   
                                                                                            
                                ascts = ssctt.Elements(ram + "ApplicableSupplyChainTradeSettlement").Select(ascts => new
                                {
                                    PaymentReference = ascts.Element(ram + "PaymentReference"),
                                    InvoiceCurrencyCode = ascts.Element(ram + "InvoiceCurrencyCode"),                                
                                    SpecifiedTradeSettlementPaymentMeans = ascts.Elements(ram + "SpecifiedTradeSettlementPaymentMeans").Select(stspm => new
                                    {
                                        PayeePartyCreditorFinancialAccount = stspm.Elements(ram + "PayeePartyCreditorFinancialAccount").Select(ppcfa => new
                                        {
                                            IBANID = ppcfa.Element(ram + "IBANID"),
                                        }).ToList(),
                                        PayeeSpecifiedCreditorFinancialInstitution = stspm.Elements(ram + "PayeeSpecifiedCreditorFinancialInstitution").Select(pscfi => new
                                        {
                                            BICID = pscfi.Element(ram + "BICID")
                                        }).ToList(),                                      
                                    }).ToList(),

                                    ApplicableTradeTax = ascts.Elements(ram + "ApplicableTradeTax").Select(att => new
                                    {
                                        CalculatedAmount = att.Element(ram + "CalculatedAmount"),
                                        CurrencyID = att.Element(ram + "CalculatedAmount").Attribute("currencyID"),
                                        TypeCode = att.Element(ram + "TypeCode"),
                                        BasisAmount = att.Element(ram + "BasisAmount"),
                                        ApplicablePercent = att.Element(ram + "ApplicablePercent"),
                                    }).ToList(),

                                    SpecifiedTradeSettlementMonetarySummation = ascts.Elements(ram + "SpecifiedTradeSettlementMonetarySummation").Select(stsms => new
                                    {
                                        LineTotalAmount = stsms.Element(ram + "LineTotalAmount"),
                                        ChargeTotalAmount = stsms.Element(ram + "ChargeTotalAmount"),
                                        AllowanceTotalAmount = stsms.Element(ram + "AllowanceTotalAmount"),
                                        TaxBasisTotalAmount = stsms.Element(ram + "TaxBasisTotalAmount"),
                                        TaxTotalAmount = stsms.Element(ram + "TaxTotalAmount"),
                                        GrandTotalAmount = stsms.Element(ram + "GrandTotalAmount"),
                                        CurrencyID = stsms.Element(ram + "LineTotalAmount").Attribute("currencyID"),
                                    }).ToList(),
                                }).ToList(),
                                
                               isctli = ssctt.Elements(ram + "IncludedSupplyChainTradeLineItem").Select(isctli => new
                                {
                                   SpecifiedSupplyChainTradeDelivery = isctli.Elements(ram + "SpecifiedSupplyChainTradeDelivery").Select(ssctd => new
                                    {
                                        BilledQuantity = ssctd.Element(ram + "BilledQuantity"),
                                        UnitCode = ssctd.Element(ram + "BilledQuantity").Attribute("unitCode"),
                                    }).ToList(),

                                   SpecifiedSupplyChainTradeSettlement = isctli.Elements(ram + "SpecifiedSupplyChainTradeSettlement").Select(sscts => new
                                    {
                                        SpecifiedTradeSettlementMonetarySummation = sscts.Elements(ram + "SpecifiedTradeSettlementMonetarySummation").Select(stsms => new
                                        {
                                            LineTotalAmount = stsms.Element(ram + "LineTotalAmount"),
                                        }).ToList(),
                                    }).ToList(),

                                    SpecifiedTradeProduct = isctli.Elements(ram + "SpecifiedTradeProduct").Select(stp => new
                                    {
                                        GlobalID = stp.Element(ram + "GlobalID"),
                                        SchemeID = stp.Element(ram + "GlobalID")?.Attribute("schemeID"),
                                        SellerAssignedID = stp.Element(ram + "SellerAssignedID"),                                        
                                        Name = stp.Element(ram + "Name"),
                                    }).ToList(),
                                }).ToList(),
                            }).ToList()

                        }).ToList();

                    // Every header value comes from Header[0] of the first guideline parameter. A
                    // document without HeaderExchangedDocument throws ArgumentOutOfRangeException
                    // here.
                    XElement name = documents[0].sedc[0].Header[0].Name;
                    if (name != null) this.setName(name.Value);
                    XElement typeCode = documents[0].sedc[0].Header[0].TypeCode;
                    if (typeCode != null) this.setDocCode(typeCode.Value);
                    // IssueDateTimeArray[0] requires at least one IssueDateTime element. The
                    // DateTimeString text is passed through as a raw string and is not parsed as a
                    // date here.
                    XElement issueDateTime = documents[0].sedc[0].Header[0].IssueDateTimeArray[0].Date;
                    if (issueDateTime != null) this.setInvoiceDate(issueDateTime.Value);
                    // Payment reference and currency come from the first
                    // ApplicableSupplyChainTradeSettlement. A missing element just skips its
                    // setter.
                    XElement paymentReference = documents[0].ssctt[0].ascts[0].PaymentReference;
                    if (paymentReference != null) this.setPaymentReference(paymentReference.Value);
                    XElement invoiceCurrencyCode = documents[0].ssctt[0].ascts[0].InvoiceCurrencyCode;
                    if (invoiceCurrencyCode != null) this.setInvoiceCurrencyCode(invoiceCurrencyCode.Value);

                    // Only the first seller of the first trade agreement is used below.
                    var SellerTradeParty = documents[0].ssctt[0].ascta[0].SellerTradeParty;
                    // Only the first payment means and its first account and institution are read.
                    // A missing IBANID, BICID or institution leaves the empty string.
                    if (documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeePartyCreditorFinancialAccount[0].IBANID != null) iban = documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeePartyCreditorFinancialAccount[0].IBANID.Value;
                    // The Count check makes the creditor institution optional. There is no such
                    // check for PayeePartyCreditorFinancialAccount, so a payment means without an
                    // account throws ArgumentOutOfRangeException, as does a settlement without any
                    // payment means.
                    if (documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeeSpecifiedCreditorFinancialInstitution.Count > 0 && documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeeSpecifiedCreditorFinancialInstitution[0].BICID != null) bic = documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeeSpecifiedCreditorFinancialInstitution[0].BICID.Value; 
                    // Reset before the loop so that a seller without any tax registration passes
                    // empty strings to setHolder.
                    fiscalCode = String.Empty;
                    vatId = String.Empty;

                    // Each registration overwrites one of two slots. With a "VA" entry followed by
                    // an "FC" entry, vatId gets the first ID and fiscalCode gets the second.
                    foreach (var item in SellerTradeParty[0].SpecifiedTaxRegistration)
                    {
                        if (item.ID != null)
                        {
                            // Exact match on "VA". Every other scheme, or any ID without a
                            // schemeID attribute, goes to fiscalCode. An ID without schemeID throws
                            // NullReferenceException here. When a scheme repeats, the last entry
                            // wins.
                            if (item.SchemeID.Value == "VA")
                            {
                                vatId = item.ID.Value;
                            }
                            else
                            {
                                fiscalCode = item.ID.Value;
                            }
                        }
                    }

                    // All five of name, street, country, postcode and city must be present, or
                    // setHolder is skipped silently with no error. PostalTradeAddress[0] still
                    // requires an address element and throws if there is none.
                    if (SellerTradeParty[0].Name != null && SellerTradeParty[0].PostalTradeAddress[0].LineOne != null && SellerTradeParty[0].PostalTradeAddress[0].CountryID != null && SellerTradeParty[0].PostalTradeAddress[0].PostcodeCode != null && SellerTradeParty[0].PostalTradeAddress[0].CityName != null)
                    {
                        // Argument order is name, street, country, postcode, city, fiscal code,
                        // VAT ID, IBAN, BIC. Country comes before postcode.
                        this.setHolder(SellerTradeParty[0].Name.Value, SellerTradeParty[0].PostalTradeAddress[0].LineOne.Value, SellerTradeParty[0].PostalTradeAddress[0].CountryID.Value, SellerTradeParty[0].PostalTradeAddress[0].PostcodeCode.Value, SellerTradeParty[0].PostalTradeAddress[0].CityName.Value, fiscalCode, vatId, iban, bic);
                    }


                   // The buyer gets the same payee IBAN and BIC as the seller, and empty post and
                   // tax IDs. The fiscalCode and vatId values read for the seller are cleared
                   // first.
                   var BuyerTradeParty = documents[0].ssctt[0].ascta[0].BuyerTradeParty;
                    if (documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeePartyCreditorFinancialAccount[0].IBANID != null) iban = documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeePartyCreditorFinancialAccount[0].IBANID.Value;
                    if (documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeeSpecifiedCreditorFinancialInstitution.Count > 0 && documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeeSpecifiedCreditorFinancialInstitution[0].BICID != null) bic = documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementPaymentMeans[0].PayeeSpecifiedCreditorFinancialInstitution[0].BICID.Value; 
                    fiscalCode = String.Empty;
                    vatId = String.Empty;

                    // Same all-or-nothing guard as for the seller. A buyer with an incomplete
                    // address is skipped without error.
                    if (BuyerTradeParty[0].Name != null && BuyerTradeParty[0].PostalTradeAddress[0].LineOne != null && BuyerTradeParty[0].PostalTradeAddress[0].CountryID != null && BuyerTradeParty[0].PostalTradeAddress[0].PostcodeCode != null && BuyerTradeParty[0].PostalTradeAddress[0].CityName != null)
                    {
                        // Same argument order as setHolder. fiscalCode and vatId are always empty
                        // here.
                        this.setReceiver(BuyerTradeParty[0].Name.Value, BuyerTradeParty[0].PostalTradeAddress[0].LineOne.Value, BuyerTradeParty[0].PostalTradeAddress[0].CountryID.Value, BuyerTradeParty[0].PostalTradeAddress[0].PostcodeCode.Value, BuyerTradeParty[0].PostalTradeAddress[0].CityName.Value, fiscalCode, vatId, iban, bic);
                    }

                    var includedNotes = documents[0].sedc[0].Header[0].IncludedNotesArray;
                    foreach (var note in includedNotes)
                    {                      
                       // Notes without a Content element are skipped rather than added as empty
                       // entries.
                       if (note.Content != null) incnote.Add(note.Content.Value);
                    }
                    this.setIncludedNotes(incnote);
            
                    // Only the first delivery event and the first occurrence are read. A missing
                    // delivery section leaves the delivery date unset.
                    XElement deliveryDateTime = documents[0].ssctt[0].asctd.FirstOrDefault()?.ActualDeliverySupplyChainEvent.FirstOrDefault()?.OccurrenceDateTimeArray.FirstOrDefault()?.Date;
                    // Like the invoice date, the delivery date is passed on as raw DateTimeString
                    // text.
                    if (deliveryDateTime != null) this.setDeliveryDate(deliveryDateTime.Value);

                    // Only the first ApplicableTradeTax entry is mapped. The list comes from
                    // ToList, so an invoice without any tax entry throws
                    // ArgumentOutOfRangeException at tax[0].
                    var tax =  documents[0].ssctt[0].ascts[0].ApplicableTradeTax;
                       if (tax != null)
                    {
                        // Argument order is type code, currency, basis, calculated amount,
                        // percent. The currency is the currencyID attribute of CalculatedAmount. A
                        // missing TypeCode, BasisAmount or ApplicablePercent element throws
                        // NullReferenceException. Amounts parse with InvariantCulture, so "19.00"
                        // gives 19.00 whatever the machine culture is.
                        this.setTax(tax[0].TypeCode.Value, tax[0].CurrencyID.Value, Decimal.Parse(tax[0].BasisAmount.Value, CultureInfo.InvariantCulture), Decimal.Parse(tax[0].CalculatedAmount.Value, CultureInfo.InvariantCulture), Decimal.Parse(tax[0].ApplicablePercent.Value, CultureInfo.InvariantCulture));
                    }

                    var sum = documents[0].ssctt[0].ascts[0].SpecifiedTradeSettlementMonetarySummation;
                    if (sum != null)
                    {
                        // All six totals must be present and numeric. A missing element throws
                        // NullReferenceException, and non-numeric text throws FormatException. The
                        // currencyID read for the summation is not passed here.
                        this.setSum(Decimal.Parse(sum[0].LineTotalAmount.Value, CultureInfo.InvariantCulture), Decimal.Parse(sum[0].ChargeTotalAmount.Value, CultureInfo.InvariantCulture), Decimal.Parse(sum[0].AllowanceTotalAmount.Value, CultureInfo.InvariantCulture), Decimal.Parse(sum[0].TaxBasisTotalAmount.Value, CultureInfo.InvariantCulture), Decimal.Parse(sum[0].TaxTotalAmount.Value, CultureInfo.InvariantCulture), Decimal.Parse(sum[0].GrandTotalAmount.Value, CultureInfo.InvariantCulture));
                    }

                    // Only the first IncludedSupplyChainTradeLineItem is mapped, and an invoice
                    // without line items throws ArgumentOutOfRangeException on the next line. Each
                    // value below starts with a default (0 or empty string) that is kept when its
                    // element is missing.
                    Decimal quantity = 0;
                        if (documents[0].ssctt[0].isctli[0].SpecifiedSupplyChainTradeDelivery[0].BilledQuantity != null) quantity = Decimal.Parse(documents[0].ssctt[0].isctli[0].SpecifiedSupplyChainTradeDelivery[0].BilledQuantity.Value, CultureInfo.InvariantCulture);
                    String unit = "";
                        if (documents[0].ssctt[0].isctli[0].SpecifiedSupplyChainTradeDelivery[0].UnitCode != null) unit = documents[0].ssctt[0].isctli[0].SpecifiedSupplyChainTradeDelivery[0].UnitCode.Value;
                    Decimal lineTotal = 0;
                        if (documents[0].ssctt[0].isctli[0].SpecifiedSupplyChainTradeSettlement[0].SpecifiedTradeSettlementMonetarySummation[0].LineTotalAmount != null)  lineTotal = Decimal.Parse(documents[0].ssctt[0].isctli[0].SpecifiedSupplyChainTradeSettlement[0].SpecifiedTradeSettlementMonetarySummation[0].LineTotalAmount.Value, CultureInfo.InvariantCulture);
                    String globalId = "";
                        if (documents[0].ssctt[0].isctli[0].SpecifiedTradeProduct[0].GlobalID != null) globalId = documents[0].ssctt[0].isctli[0].SpecifiedTradeProduct[0].GlobalID.Value;
                    String schemeId = "";
                        // SchemeID was read with ?. in the query, so a product without GlobalID
                        // leaves both globalId and schemeId as empty strings.
                        if (documents[0].ssctt[0].isctli[0].SpecifiedTradeProduct[0].SchemeID != null) schemeId = documents[0].ssctt[0].isctli[0].SpecifiedTradeProduct[0].SchemeID.Value;
                    String productName = "";
                        if (documents[0].ssctt[0].isctli[0].SpecifiedTradeProduct[0].Name != null) productName = documents[0].ssctt[0].isctli[0].SpecifiedTradeProduct[0].Name.Value;
                    String sellerAssignedId = "";
                       if (documents[0].ssctt[0].isctli[0].SpecifiedTradeProduct[0].SellerAssignedID != null) sellerAssignedId = documents[0].ssctt[0].isctli[0].SpecifiedTradeProduct[0].SellerAssignedID.Value;

                     // Called exactly once, so the importer receives a single position whatever
                     // the number of line items in the document.
                     this.setPos(quantity, unit, lineTotal, globalId, schemeId, productName, sellerAssignedId);
                }

                if (e == null && type == "COMFORT")
                {
                    // CheckParse recognized the profile, but no mapping exists for it, so the call
                    // fails before any setter runs.
                    throw new NotSupportedException();                
                }

                if (e != null)
                {
                    // Throws the ArgumentException that CheckParse created without throwing. Its
                    // stack trace therefore begins at this line.
                    throw e;
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged with throw, so callers get the original exception type and
                // stack trace from every failure above.
                throw;
            }
        }
    }
}
