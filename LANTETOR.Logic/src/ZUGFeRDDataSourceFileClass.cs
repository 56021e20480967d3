/*
 * Turns a tabular source file into a serialized byte array of DETAIL_TABLE rows and reports
 * failure as a returned Exception instead of throwing it. ReadZUGFeRDDataSource is the public
 * entry point: it dispatches on DATATYPES and, for CSV, calls ReadZUGFeRDviaCsv. That method reads
 * every row, skips the first one and copies each cell by position into DETAIL1 to DETAIL40. It
 * then hands the resulting list to ObjectToByteArray, which serializes it with BinaryFormatter. A
 * null return means success and data holds the bytes; a non-null return means data is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANTETOR.Logic.Pony;
using NE4SO.SharedObject.Entities;

namespace LANTETOR.Logic
{
    public class ZUGFeRDDataSourceFileClass
    {
        /// <summary>
        /// Writes the whole object graph into an in-memory stream with BinaryFormatter and returns
        /// the stream's contents, or null for null input. BinaryFormatter throws if a type in the
        /// graph is not marked serializable. The CSV path therefore needs DETAIL_TABLE to be
        /// serializable, and such a failure surfaces as the exception caught in ReadZUGFeRDviaCsv.
        /// </summary>
        public static byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return null;

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var memstr = new System.IO.MemoryStream())
            {
                bf.Serialize(memstr, obj);
                // ToArray copies everything written, whatever the stream position, so no rewind is
                // needed after Serialize.
                return memstr.ToArray();
            }
        }
        #region ReadZUGFeRDviaCsv
        /// <summary>
        /// Returns null on success, with data holding the serialized list. Every step, including
        /// opening the file, reading rows and serializing, runs inside the try. Any exception from
        /// these steps is therefore returned instead of thrown, and data is set to null.
        /// </summary>
        private Exception ReadZUGFeRDviaCsv(out byte[] data, string fileName)
        {
            // This first instance is never added to the list; each data row gets a fresh object
            // further down.
            DETAIL_TABLE resultTable = new DETAIL_TABLE();
            List<DETAIL_TABLE> resultItemTable = new List<DETAIL_TABLE>();
            List<string> _currentRow = new List<string>();
            try
            {
                using (NE4SO.SharedObject.CSV.CsvFileReader reader = new NE4SO.SharedObject.CSV.CsvFileReader(fileName, NE4SO.SharedObject.CSV.EmptyLineBehavior.Ignore))
                {
                    // _counter is the column index within the current row and restarts at 0 for
                    // every row. _counterTotal counts every row read, including the first.
                    int _counter = 0;
                    int _counterTotal = 0;
                    while (reader.ReadRow(_currentRow))
                    {
                        // The first row read (_counterTotal 0) is skipped as a header. For
                        // example, a header plus two data rows yields a list of two entries. A
                        // header-only file yields an empty list, which still serializes to a
                        // non-null byte array.
                        if (_counterTotal != 0)
                        {
                            // A new object is needed per row because the list stores references;
                            // reusing one instance would make every entry show the last row's
                            // values.
                            resultTable = new DETAIL_TABLE();
                            _counter = 0;
                            foreach (string txt in _currentRow)
                            {
                                // The column index picks the target field: index 0 goes to DETAIL1
                                // and index 39 to DETAIL40. Cells at index 40 or above match no
                                // case and are dropped, while the counter keeps rising. A row
                                // shorter than 40 cells leaves the remaining DETAIL fields at
                                // their default values.
                                switch (_counter)
                                {
                                    case 0:
                                        resultTable.DETAIL1 = txt;
                                        break;

                                    case 1:
                                        resultTable.DETAIL2 = txt;
                                        break;

                                    case 2:
                                        resultTable.DETAIL3 = txt;
                                        break;

                                    case 3:
                                        resultTable.DETAIL4 = txt;
                                        break;

                                    case 4:
                                        resultTable.DETAIL5 = txt;
                                        break;

                                    case 5:
                                        resultTable.DETAIL6 = txt;
                                        break;

                                    case 6:
                                        resultTable.DETAIL7 = txt;
                                        break;

                                    case 7:
                                        resultTable.DETAIL8 = txt;
                                        break;

                                    case 8:
                                        resultTable.DETAIL9 = txt;
                                        break;

                                    case 9:
                                        resultTable.DETAIL10 = txt;
                                        break;

                                    case 10:
                                        resultTable.DETAIL11 = txt;
                                        break;

                                    case 11:
                                        resultTable.DETAIL12 = txt;
                                        break;

                                    case 12:
                                        resultTable.DETAIL13 = txt;
                                        break;

                                    case 13:
                                        resultTable.DETAIL14 = txt;
                                        break;

                                    case 14:
                                        resultTable.DETAIL15 = txt;
                                        break;

                                    case 15:
                                        resultTable.DETAIL16 = txt;
                                        break;

                                    case 16:
                                        resultTable.DETAIL17 = txt;
                                        break;

                                    case 17:
                                        resultTable.DETAIL18 = txt;
                                        break;

                                    case 18:
                                        resultTable.DETAIL19 = txt;
                                        break;

                                    case 19:
                                        resultTable.DETAIL20 = txt;
                                        break;

                                    case 20:
                                        resultTable.DETAIL21 = txt;
                                        break;

                                    case 21:
                                        resultTable.DETAIL22 = txt;
                                        break;

                                    case 22:
                                        resultTable.DETAIL23 = txt;
                                        break;

                                    case 23:
                                        resultTable.DETAIL24 = txt;
                                        break;

                                    case 24:
                                        resultTable.DETAIL25 = txt;
                                        break;

                                    case 25:
                                        resultTable.DETAIL26 = txt;
                                        break;

                                    case 26:
                                        resultTable.DETAIL27 = txt;
                                        break;

                                    case 27:
                                        resultTable.DETAIL28 = txt;
                                        break;

                                    case 28:
                                        resultTable.DETAIL29 = txt;
                                        break;

                                    case 29:
                                        resultTable.DETAIL30 = txt;
                                        break;

                                    case 30:
                                        resultTable.DETAIL31 = txt;
                                        break;

                                    case 31:
                                        resultTable.DETAIL32 = txt;
                                        break;

                                    case 32:
                                        resultTable.DETAIL33 = txt;
                                        break;

                                    case 33:
                                        resultTable.DETAIL34 = txt;
                                        break;

                                    case 34:
                                        resultTable.DETAIL35 = txt;
                                        break;

                                    case 35:
                                        resultTable.DETAIL36 = txt;
                                        break;

                                    case 36:
                                        resultTable.DETAIL37 = txt;
                                        break;

                                    case 37:
                                        resultTable.DETAIL38 = txt;
                                        break;

                                    case 38:
                                        resultTable.DETAIL39 = txt;
                                        break;

                                    case 39:
                                        resultTable.DETAIL40 = txt;
                                        break;
                                }
                                _counter++;
                            }
                            resultItemTable.Add(resultTable);
                        }
                        _counterTotal++;
                    }
                }
                // Serialization runs only after the reader has been disposed. The list is never
                // null here, so on this path data receives bytes rather than null.
                data = ObjectToByteArray(resultItemTable);
                return null;
            }
            catch (Exception ex)
            {
                data = null;
                return ex;
            }
        }
        #endregion
        /// <summary>
        /// Only DATATYPES.CSV is handled; every other value is rejected. Returns null on success
        /// and an exception otherwise, and data is assigned on every path.
        /// </summary>
        public Exception ReadZUGFeRDDataSource(out byte[] data, string fileName, DATATYPES types)
        {
            switch (types)
            {
                case  DATATYPES.CSV:
                    // The exception returned by ReadZUGFeRDviaCsv is replaced by a generic
                    // IOException, so the caller never sees the underlying cause. In this case
                    // data is already null, set in the reader's catch block.
                    if (ReadZUGFeRDviaCsv(out data, fileName) != null)
                        return new System.IO.IOException("Fehler beim Auslesen der CSV.");
                    break;

                // Any other file type gets no read attempt: data is set to null and an
                // ArgumentException is returned.
                default:
                    data = null;
                    return new ArgumentException("Dateiformat wird nicht unterstützt");

            }
            // Reached only after a successful CSV read, so returning null here signals success to
            // the caller.
            return null;
        }
        
    }

}
