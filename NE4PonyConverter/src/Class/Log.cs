namespace NE4PonyConverter.Class
{
    /// <summary>
    /// One log entry as the Log tab shows it.
    /// </summary>
    public class Log
    {
        public string ID { get; set; }
        public string Timestamp { get; set; }
        public string Level { get; set; }
        public string Thread { get; set; }
        public string Message { get; set; }
        public string Machinename { get; set; }
        public string Class { get; set; }
    }
}
