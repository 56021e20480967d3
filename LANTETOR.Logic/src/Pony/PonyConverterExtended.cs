using System;
using NE4SO.SharedObject.Reflection;


namespace LANTETOR.Logic.Pony
{

    [Author(first: "Jan", name: "Beispiel")]

    public class PonyConverterExtended
    {
        /// <summary>
        /// The validators in this class do not throw. Each returns null when the code is accepted,
        /// and returns an ArgumentException that carries the rejected value when it is not. The
        /// caller decides whether to throw, log or collect that exception. Matching is exact and
        /// case-sensitive: "eur" and " EUR" are rejected. A null argument matches no case, so it
        /// falls to default and is rejected with an empty value in the message.
        /// </summary>
        public Exception CheckCurrencyCode(string currency)
        {
            switch (currency)
            {
                // The literal string "Unknown" counts as a valid currency, so it passes even
                // though it is not a real currency code.
                case "Unknown": return null;                                        // currency code not known or not to be specified
                case "ALL": return null;                                        // lek
                case "DZD": return null;                                        // Algerian Dinar
                case "ARS": return null;                                        // Argentine Peso
                case "AUD": return null;                                        // Australian Dollar
                case "BHD": return null;                                        // Bahraini Dinar
                case "BDT": return null;                                        // Bangladesh, Taka
                case "AMD": return null;                                        // Armenian Dram
                case "BOB": return null;                                        // Bolivia, Boliviano
                case "BZD": return null;                                        // Belize Dollar
                case "BND": return null;                                        // Brunei Dollar
                case "KHR": return null;                                        // Cambodia, Riel
                case "CAD": return null;                                        // Canadian Dollar
                case "LKR": return null;                                        // Sri Lanka, Rupee
                case "CLP": return null;                                        // Chilean Peso
                case "CNY": return null;                                        // Chinese Yuan
                case "CRC": return null;                                        // Costa Rican Colon
                case "HRK": return null;                                        // Croatian Kuna
                case "CZK": return null;                                        // Czech Republic Koruna
                case "DKK": return null;                                        // Danish Krone
                case "DOP": return null;                                        // Dominican Peso
                case "ETB": return null;                                        // Ethiopian Birr
                case "EEK": return null;                                        // Estonian Kroon
                case "GTQ": return null;                                        // Guatemalan Quetzal
                case "HNL": return null;                                        // Honduran Lempira
                case "HKD": return null;                                        // Hong Kong Dollar
                case "HUF": return null;                                        // Hungary Forint
                case "ISK": return null;                                        // Iceland Krona
                case "INR": return null;                                        // Indian Rupee
                case "IDR": return null;                                        // Indonesian Rupiah
                case "IRR": return null;                                        // Iranian Rial
                case "IQD": return null;                                        // Iraqi Dinar
                case "ILS": return null;                                        // Israeli New Sheqel
                case "JMD": return null;                                        // Jamaican Dollar
                case "JPY": return null;                                        // Japanese Yen
                case "KZT": return null;                                        // Kazakhstan Tenge
                case "JOD": return null;                                        // Jordanian Dinar
                case "KES": return null;                                        // Kenyan Shilling
                case "KRW": return null;                                        // South Korean Won
                case "KWD": return null;                                        // Kuwaiti Dinar
                case "KGS": return null;                                        // Kyrgyzstan, Som
                case "LAK": return null;                                        // Lao Kip
                case "LBP": return null;                                        // Lebanese Pound
                case "LVL": return null;                                        // Latvian Lat
                case "LYD": return null;                                        // Libyan Dinar
                case "LTL": return null;                                        // Lithuanian Litas
                case "MOP": return null;                                        // Macau Pataca
                case "MYR": return null;                                        // Malaysian Ringgit
                case "MVR": return null;                                        // Maldives, Rufiyaa
                case "MXN": return null;                                        // Mexican Peso
                case "MNT": return null;                                        // Mongolian Tugrik
                case "MAD": return null;                                        // Moroccan Dirham
                case "OMR": return null;                                        // Omani Rial
                case "NPR": return null;                                        // Nepalese Rupee
                case "NZD": return null;                                        // New Zealand Dollar
                case "NIO": return null;                                        // Nicaraguan Cordoba
                case "NOK": return null;                                        // Norwegian Krone
                case "PKR": return null;                                        // Pakistani Rupee
                case "PAB": return null;                                        // Panamanian Balboa
                case "PYG": return null;                                        // Paraguayan Guarani
                case "PEN": return null;                                        // Peruvian Sol Nuevo
                case "PHP": return null;                                        // Philippine Peso
                case "QAR": return null;                                        // Qatari Rial
                case "RUB": return null;                                        // Russian Ruble
                case "RWF": return null;                                        // Rwanda Franc
                case "SAR": return null;                                        // Saudi riyal
                case "SGD": return null;                                        // Singapore Dollar
                case "VND": return null;                                        // Viet Nam, Dong
                case "ZAR": return null;                                        // South African Rand
                case "SEK": return null;                                        // Swedish Krona
                case "CHF": return null;                                        // Swiss Franc
                case "SYP": return null;                                        // Syrian Pound
                case "THB": return null;                                        // Thai Baht
                case "TTD": return null;                                        // Trinidad and Tobago Dollar
                case "AED": return null;                                        // UAE Dirham
                case "TND": return null;                                        // Tunisian Dinar
                case "MKD": return null;                                        // FYROM Denar
                case "EGP": return null;                                        // Egyptian Pound
                case "GBP": return null;                                        // UK Pound Sterling
                case "USD": return null;                                        // US Dollar
                case "UYU": return null;                                        // Uruguayan Peso
                case "UZS": return null;                                        // Uzbekistan, Sum
                case "YER": return null;                                        // Yemen (Republic of), Rial
                case "TWD": return null;                                        // Taiwan, New Dollar
                case "ZWL": return null;                                        // Zimbabwe Dollar
                case "VEF": return null;                                        // Venezuelan Bolivar
                case "RSD": return null;                                        // Serbian Dinar
                case "AZN": return null;                                        // Azerbaijani Manat
                case "RON": return null;                                        // Romanian New Lei
                case "TRY": return null;                                        // Turkish Lira
                case "XOF": return null;                                        // CFA Franc BCEAO
                case "AFN": return null;                                        // Afghanistan, Afghani
                case "TJS": return null;                                        // Tajikistan, Somoni
                case "BYR": return null;                                        // Belarus Ruble
                case "BGN": return null;                                        // Bulgarian Lev
                case "BAM": return null;                                        // Bosnia and Herzegovina convertible mark
                case "EUR": return null;                                        // Euro
                case "UAH": return null;                                        // Ukraine, Hryvnia
                case "GEL": return null;                                        // Georgian Lari
                case "PLN": return null;                                        // Polish Zloty
                case "BRL": return null;                                        // Brazilian real
                default:
                    // The rejected value is quoted in the message so that stray spaces or letter
                    // case can be seen in the error text.
                    return new ArgumentException(string.Format("Währungsformat stimmt nicht oder wird nicht unterstützt '{0}'", currency));

            }
        }

