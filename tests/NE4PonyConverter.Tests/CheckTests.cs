/*
 * Tests PonyConverter's two checks on the sample files basic.csv and comfort.csv. CheckZUGFeRD
 * checks contents and sums, while CheckZUGFeRDScheme checks codes and formats. Both give null when
 * the data passes and return an Exception, rather than throwing, when it fails. Each case reads a
 * sample file through TestData, changes DETAIL fields of one row and checks the type and text of
 * the returned exception.
 */
using System;
using LANTETOR.Logic.Pony;
using NE4SO.SharedObject.Entities;
using Xunit;

namespace NE4PonyConverter.Tests
{
    public class CheckTests : TestData
    {
        private readonly PonyConverter _pc = new PonyConverter();

        /// <summary>
        /// Sets field `field` of row `row`, which counts from 0, through the matching DETAIL
        /// property. A field number outside 1 to 40 gives a null PropertyInfo, so SetValue then
        /// throws NullReferenceException.
        /// </summary>
        private static byte[] WithField(string file, int row, int field, string value)
        {
            return Changed(file, rows => typeof(DETAIL_TABLE).GetProperty("DETAIL" + field).SetValue(rows[row], value));
        }

        [Theory]
        [InlineData("basic.csv", ZUGFeRD.BASIC)]
        [InlineData("comfort.csv", ZUGFeRD.COMFORT)]
        public void BothLayoutsPass(string file, ZUGFeRD type)
        {
            byte[] data = Read(file);

            // The unchanged sample files must pass both checks; every other case changes them from
            // this passing state.
            Assert.Null(_pc.CheckZUGFeRD(data, type));
            Assert.Null(_pc.CheckZUGFeRDScheme(data, type));
        }

        /// <summary>
        /// Each case changes one field of one row to `value`, which may be empty for a missing
        /// field. It also gives the German message that this single fault must produce.
        /// </summary>
        [Theory]
        [InlineData("basic.csv", ZUGFeRD.BASIC, 0, 32, "400.00", "- Beträge wurden falsch gerechnet")]
        [InlineData("basic.csv", ZUGFeRD.BASIC, 0, 23, "", "- IBAN fehlt")]
        [InlineData("basic.csv", ZUGFeRD.BASIC, 0, 1, "COMFORT", "- CSV passt nicht zum angegebenen Format")]
        [InlineData("basic.csv", ZUGFeRD.BASIC, 2, 8, "", "- Positionsdaten fehlen")]
        [InlineData("basic.csv", ZUGFeRD.BASIC, 0, 25, "", "- Beträge sind unvollständig")]
        [InlineData("comfort.csv", ZUGFeRD.COMFORT, 6, 5, "", "- Beträge sind unvollständig")]
        [InlineData("comfort.csv", ZUGFeRD.COMFORT, 6, 8, "100.00", "- Beträge wurden falsch gerechnet")]
        [InlineData("comfort.csv", ZUGFeRD.COMFORT, 4, 18, "", "- IBAN fehlt")]
        [InlineData("comfort.csv", ZUGFeRD.COMFORT, 4, 19, "", "- BIC fehlt")]
        [InlineData("comfort.csv", ZUGFeRD.COMFORT, 4, 11, "", "- Rechnungsempfänger fehlt")]
        [InlineData("comfort.csv", ZUGFeRD.COMFORT, 12, 4, "50.00", "- Positionen wurden falsch gerechnet.")]
        [InlineData("comfort.csv", ZUGFeRD.COMFORT, 13, 11, "100.0000", "- Netto und Brutto müssen")]
        public void WrongOrMissingFieldGivesItsMessage(string file, ZUGFeRD type, int row, int field, string value, string message)
        {
            Exception ex = _pc.CheckZUGFeRD(WithField(file, row, field, value), type);

            Assert.NotNull(ex);
            // The check collects its faults before returning, so one changed field must count as
            // exactly one logged error.
            Assert.StartsWith("1 Fehler wurden protokolliert:", ex.Message);
            Assert.Contains(message, ex.Message);
        }

