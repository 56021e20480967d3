// Stand-in for ZUGFeRD-csharp (s2industries.ZUGFeRD), which is not served here: only the code
// lists and members that LANTETOR.Logic calls, written from those callers.
namespace s2industries.ZUGFeRD
{
    public enum Profile { Comfort }

    public enum CurrencyCodes { EUR }

    public enum CountryCodes { DE }

    public enum SubjectCodes { AAK, ABL }

    public enum ContentCodes { ADU }

    public enum TaxRegistrationSchemeID { FC, VA }

    public enum QuantityCodes { C62 }

    public enum TaxTypes { VAT }

    public enum TaxCategoryCodes { S }
}