        /// <summary>
        /// Accepts two-letter upper-case country codes plus the literal "Unknown". Matching is
        /// exact, so "de" and "DEU" are rejected, and so is null.
        /// </summary>
        public Exception CheckCountryCode(string country)
        {
            switch (country)
            {
                // These four codes are listed first. Their order has no effect, because a switch
                // on strings matches exactly, and each code appears only once in this method.
                case "DE": return null;                                         // Deutschland als zusätzliche alternative
                case "FR": return null;                                         // Frankreich als zusätzliche alternative
                case "IT": return null;                                         // Italien als zusätzliche alternative
                case "CN": return null;                                         // China als zusätzliche alternative

                case "AF": return null;                                         // AFGHANISTAN
                case "AX": return null;                                         // ÅLAND ISLANDS
                case "AL": return null;                                         // ALBANIEN
                case "DZ": return null;                                         // ALGERIEN
                case "AS": return null;                                         // AMERIKANISCH-SAMOA
                case "AD": return null;                                         // ANDORRA
                case "AO": return null;                                         // ANGOLA
                case "AI": return null;                                         // ANGUILLA
                case "AQ": return null;                                         // ANTARKTIS
                case "AG": return null;                                         // ANTIGUA UND BARBUDA
                case "AR": return null;                                         // ARGENTINIEN
                case "AM": return null;                                         // ARMENIEN
                case "AW": return null;                                         // ARUBA
                case "AU": return null;                                         // AUSTRALIEN
                case "AT": return null;                                         // ÖSTERREICH
                case "AZ": return null;                                         // ASERBAIDSCHAN
                case "BS": return null;                                         // BAHAMAS
                case "BH": return null;                                         // BAHRAIN
                case "BD": return null;                                         // BANGLADESH
                case "BB": return null;                                         // BARBADOS
                case "BY": return null;                                         // WEISSRUSSLAND
                case "BE": return null;                                         // BELGIEN
                case "BZ": return null;                                         // BELIZE
                case "BJ": return null;                                         // BENIN
                case "BM": return null;                                         // BERMUDA
                case "BT": return null;                                         // BHUTAN
                case "BO": return null;                                         // BOLIVIEN
                case "BQ": return null;                                         // BONAIRE, SINT EUSTATIUS UND SABA
                case "BA": return null;                                         // BOSNIEN UND HERZEGOWINA
                case "BW": return null;                                         // BOTSWANA
                case "BV": return null;                                         // BOUVETINSEL
                case "BR": return null;                                         // BRASILIEN
                case "IO": return null;                                         // BRITISCHES TERRITORIUM IM INDISCHEN OZEAN
                case "BN": return null;                                         // BRUNEI DARUSSALAM
                case "BG": return null;                                         // BULGARIEN
                case "BF": return null;                                         // BURKINA FASO
                case "BI": return null;                                         // BURUNDI
                case "KH": return null;                                         // KAMBODSCHA
                case "CM": return null;                                         // KAMERUN
                case "CA": return null;                                         // KANADA
                case "CV": return null;                                         // KAP VERDE
                case "KY": return null;                                         // CAYMAN-INSELN
                case "CF": return null;                                         // ZENTRALAFRIKANISCHE REPUBLIK
                case "TD": return null;                                         // TSCHAD
                case "CL": return null;                                         // CHILE
                case "CX": return null;                                         // WEIHNACHTSINSEL
                case "CC": return null;                                         // KOKOSINSELN
                case "CO": return null;                                         // KOLUMBIEN
                case "KM": return null;                                         // KOMOREN
                case "CG": return null;                                         // KONGO
                case "CD": return null;                                         // KONGO, DEMOKRATISCHE REPUBLIK (ZAIRE)
                case "CK": return null;                                         // COOKINSELN
                case "CR": return null;                                         // COSTA RICA
                case "CI": return null;                                         // ELFENBEINKÜSTE (CÔTE D'IVOIRE)
                case "HR": return null;                                         // KROATIEN
                case "CU": return null;                                         // KUBA
                case "CW": return null;                                         // CURAÇAO
                case "CY": return null;                                         // ZYPERN
                case "CZ": return null;                                         // TSCHECHISCHE REPUBLIK
                case "DK": return null;                                         // DÄNEMARK
                case "DJ": return null;                                         // DJIBOUTI
                case "DM": return null;                                         // DOMINICA
                case "DO": return null;                                         // DOMINIKANISCHE REPUBLIK
                case "EC": return null;                                         // ECUADOR
                case "EG": return null;                                         // AEGYPTEN
                case "SV": return null;                                         // EL SALVADOR
                case "GQ": return null;                                         // ÄQUATORIALGUINEA
                case "ER": return null;                                         // ERITREA
                case "EE": return null;                                         // ESTLAND
                case "ET": return null;                                         // ÄTHIOPIEN
                case "FK": return null;                                         // FALKLANDINSELN (MALWINEN)
                case "FO": return null;                                         // FÄRÖER
                case "FJ": return null;                                         // FIDSCHI
                case "FI": return null;                                         // FINNLAND
                case "GF": return null;                                         // FRANZÖSISCH-GUAYANA
                case "PF": return null;                                         // FRANZÖSISCH-POLYNESIEN
                case "TF": return null;                                         // FRANZÖSISCHE SÜD- UND ANTARKTISGEBIETE
                case "GA": return null;                                         // GABUN
                case "GM": return null;                                         // GAMBIA
                case "GE": return null;                                         // GEORGIA
                case "GH": return null;                                         // GHANA
                case "GI": return null;                                         // GIBRALTAR
                case "GR": return null;                                         // GRIECHENLAND
                case "GL": return null;                                         // GRÖNLAND
                case "GD": return null;                                         // GRENADA
                case "GP": return null;                                         // GUADELOUPE
                case "GU": return null;                                         // GUAM
                case "GT": return null;                                         // GUATEMALA
                case "GG": return null;                                         // GUERNSEY
                case "GN": return null;                                         // GUINEA
                case "GW": return null;                                         // GUINEA-BISSAU
                case "GY": return null;                                         // GUAYANA
                case "HT": return null;                                         // HAITI
                case "HM": return null;                                         // HEARD UND DIE MC DONALD-INSELN
                case "VA": return null;                                         // HEILIGER STUHL (VATIKANSTADT)
                case "HN": return null;                                         // HONDURAS
                case "HK": return null;                                         // HONGKONG
                case "HU": return null;                                         // UNGARN
                case "IS": return null;                                         // ISLAND
                case "IN": return null;                                         // INDIEN
                case "ID": return null;                                         // INDONESIEN
                case "IR": return null;                                         // IRAN
                case "IQ": return null;                                         // IRAK
                case "IE": return null;                                         // IRLAND
                case "IM": return null;                                         // INSEL MAN
                case "IL": return null;                                         // ISRAEL
                case "JM": return null;                                         // JAMAIKA
                case "JP": return null;                                         // JAPAN
                case "JE": return null;                                         // JERSEY
                case "JO": return null;                                         // JORDANIEN
                case "KZ": return null;                                         // KASACHSTAN
                case "KE": return null;                                         // KENIA
                case "KI": return null;                                         // KIRIBATI
                case "KP": return null;                                         // KOREA (DEMOKRATISCHE VOLKSREPUBLIK)
                case "KR": return null;                                         // KOREA (REPUBLIK)
                case "KW": return null;                                         // KUWAIT
                case "KG": return null;                                         // KIRGISISTAN
                case "LA": return null;                                         // LAOS, VOLKSREPUBLIK
                case "LV": return null;                                         // LETTLAND
                case "LB": return null;                                         // LIBANON
                case "LS": return null;                                         // LESOTHO
                case "LR": return null;                                         // LIBERIA
                case "LY": return null;                                         // LIBYEN
                case "LI": return null;                                         // LIECHTENSTEIN
                case "LT": return null;                                         // LITAUEN
                case "LU": return null;                                         // LUXEMBURG
                case "MO": return null;                                         // MACAO
                case "MK": return null;                                         // MAZEDONIEN
                case "MG": return null;                                         // MADAGASKAR
                case "MW": return null;                                         // MALAWI
                case "MY": return null;                                         // MALAYSIA
                case "MV": return null;                                         // MALEDIVEN
                case "ML": return null;                                         // MALI
                case "MT": return null;                                         // MALTA
                case "MH": return null;                                         // MARSHALLINSELN
                case "MQ": return null;                                         // MARTINIQUE
                case "MR": return null;                                         // MAURETANIEN
                case "MU": return null;                                         // MAURITIUS
                case "YT": return null;                                         // MAYOTTE
                case "MX": return null;                                         // MEXICO
                case "FM": return null;                                         // MIKRONESIEN (FÖDERIERTE STAATEN VON)
                case "MD": return null;                                         // MOLDAWIEN
                case "MC": return null;                                         // MONACO
                case "MN": return null;                                         // MONGOLEI
                case "ME": return null;                                         // MONTENEGRO
                case "MS": return null;                                         // MONTSERRAT
                case "MA": return null;                                         // MAROKKO
                case "MZ": return null;                                         // MOSAMBIK
                case "MM": return null;                                         // BURMA
                case "NA": return null;                                         // NAMIBIA
                case "NR": return null;                                         // NAURU
                case "NP": return null;                                         // NEPAL
                case "NL": return null;                                         // NIEDERLANDE
                case "NC": return null;                                         // NEUKALEDONIEN
                case "NZ": return null;                                         // NEUSEELAND
                case "NI": return null;                                         // NICARAGUA
                case "NE": return null;                                         // NIGER
                case "NG": return null;                                         // NIGERIA
                case "NU": return null;                                         // NIUE
                case "NF": return null;                                         // NORFOLKINSEL
                case "MP": return null;                                         // NÖRDLICHE MARIANEN
                case "NO": return null;                                         // NORWEGEN
                case "OM": return null;                                         // OMAN
                case "PK": return null;                                         // PAKISTAN
                case "PW": return null;                                         // PALAU
                case "PS": return null;                                         // PALÄSTINENSISCHE WESTBANKUND GAZA
                case "PA": return null;                                         // PANAMA
                case "PG": return null;                                         // PAPUA NEUGUINEA
                case "PY": return null;                                         // PARAGUAY
                case "PE": return null;                                         // PERU
                case "PH": return null;                                         // PHILIPPINEN
                case "PN": return null;                                         // PITCAIRN
                case "PL": return null;                                         // POLEN
                case "PT": return null;                                         // PORTUGAL
                case "PR": return null;                                         // PUERTO RICO
                case "QA": return null;                                         // KATAR
                case "RE": return null;                                         // RÉUNION
                case "RO": return null;                                         // RUMÄNIEN
                case "RU": return null;                                         // RUSSISCHE FÖDERATION
                case "RW": return null;                                         // RUANDA
                case "BL": return null;                                         // SAINT BARTHÉLEMY
                case "SH": return null;                                         // INSEL ST. HELENA
                case "KN": return null;                                         // SAINT KITTS UND NEVIS
                case "LC": return null;                                         // SAINT LUCIA
                case "MF": return null;                                         // SAINT MARTIN
                case "PM": return null;                                         // SAINT PIERRE UND MIQUELON
                case "VC": return null;                                         // ST.VINCENT UND DIE GRENADINEN
                case "WS": return null;                                         // SAMOA
                case "SM": return null;                                         // SAN MARINO
                case "ST": return null;                                         // SAO TOME UND PRINCIPE
                case "SA": return null;                                         // SAUDI-ARABIEN
                case "SN": return null;                                         // SENEGAL
                case "RS": return null;                                         // SERBIEN
                case "SC": return null;                                         // SEYCHELLEN
                case "SL": return null;                                         // SIERRA LEONE
                case "SG": return null;                                         // SINGAPUR
                case "SX": return null;                                         // SINT MAARTEN
                case "SK": return null;                                         // SLOWAKEI
                case "SI": return null;                                         // SLOWENIEN
                case "SB": return null;                                         // SALOMONEN
                case "SO": return null;                                         // SOMALIA
                case "ZA": return null;                                         // SÜDAFRIKA
                case "GS": return null;                                         // SÜDGEORGIEN U. D. SÜDLI. SANDWICHINSELN
                case "SS": return null;                                         // SÜDSUDAN
                case "ES": return null;                                         // SPANIEN
                case "LK": return null;                                         // SRI LANKA
                case "SD": return null;                                         // SUDAN
                case "SR": return null;                                         // SURINAM
                case "SJ": return null;                                         // SPITZBERGEN UND JAN MAYEN
                case "SZ": return null;                                         // SWASILAND
                case "SE": return null;                                         // SCHWEDEN
                case "CH": return null;                                         // SCHWEIZ
                case "SY": return null;                                         // SYRIEN
                case "TW": return null;                                         // TAIWAN
                case "TJ": return null;                                         // TADSCHIKISTAN
                case "TZ": return null;                                         // TANSANIA
                case "TH": return null;                                         // THAILAND
                case "TL": return null;                                         // TIMOR-LESTE
                case "TG": return null;                                         // TOGO
                case "TK": return null;                                         // TOKELAU
                case "TO": return null;                                         // TONGA
                case "TT": return null;                                         // TRINIDAD UND TOBAGO
                case "TN": return null;                                         // TUNESIEN
                case "TR": return null;                                         // TÜRKEI
                case "TM": return null;                                         // TURKMENISTAN
                case "TC": return null;                                         // TURKS- UND CAICOS-INSELN
                case "TV": return null;                                         // TUVALU
                case "UG": return null;                                         // UGANDA
                case "UA": return null;                                         // UKRAINE
                case "AE": return null;                                         // VEREINIGTE ARABISCHE EMIRATE
                case "GB": return null;                                         // VEREINIGTES KÖNIGREICH
                case "US": return null;                                         // VEREINIGTE STAATEN
                case "UM": return null;                                         // WINZIGE INSELN IM PAZIFIK
                case "UY": return null;                                         // URUGUAY
                case "UZ": return null;                                         // USBEKISTAN
                case "VU": return null;                                         // VANUATU
                case "VE": return null;                                         // VENEZUELA
                case "VN": return null;                                         // VIETNAM
                case "VG": return null;                                         // BRITISCHE JUNGFERNINSELN
                case "VI": return null;                                         // AMERIKANISCHE JUNGFERNINSELN
                case "WF": return null;                                         // WALLIS- UND FUTUNA-INSELN
                case "EH": return null;                                         // WESTSAHARA
                case "YE": return null;                                         // JEMEN
                case "ZM": return null;                                         // SAMBIA
                case "ZW": return null;                                         // SIMBABWE

                // The literal "Unknown" is accepted as a country, in the same way as in the
                // currency check.
                case "Unknown": return null;                                    // country code not known or not to be specified

                default:
                    return new ArgumentException(string.Format("Länderformat stimmt nicht oder wird nicht unterstützt '{0}'", country));
            }
        }