        /// <summary>
        /// The check accepts sums that match the exact product only after rounding to cents.
        /// </summary>
        [Fact]
        public void AmountsRoundedToCentsPass()
        {
            // 2160.03 × 19 % = 410.4057, invoiced as 410.41.
            Assert.Null(_pc.CheckZUGFeRD(Changed("basic.csv", rows => { rows[0].DETAIL31 = "2160.03"; rows[0].DETAIL32 = "410.41"; }), ZUGFeRD.BASIC));
            // 3 × 1.9999 = 5.9997, invoiced as 6.00.
            Assert.Null(_pc.CheckZUGFeRD(Changed("comfort.csv", rows => { rows[12].DETAIL2 = "3.0000"; rows[12].DETAIL10 = rows[12].DETAIL11 = "1.9999"; rows[12].DETAIL4 = "6.00"; }), ZUGFeRD.COMFORT));
        }

        [Fact]
        public void WrongRowCountOrFormatIsRefused()
        {
            // The comfort data holds more rows than the BASIC layout reads, which gives
            // IndexOutOfRangeException; the basic data is too short for COMFORT.
            Exception ex = _pc.CheckZUGFeRD(Read("comfort.csv"), ZUGFeRD.BASIC);
            Assert.IsType<IndexOutOfRangeException>(ex);
            Assert.StartsWith("Zu viele Daten", ex.Message);

            ex = _pc.CheckZUGFeRD(Read("basic.csv"), ZUGFeRD.COMFORT);
            Assert.IsType<IndexOutOfRangeException>(ex);
            Assert.StartsWith("Zu wenige Daten", ex.Message);

            // EXTENDED is refused by both checks, the scheme check even when the file's own field
            // 1 names EXTENDED.
            Assert.IsType<ArgumentException>(_pc.CheckZUGFeRD(Read("basic.csv"), ZUGFeRD.EXTENDED));
            Assert.IsType<ArgumentException>(_pc.CheckZUGFeRDScheme(WithField("basic.csv", 0, 1, "EXTENDED"), ZUGFeRD.EXTENDED));
        }

        [Theory]
        [InlineData("basic.csv", 0, 12, "XX", "Länderformat")]
        [InlineData("basic.csv", 0, 20, "Deutschland", "Länderformat")]
        [InlineData("basic.csv", 2, 9, "eur", "Währungsformat")]
        [InlineData("basic.csv", 2, 5, "ISBN", "Kennzeichen")]
        [InlineData("basic.csv", 2, 3, "STK", "Maßeinheit")]
        [InlineData("comfort.csv", 4, 15, "XX", "Länderformat")]
        [InlineData("comfort.csv", 6, 9, "XYZ", "Währungsformat")]
        [InlineData("comfort.csv", 13, 5, "ISBN", "Kennzeichen")]
        [InlineData("comfort.csv", 10, 1, "X", "Steuerkategorie")]
        [InlineData("comfort.csv", 0, 5, "Kreditkarte", "Zahlungsart")]
        [InlineData("comfort.csv", 0, 3, "Rechnung", "Dokumentenart")]
        [InlineData("comfort.csv", 0, 11, "SONSTIGES", "Belegart")]
        public void UnknownCodeIsRefused(string file, int row, int field, string value, string message)
        {
            // The layout follows from the file name, since each sample file matches one layout.
            ZUGFeRD type = file == "basic.csv" ? ZUGFeRD.BASIC : ZUGFeRD.COMFORT;

            Exception ex = _pc.CheckZUGFeRDScheme(WithField(file, row, field, value), type);

            Assert.IsType<ArgumentException>(ex);
            // The message starts with the name of the code list and quotes the refused value, as
            // in 'XX'.
            Assert.StartsWith(message, ex.Message);
            Assert.Contains("'" + value + "'", ex.Message);
        }

        [Fact]
        public void InvalidComfortDateIsRefused()
        {
            // Field 7 of the first comfort row must parse as a date; "bald" does not, and the
            // scheme check returns FormatException.
            Assert.IsType<FormatException>(_pc.CheckZUGFeRDScheme(WithField("comfort.csv", 0, 7, "bald"), ZUGFeRD.COMFORT));
        }
    }
}
