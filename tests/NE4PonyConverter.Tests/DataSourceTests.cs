/*
 * Checks the CSV reader that turns a test file into serialized detail rows: a good file yields
 * numbered fields per row, while an unknown data type or a missing file comes back as a returned
 * exception with no data.
 */
using System;
using System.IO;
using LANTETOR.Logic;
using Xunit;

namespace NE4PonyConverter.Tests
{
    public class DataSourceTests : TestData
    {
        [Fact]
        public void ReadsRowsAsDetailFieldsWithoutHeader()
        {
            var rows = Rows(Read("basic.csv"));

            // The first row already holds data ("BASIC"), so no line is taken as a header, and
            // DETAIL6 keeps its embedded line break.
            Assert.Equal(3, rows.Count);
            Assert.Equal("BASIC", rows[0].DETAIL1);
            Assert.Equal("Rechnung gemäß Auftrag, Jan Muster", rows[0].DETAIL5);
            Assert.Equal("Beispiel Kunde GmbH\nMusterweg 1", rows[0].DETAIL6);
            Assert.Equal("2570.40", rows[0].DETAIL33);
            Assert.Equal("Positionen", rows[1].DETAIL1);
            Assert.Null(rows[1].DETAIL2);
            Assert.Equal("EUR", rows[2].DETAIL9);
        }

        [Fact]
        public void RefusesOtherFormatsAndMissingFiles()
        {
            var reader = new ZUGFeRDDataSourceFileClass();

            // Errors are returned, not thrown; the out array stays null even though this file
            // exists.
            Assert.IsType<ArgumentException>(reader.ReadZUGFeRDDataSource(out byte[] data, DataFile("basic.csv"), DATATYPES.OTHER));
            Assert.Null(data);

            Exception ex = reader.ReadZUGFeRDDataSource(out data, DataFile("fehlt.csv"), DATATYPES.CSV);
            Assert.IsType<IOException>(ex);
            Assert.Equal("Fehler beim Auslesen der CSV.", ex.Message);
            Assert.Null(data);
        }
    }
}