        /// <summary>
        /// Accepts only the unit codes listed here plus "Unknown". The list is a closed set, so a
        /// unit code that is valid but not listed is still rejected.
        /// </summary>
        public Exception CheckUnitCode(string unit)
        {

            switch (unit)
            {
                case "Unknown": return null;    	// unit code not known or not to be specified

                case "C62": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - UN/ECE C62
                case "DAY": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - DAY
                case "HAR": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - HAR
                case "HUR": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - HUR
                case "KGM": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - KGM
                case "KTM": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - KTM
                case "KWH": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - KWH
                // "LS" is also a country code in CheckCountryCode and "NPR" is also a currency
                // code. Each method checks its own list, so the same string can be valid in one
                // method and rejected in another.
                case "LS": return null;		        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - LS
                case "LTR": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - LTR
                case "MIN": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - MIN
                case "MMK": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - MMK
                case "MMT": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - MMT
                case "MTK": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - MTK
                case "MTQ": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - MTQ
                case "MTR": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - MTR
                case "NAR": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - NAR
                case "NPR": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - NPR
                case "P1": return null;		        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - P1
                case "PCE": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - PCE
                case "SET": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - SET
                case "TNE": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - TNE
                case "WEE": return null;	        // UNECE Recommendation N° 20 Codes for Units of Measure Used in International Trade - WEE

                default:
                    return new ArgumentException(string.Format("Maßeinheit stimmt nicht oder wird nicht unterstützt '{0}'", unit));
            }
        }

