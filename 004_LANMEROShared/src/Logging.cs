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
				// Month and day are not zero-padded, so one file is made per calendar day and its
				// name can vary in length.
				LogPath = @"C:\Program Files\VistAFee5010\FenvoMex\Logs\LANMEROLog_" +
					DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + ".txt";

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
