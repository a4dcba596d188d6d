/*
 * Writes one XML log file for each font add or delete result into a folder named by a LocalMachine
 * registry value. The file name combines the current time with a three-digit sequence number that
 * stays unique within the process. When the key or value is missing, nothing is written.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace TeldaDor
{
	public class FdLogOut
	{
		static private string logInfoRegPath = "SOFTWARE\\DRADEVIO\\Font Management Utility";
		static private string logInfoRegKey = "LogPath";

		/// <summary>
		/// Static, so the sequence carries over across instances and calls and only moves forward.
		/// </summary>
		static private int index = 1;

		public FdLogOut()
		{
		}

		/// <summary>
		/// èoóÕÉçÉOÉtÉ@ÉCÉãÇÃÉtÉãÉpÉXÇãÅÇﬂÇÈ
		/// </summary>
		public string GetOutputFileName()
		{
			string logFilePath = null;

			RegistryKey rkey = Registry.LocalMachine.OpenSubKey(logInfoRegPath, false);
			if (rkey != null)
			{
				string path = (string)rkey.GetValue(logInfoRegKey);
				if (path != null)
				{
					// Ensures a trailing backslash so the file name joins onto the folder.
					if (path[path.Length - 1] != '\\')
					{
						path += '\\';
					}
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}
					DateTime nowDate = DateTime.Now;
					logFilePath = path + string.Format("BACKUP_{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}{5:D2}", nowDate.Year, nowDate.Month, nowDate.Day, nowDate.Hour, nowDate.Minute, nowDate.Second);
					logFilePath += string.Format("_{0:D3}.log", GetIndex(nowDate, logFilePath));
				}
				rkey.Close();
			}
			return logFilePath;
		}

		public int GetIndex(DateTime d, string filePath)
		{
			// Advances past names that already exist but stops at 999.
			while (index < 999)
			{
				string fileName = filePath + string.Format("_{0:D3}.log", index);
				if (!File.Exists(fileName))
				{
					break;
				}
				index++;
			}
			// Returns the current value, then increments it, so the next call starts one higher.
			return index++;
		}
		public string ToDate(DateTime d)
		{
			return string.Format("{0:D4}{1:D2}{2:D2}", d.Year, d.Month, d.Day);
		}

		public string ToTime(DateTime d)
		{
			return string.Format("{0:D2}{1:D2}{2:D2}", d.Hour, d.Minute, d.Second);
		}

		public void OutputLogFile(string ipAddress, string macAddress, string devName, bool bAdd, int result, DateTime sDate, DateTime eDate)
		{
			string fileName = GetOutputFileName();

			// Skips writing when no path was found or the file already exists; the function field
			// is ADDFONT or DELFONT, and each date is yyyyMMddHHmmss.
			if (fileName != null && !File.Exists(fileName))
			{
				using (FileStream fs = File.Create(fileName))
				{
					string format = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n" +
						"<loglist>\r\n" +
						"	<log>\r\n" +
						"		<address>{0}</address>\r\n" +
						"		<macaddress>{1}</macaddress>\r\n" +
						"		<regname>{2}</regname>\r\n" +
						"		<function>{3}</function>\r\n" +
						"		<result>{4}</result>\r\n" +
						"		<sdate>{5}{6}</sdate>\r\n" +
						"		<edate>{7}{8}</edate>\r\n" +
						"	</log>\r\n" +
						"</loglist>\r\n";
					string s = string.Format(format, ipAddress, macAddress, devName, bAdd ? "ADDFONT" : "DELFONT", result, ToDate(sDate), ToTime(sDate), ToDate(eDate), ToTime(eDate));
					byte[] buf = (new System.Text.UTF8Encoding()).GetBytes(s);
					fs.Write(buf, 0, buf.Length);
					fs.Close();
				}
			}
		}
	}
}