        /// <summary>
        /// Only these six category codes are accepted. Here there is no "Unknown" case and no
        /// empty-string case, so a missing category is always rejected.
        /// </summary>
        public Exception CheckVatCategory(string category)
        {
            switch (category)
            {
                case "AE": return null;            	// VAT Reverse Charge
                case "E": return null;            	// VAT exempt
                case "Z": return null;            	// Zero rated goods
                case "O": return null;            	// VAT outside scope of ZUGFeRD, e.g. export, AE does not apply
                case "IC": return null;            	// Intra-Community supply
                case "S": return null;              // Standard rated (15%, 19%)

                default:
                    return new ArgumentException(string.Format("Steuerkategorie stimmt nicht oder wird nicht unterstützt '{0}'", category));
            }
        }

        /// <summary>
        /// Input is matched against the German names, not the numeric codes given in the comments,
        /// so "30" is rejected while "Zahlung_an_Bankkonto" is accepted. Keep this list in step
        /// with TranslatePaymentTypes.
        /// </summary>
        public Exception CheckPaymentTypes(string paymenttype)
        {
            switch (paymenttype)
            {
                // This name is accepted as a payment type for when no payment means is given, in
                // place of an empty or null value. Those are rejected.
                case "Keine_Zahlungsart_Definiert": return null;                                                                                  // payment means type code not known or not to be specified
                case "Belastung_durch_automatisierte_Clearingstelle": return null;	                                                              // UNICE Code 1           - Belastung durch automatisierte Clearingstelle
                case "Bar": return null;			                                                                                              // UNICE Code 10          - Bar
                case "Scheck": return null;			                                                                                              // UNICE Code 20          - Scheck, (keine Spezifizierung der Scheck Art dh Kunden-/Behörden-/Firmenscheck, Hauptsache wie bei Bargeld sollte der Empfänger jederzeit sicher sein das er das Geld bekommt)
                // This name contains an umlaut, so the input must use the same character; an "ue"
                // spelling is rejected.
                case "Lastschriftübermittlung": return null;		                                                                              // UNICE Code 2 / 57      - Lastschriftübermittlung
                case "Zahlung_an_Bankkonto": return null;			                                                                              // UNICE Code 30          - Kredittransfer
                case "Bankkarte": return null;                                                                                                    // UNICE Code 54          - Bank-Kartenmitgliedschaft (direkte Weiterleitung an ein Abbuchungs-System)
                case "Lastschriftverfahren": return null;                                                                                         // UNICE Code 49          - Lastschriftverfahren
                case "Ausgleich_zwischen_Partnern": return null;                                                                                  // UNICE Code 97          - Ausgleich zwischen Partnern (z.B. Kunden/Lieferanten Konten)

                default:
                    return new ArgumentException(string.Format("Zahlungsart stimmt nicht oder wird nicht unterstützt '{0}'", paymenttype));
            }
        }

