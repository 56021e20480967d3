/*
 * Holds a party's name, postal address, bank details and tax identifiers as plain string
 * properties. Each property is backed by its own private field, with no validation, trimming or
 * conversion. Every getter returns the stored value as is, and every setter stores the given value
 * unchanged.
 */
namespace LANTETOR.Logic.Pony
{
    /// <summary>
    /// All values start as null until set, and null or empty strings pass through unchanged. Any
    /// format rules for fields such as Iban, Bic or VatId must be enforced by whoever fills or
    /// reads this object.
    /// </summary>
    public class PERSONCOMPANY
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _streetName;
        public string StreetName
        {
            get { return _streetName; }
            set { _streetName = value; }
        }
        private string _cityName;
        public string CityName
        {
            get { return _cityName; }
            set { _cityName = value; }
        }
        private string _countryCode;
        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }
        private string _postcode;
        public string Postcode
        {
            get { return _postcode; }
            set { _postcode = value; }
        }
        private string _bic;
        public string Bic
        {
            get { return _bic; }
            set { _bic = value; }
        }
        private string _iban;
        public string Iban
        {
            get { return _iban; }
            set { _iban = value; }
        }
        private string _vatId;
        public string VatId
        {
            get { return _vatId; }
            set { _vatId = value; }
        }
        private string _fiscalCode;
        public string FiscalCode
        {
            get { return _fiscalCode; }
            set { _fiscalCode = value; }
        }

    }

}
