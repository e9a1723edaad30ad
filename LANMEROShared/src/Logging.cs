using System;
using System.IO;

namespace LANMEROShared
{
	public class Logging
	{
		public static string LogPath = "";

		/// <summary>
		/// Writes the input message to the log file.
		/// </summary>
		/// <param name="Message">Message to be written.</param>
		public static void WriteLogFile(string Message)
		{
			try
			{
				// One file is made per calendar day, named by its date as yyyyMMdd.
				LogPath = @"C:\Program Files\VistAFee5010\FenvoMex\Logs\LANMEROLog_" +
					DateTime.Now.ToString("yyyyMMdd") + ".txt";

				// Both branches write the same three lines: a separator, the current time and the
				// message.
				if (File.Exists(LogPath))
				{
					using (StreamWriter sw = File.AppendText(LogPath))
					{
						sw.WriteLine("\r\n-----------------------------------------------------------------------");
						sw.WriteLine(DateTime.Now);
						sw.WriteLine(Message);
					}
				}
				else
				{
					using (StreamWriter sw = new StreamWriter(LogPath))
					{
						sw.WriteLine("\r\n-----------------------------------------------------------------------");
						sw.WriteLine(DateTime.Now);
						sw.WriteLine(Message);
					}
				}
			}
			catch (Exception)
			{
				// log file locked or non-existent directory
			}
		}
	}
}