        /// <summary>
        /// Accepts exactly the scheme names that TranslateIdentifier maps. A name that passes here
        /// therefore never yields null from TranslateIdentifier. Keep the two lists in step.
        /// </summary>
        public Exception CheckIdentifier(string identifier)
        {
            switch (identifier)
            {
                case "SWIFT": return null;                                                                              // Unique identifier for worldwide banks - bank identification code (ISO 9362:2014)
                case "D-U-N-S": return null;                                                                            // Dun & Bradstreet Corporation identification scheme
                case "GLN": return null;	                                                                            // Global Location Number (GS1)
                case "EAN": return null;                                                                                // International Article Numbering (EAN partnumber) See subset of ISO/IEC 15459
                case "OSCAR": return null;                                                                              // ODETTE SCAC Administration and Registration


                default:
                    return new ArgumentException(string.Format("Kennzeichen stimmt nicht oder wird nicht unterstützt '{0}'", identifier));
            }
        }

        /// <summary>
        /// Only the two German document names are accepted, and they must be in upper case.
        /// </summary>
        public Exception CheckDocumentType(string type)
        {
            switch (type)
            {
                case "RECHNUNG": return null;               // Commercial Invoice (Handelsrechnung)
                case "RECHNUNGS-KORREKTUR": return null;    // Credit Note (Stornobeleg)

                default:
                    return new ArgumentException(string.Format("Dokumentenart stimmt nicht oder wird nicht unterstützt '{0}'", type));
            }
        }

