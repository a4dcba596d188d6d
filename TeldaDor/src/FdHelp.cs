/*
 * Locates the localized compiled help file for the application and opens it at a topic chosen by
 * the caller. GetHelpUrl picks the install-directory subfolder named for the display language,
 * falling back to en when that folder is missing. ShowHelp then uses the ShowTopic value as an
 * index into the topic table to open the chosen page.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace TeldaDor
{
	/// <summary>
	/// Common Rule of FontDL Help
	/// </summary>
	public class FdHelp
	{
		#region "<Constructor>"
		private FdHelp()
		{
		}
		#endregion	// "<Constructor>"
		
		#region "<Data Members>"
		/// <summary>TraceSwitch</summary>
		private	static System.Diagnostics.TraceSwitch	trcSwitch = MainForm.TrcSwitch;

		// Development Language
		const string	DEFAULT_CULTURE = "en"	;

		#endregion	// "<Data Members>"

		#region "<User Defined Functions>"

		/// <summary>FontDL Help URL</summary>
		/// <returns>URL</returns>
		public static string GetHelpUrl()
		{
			// The returned path is the install directory followed directly by the language folder
			// and \FontDL.chm, while the existence check joins them with Path.Combine.
			string	strCultureUI;

			// get Culture User Interface
			strCultureUI = FdRegIO.GetDisplayLang();

			// check the folder exist or not
			if (!Directory.Exists(Path.Combine(FdRegIO.GetIntallDir(), strCultureUI)))
			{
				// Set Default
				strCultureUI = DEFAULT_CULTURE;
			}

			// Set URL
			string		url = string.Format("{0}{1}\\{2}",
				FdRegIO.GetIntallDir(), strCultureUI, "FontDL.chm");

			// Wrtite Trace
			System.Diagnostics.Trace.WriteLineIf(
				trcSwitch.TraceInfo,
				string.Format("[FdHelp.GetHelpUrl] cultureUI = {0}, url = {1}",
					strCultureUI, url));

			// Return URL
			return url;
		}

		// Topic Code
		private static string[]	topicId =
		{
			"Page01.htm",		// 0
			"Page02.htm",		// 1
			"Page03.htm",		// 2
			"Page04.htm",		// 3
			"Page05.htm",		// 4
			"Page06.htm",		// 5
			"Page07.htm",		// 6
			"Page08.htm",		// 7
			"Page09.htm",		// 8
			"Page10.htm",		// 9
			"Page11.htm",		// 10
			"Page12.htm",		// 11
			"Page13.htm",		// 12
			"Page14.htm",		// 13
			"Page20.htm#adminpassword",		// 14
					"Page20.htm#Detail",		// 15
			
		};

		/// <summary>Show Help</summary>
		/// <param name="parent">form control</param>
		/// <param name="showTopic">show topic</param>		
		public static void ShowHelp(Control parent, ShowTopic showTopic)
		{
			// Enum values double as indexes into topicId, so the two must stay in the same order;
			// a value outside 0 to 15 throws IndexOutOfRangeException.
			int				idx      = (int)showTopic;
			string			param    = topicId[idx];
			string	url = GetHelpUrl();

			System.Diagnostics.Trace.WriteLineIf(
				trcSwitch.TraceInfo,
				string.Format("[FdHelp.ShowHelp] showTopic = {0}, param = {1}, url = {2}",
					idx, param, url));

			// Opens the help file at the given page or page#anchor topic, with parent as the
			// owner.
			System.Windows.Forms.Help.ShowHelp(parent, url, HelpNavigator.Topic, param);
		}

		// Enummurate topic(order of html file)
		public enum ShowTopic : int
		{
			Page1   = 0,
			Page2   = 1,
			Page3   = 2,
			Page4   = 3,
			Page5   = 4,
			Page6   = 5,
			Page7   = 6,
			Page8   = 7,
			Page9   = 8,
			Page10   = 9,
			Page11   = 10,
			Page12   = 11,
			Page13   = 12,
			Page14   = 13,
			/// <summary>
			/// Both Page20 values open the same page at different anchors, adminpassword and
			/// Detail.
			/// </summary>
			Page20_AdminPass = 14,
			Page20_OapPass = 15,

		};
		#endregion	// "<User Defined Functions>"
	}
}
