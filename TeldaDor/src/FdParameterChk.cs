/*
 * Static checks for incoming parameter strings: whole-string regular-expression matching against a
 * pattern, and inclusive decimal range checks against optional minimum and maximum bounds; every
 * check reports failure as false instead of throwing.
 */
using System;
using System.Net.Security;
using System.Text.RegularExpressions;

namespace TeldaDor
{
	/// <summary>
	/// 受け取ったパラメタのチェックを行う
	/// </summary>
	public class FdParameterChk
	{
		public FdParameterChk()
		{
		}

		// 基本文字列
		// 英数記号 [!-~]ではなく、一文字ずつ指定。Xspaceだったり、多言語記号だったりに気づきやすいように。
		public const string constAscii = "[0-9a-zA-Z !\"#$%&'()*+,\\-./:;<=>?@\\[\\\\\\]^_`{|}~]*";

		// ドメイン名用文字 
		public const string constAsciiWithDomainMark = "[0-9a-zA-Z.-]*";

		/// <summary>
		/// Returns whether the whole of mp matches pattern wp, anchored with ^ and $. A null
		/// pattern accepts any value, and any exception, such as from an invalid pattern or a null
		/// mp, gives false.
		/// </summary>
		public static bool StringCheck(string mp, string wp)
		{
			try
			{
				if (wp == null)
				{
					return true;
				}
				Match m = Regex.Match(mp, "^" + wp + "$");

				return m.Success;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// are between Min and Max (including)?
		/// </summary>
		public static bool IsMinMaxDecimal(string strValue, string strWSDLMinValue, string strWSDLMaxValue)
		{
			// The minimum is checked first; both bounds are inclusive, so "5" passes with bounds
			// "1" and "5".
			try
			{
				if (IsMinDecimal(strValue, strWSDLMinValue) == false)
				{
					return false;
				}
				else
				{
					return IsMaxDecimal(strValue, strWSDLMaxValue);
				}

			}
			catch
			{
				return false;
			}
		}

        /// <summary>
        /// is Min (including)?
        /// </summary>
		public static bool IsMinDecimal(string strValue, string strWSDLMinValue)
		{
			try
			{
                decimal intValue = 0;
				decimal intWSDLMinValue = 0;

				// An empty or null minimum leaves both values at 0, so the check passes without
				// parsing strValue.
				if (strWSDLMinValue != "" && strWSDLMinValue != null)
				{
                    // strValue is converted with the current culture, while the bound is parsed
                    // with the invariant culture and NumberStyles.Any; any parse failure is caught
                    // and gives false.
                    intValue = Convert.ToDecimal(strValue);
                    intWSDLMinValue = Decimal.Parse(strWSDLMinValue, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo);
				}

				// "5" against minimum "10" gives false; a value equal to the minimum passes.
				if (intValue < intWSDLMinValue)
				{
					return false;
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

        /// <summary>
        /// is Max (including)?
        /// </summary>
		public static bool IsMaxDecimal(string strValue, string strWSDLMaxValue)
		{
			try
			{
                decimal intValue = 0;
				decimal intWSDLMaxValue = 0;

				// An empty or null maximum leaves both values at 0, so the check passes without
				// parsing strValue.
				if (strWSDLMaxValue != "" && strWSDLMaxValue != null)
				{
					intValue = Convert.ToDecimal(strValue);
                    intWSDLMaxValue = Decimal.Parse(strWSDLMaxValue, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo);
				}
				// "12.5" against maximum "10" gives false; a value equal to the maximum passes.
				if (intValue > intWSDLMaxValue)
				{
					return false;
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

	}
}