        /// <summary>
        /// The empty string is accepted as a normal invoice, but null is not. A null subject falls
        /// to default and is rejected. Keep this list in step with TranslateSubjectCode.
        /// </summary>
        public Exception CheckSubjectCode(string subject)
        {
            switch (subject)
            {
                case "": return null;                  // Normal Rechnung
                case "REGULAR": return null;           // Normal Rechnung
                case "PREISKONDITION": return null;    // Preiskondition
                case "ZKONDITION": return null;        // Konditionen
                case "ABTRETUNG": return null;         // Abtretungsanzeige

                default:
                    return new ArgumentException(string.Format("Belegart stimmt nicht oder wird nicht unterstützt '{0}'", subject));
            }
        }

        /// <summary>
        /// Maps an identifier scheme name to its code string. Only the five names accepted by
        /// CheckIdentifier are mapped. Any other name, including null, falls through and returns
        /// null rather than throwing, so callers must handle a null result.
        /// </summary>
        public string TranslateIdentifier(string identifier)
        {
            switch (identifier)
            {
                // The code is the scheme's ISO 6523 number written with four digits: "0021".
                case "SWIFT": return ((int)IDENTIFIERS.SWIFT).ToString("0000");
                case "D-U-N-S": return ((int)IDENTIFIERS.D_U_N_S).ToString("0000");
                case "GLN": return ((int)IDENTIFIERS.GLN).ToString("0000");
                case "EAN": return ((int)IDENTIFIERS.EAN).ToString("0000");
                case "OSCAR": return ((int)IDENTIFIERS.OSCAR).ToString("0000");
            }
            // Reached for every name that no case matches, so null is the only signal that a
            // scheme is unsupported.
            return null;
        }

