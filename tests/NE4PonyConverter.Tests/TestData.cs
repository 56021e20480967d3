using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using LANTETOR.Logic;
using NE4SO.SharedObject.Entities;
using Xunit;

// The tests share log4net's configuration and the de-DE culture of their thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NE4PonyConverter.Tests
{
    /// <summary>
    /// Runs each test under de-DE, as the program sets it, and reads the test CSVs.
    /// </summary>
    public abstract class TestData
    {
        protected TestData()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        protected static string DataFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        protected static byte[] Read(string name)
        {
            Exception ex = new ZUGFeRDDataSourceFileClass().ReadZUGFeRDDataSource(out byte[] data, DataFile(name), DATATYPES.CSV);
            Assert.Null(ex);
            return data;
        }

        protected static List<DETAIL_TABLE> Rows(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
                return (List<DETAIL_TABLE>)new BinaryFormatter().Deserialize(stream);
        }

        /// <summary>
        /// The rows of a test CSV, changed by change, as the program hands them on.
        /// </summary>
        protected static byte[] Changed(string name, Action<List<DETAIL_TABLE>> change)
        {
            List<DETAIL_TABLE> rows = Rows(Read(name));
            change(rows);
            return ZUGFeRDDataSourceFileClass.ObjectToByteArray(rows);
        }

        protected static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }
    }
}
