using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using log4net;
using log4net.Appender;

namespace LANTETOR.Logic
{
    /// <summary>
    /// One entry of the program's log.
    /// </summary>
    public class LogEntries
    {
        public int Item { get; set; }
        public DateTime TimeStamp { get; set; }
        public string Level { get; set; }
        public string Thread { get; set; }
        public string Message { get; set; }
        public string MachineName { get; set; }
        public string Class { get; set; }
    }

    /// <summary>
    /// Reads back the log that log4net's file appender writes with the layout
    /// XmlLayoutSchemaLog4j.
    /// </summary>
    public class LogBaseClass
    {
        private static readonly XNamespace log4j = "http://jakarta.apache.org/log4j/";

        /// <summary>
        /// Reads every entry of the log file, in the order written. Without a file appender, or
        /// before its file exists, the list is empty.
        /// </summary>
        public void LoadLog(out List<LogEntries> entries)
        {
            entries = new List<LogEntries>();
            FileAppender appender = LogManager.GetRepository().GetAppenders().OfType<FileAppender>().FirstOrDefault();
            if (appender == null || !File.Exists(appender.File))
                return;

            string text;
            // The appender holds the file open for writing.
            using (FileStream stream = new FileStream(appender.File, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
                text = reader.ReadToEnd();

            // The layout writes events without a root element and without declaring the prefix.
            XElement root = XElement.Parse("<log xmlns:log4j=\"" + log4j.NamespaceName + "\">" + text + "</log>");
            int item = 0;
            foreach (XElement e in root.Elements(log4j + "event"))
            {
                entries.Add(new LogEntries
                {
                    Item = ++item,
                    TimeStamp = DateTimeOffset.FromUnixTimeMilliseconds((long)e.Attribute("timestamp")).LocalDateTime,
                    Level = (string)e.Attribute("level"),
                    Thread = (string)e.Attribute("thread"),
                    Message = (string)e.Element(log4j + "message"),
                    MachineName = e.Descendants(log4j + "data")
                        .Where(d => (string)d.Attribute("name") == "log4jmachinename")
                        .Select(d => (string)d.Attribute("value")).FirstOrDefault(),
                    Class = (string)e.Attribute("logger")
                });
            }
        }
    }
}