        /// <summary>
        /// Maps a payment name to the PAYMENTTYPES enum. The return type is nullable, so a name
        /// with no case, or a null name, returns null instead of a default enum value. The accepted
        /// names are the same nine that CheckPaymentTypes accepts; when a name is added to one
        /// method, add it to the other as well.
        /// </summary>
        public PAYMENTTYPES? TranslatePaymentTypes(string type)
        {
            switch (type)
            {
                case "Keine_Zahlungsart_Definiert":
                    return PAYMENTTYPES.Keine_Zahlungsart_Definiert;
                case "Belastung_durch_automatisierte_Clearingstelle":
                    return PAYMENTTYPES.Belastung_Durch_Automatisierte_Clearingstelle;                                                              // UNICE Code 1           - Belastung durch automatisierte Clearingstelle
                case "Bar":
                    return PAYMENTTYPES.Bar;				                                                                                          // UNICE Code 10          - Bar
                case "Scheck":
                    return PAYMENTTYPES.Scheck;			                                                                                          // UNICE Code 20          - Scheck, (keine Spezifizierung der Scheck Art dh Kunden-/Behörden-/Firmenscheck, Hauptsache wie bei Bargeld sollte der Empfänger jederzeit sicher sein das er das Geld bekommt)
                case "Lastschriftübermittlung":
                    return PAYMENTTYPES.Lastschriftübermittlung;		                                                                          // UNICE Code 2 / 57      - Lastschriftübermittlung
                case "Zahlung_an_Bankkonto":
                    return PAYMENTTYPES.Zahlung_An_Bankkonto;			                                                                              // UNICE Code 30          - Kredittransfer
                case "Bankkarte":
                    return PAYMENTTYPES.Bankkarte;                                                                                                // UNICE Code 54          - Bank-Kartenmitgliedschaft (direkte Weiterleitung an ein Abbuchungs-System)
                case "Lastschriftverfahren":
                    return PAYMENTTYPES.Lastschriftverfahren;                                                                                     // UNICE Code 49          - Lastschriftverfahren
                case "Ausgleich_zwischen_Partnern":
                    return PAYMENTTYPES.Ausgleich_Zwischen_Partnern;                                                                              // UNICE Code 97          - Ausgleich zwischen Partnern (z.B. Kunden/Lieferanten Konten)

            }
            // Null is the only result for an unsupported payment name. A caller that casts this
            // result to the non-nullable enum will throw on such input.
            return null;
        }

        /// <summary>
        /// Maps a subject name to the short code written into the invoice. Unmatched input,
        /// including null, returns an empty string, the same value that the empty-subject case
        /// returns. Callers therefore cannot tell an unknown subject from a normal invoice by the
        /// result alone. Run CheckSubjectCode first if that difference matters.
        /// </summary>
        public string TranslateSubjectCode(string subject)
        {
            switch (subject)
            {
                // An empty subject stays empty, and no code is written for it. "REGULAR" is mapped
                // to "REG" instead.
                case "": return "";                        // Normal Rechnung
                case "REGULAR": return "REG";               // Normal Rechnung
                case "PREISKONDITION": return "AAK";        // Preiskondition
                case "ZKONDITION": return "AAJ";            // Konditionen
                case "ABTRETUNG": return "PMT";             // Abtretungsanzeige
            }
            // Input that matches no case returns the empty string, not null.
            return "";
        }
    }
}
