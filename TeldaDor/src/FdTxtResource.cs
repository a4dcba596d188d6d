/*
 * Loads key/value text strings for a UI culture from a plain text file into a static dictionary
 * and serves them by key. Initialize must run before GetString, since the dictionary is only
 * created there. Both methods log through the shared trace switch and turn the exceptions they
 * catch into trace output instead of passing them on.
 */
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;

namespace TeldaDor
{
	internal class FdTxtResource
	{
        #region [Fields & tracing switch]

        /// <summary>
        /// Taken from MainForm's switch when this type is first initialized, so trace levels follow
        /// that setting.
        /// </summary>
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;
        /// <summary>
        /// Shared by all callers; stays null until Initialize runs and is never cleared, so a later
        /// call adds to the existing entries.
        /// </summary>
        private static Dictionary<string, string> m_txtResource;

		#endregion

		#region [--CLASS CONSTRUCTOR--]

		public FdTxtResource()
		{
		}

		#endregion
		
		#region [PUBLIC METHODS]

		#region [Initialize]
		public static void Initialize(string strCulutureUI)
		{
            try
            {
                Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceInfo, "[FdTxtResource.Initialize] Initialize");

                if (m_txtResource == null)
                {
                    m_txtResource = new Dictionary<string, string>();
                }

                string strPath;
                // The file is looked up in a subfolder named by the culture next to the executing
                // assembly, e.g. "de-DE" gives <program folder>\de-DE\TeldaDor.resources.txt.
                strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                    + "\\" + strCulutureUI + "\\TeldaDor.resources.txt";

                using (StreamReader sr = File.OpenText(strPath))
                {
                    string strLine;
                    while ((strLine = sr.ReadLine()) != null) 
                    {
                        // Splitting on every '=' means a line such as "Title=A=B" yields three
                        // parts, of which only "Title" and "A" are kept.
                        string[] arrLine = strLine.Split(new char[]{'='});
                        // Lines without '=', blank lines for example, give one part and are
                        // skipped.
                        if (arrLine.Length < 2)
                        {
                            continue;
                        }
                        // Add throws ArgumentException for a key already present; the handler
                        // below ends the load there, keeping the entries read so far. A second
                        // Initialize with the same file hits this on its first key.
                        m_txtResource.Add(arrLine[0], arrLine[1]);
                    }
                }
            }
            catch (System.IO.PathTooLongException ex)
            {
                Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceError, "[FdTxtResource.Initialize] : " + ex.ToString());
            }
            catch (System.ArgumentNullException ex)
            {
                Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceError, "[FdTxtResource.Initialize] : " + ex.ToString());
            }
            catch (System.ArgumentException ex)
            {
                Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceError, "[FdTxtResource.Initialize] : " + ex.ToString());
            }
            catch (System.IO.IOException ex)
            {
                Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceError, "[FdTxtResource.Initialize] : " + ex.ToString());
            }
            catch (System.OutOfMemoryException ex)
            {
                Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceError, "[FdTxtResource.Initialize] : " + ex.ToString());
            }
            catch (System.ObjectDisposedException ex)
            {
                Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceError, "[FdTxtResource.Initialize] : " + ex.ToString());
            }		
		}
		#endregion

		#region [GetString]

		public static string GetString(string name)
		{
			string strMatcheString = null;

			try
			{
				// If Initialize never ran, the dictionary is null and this throws
				// NullReferenceException, which is not caught here.
				strMatcheString = m_txtResource[name];
				Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceVerbose, string.Format("[FdTxtResource.GetString] GetString : name = {0}, string = {1}",
					name, strMatcheString));
			}
            catch (System.ArgumentNullException ex)
            {
                Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceError, "[FdTxtResource.GetString] : Error = " + ex.ToString());
            }
            catch (KeyNotFoundException ex)
            {
                Trace.WriteLineIf(FdTxtResource.trcSwitch.TraceError, "[FdTxtResource.GetString] : Error = " + ex.ToString());
            }

			// Null when name is null or has no entry, so callers get null rather than an
			// exception.
			return strMatcheString;
		}

		#endregion
		#endregion
	}
}
