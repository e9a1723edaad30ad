using LANMEROShared;

namespace X12Engine
{
    public static class Utils
    {
        /// <summary>
        /// Writes the line to the service log.
        /// </summary>
        public static void LogEvent(string message)
        {
            Logging.WriteLogFile(message);
        }
    }
}
