/*
 * Writes two entries through log4net, configured from the program's own config file, then reads
 * the whole log back with LoadLog and checks that levels, messages, numbering and machine name
 * survive the round trip.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LANTETOR.Logic;
using log4net;
using Xunit;

namespace NE4PonyConverter.Tests
{
    public class LogTests
    {
        [Fact]
        public void LoadLogReadsBackWhatLog4netWrote()
        {
            // The program's own configuration, copied beside the tests.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "NE4PonyConverter.exe.config")));
            ILog logger = LogManager.GetLogger("NE4PonyConverter.Tests.LogTests");
            logger.Info("Erster Eintrag");
            logger.Warn("Zweiter Eintrag\nüber zwei Zeilen <mit> & Zeichen");

            new LogBaseClass().LoadLog(out List<LogEntries> entries);

            // The log may hold entries from other tests or earlier runs, so only this logger's
            // entries are kept and the last two are checked.
            List<LogEntries> own = entries.Where(e => e.Class == "NE4PonyConverter.Tests.LogTests").ToList();
            Assert.Equal(new[] { "INFO", "WARN" }, own.Skip(own.Count - 2).Select(e => e.Level));
            Assert.Equal("Erster Eintrag", own[own.Count - 2].Message);
            Assert.Equal("Zweiter Eintrag\nüber zwei Zeilen <mit> & Zeichen", own[own.Count - 1].Message);
            // Item numbers run 1, 2, 3 … over all entries read, not only this test's.
            Assert.Equal(Enumerable.Range(1, entries.Count), entries.Select(e => e.Item));
            Assert.False(string.IsNullOrEmpty(own[own.Count - 1].MachineName));
        }
    }
}
