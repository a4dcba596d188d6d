/*
 * Reads the application's settings from fixed keys under HKEY_LOCAL_MACHINE, opened read-only:
 * display language, install and log folders, the data file path and debug flags. Four list readers
 * scan every subkey of MfpRange, sort each value by its name prefix through getValueType, and
 * collect the OID or OAP include or exclude strings. A missing key gives the default, null or an
 * empty list instead of an error. Folder results get a trailing backslash so a file name can be
 * appended directly. All members are static and share the key path constants.
 */
using System;
using System.Collections.Specialized;
using Microsoft.Win32;

namespace TeldaDor
{
	/// <summary>
	/// レジストリIO
	/// </summary>
	public class FdRegIO
	{
		/// <summary>
		/// Only static members are used, so no instance can be created.
		/// </summary>
		private FdRegIO()
		{
		}

		/// <summary>
		/// Appended to InstallPath by GetBinDataFileName to form the full data file path.
		/// </summary>
		static private readonly string binFileName = "TeldaDor.bin";
		/// <summary>
		/// Registry key names are case-insensitive, so this path and RANGE_SUBKEY below refer to
		/// the same tree despite the different casing.
		/// </summary>
		static private readonly string subKey = @"SOFTWARE\DRADEVIO\Font Management Utility";
		static private readonly string langKey = @"DisplayLang";
        static private readonly string installPathKey = @"InstallPath";
        static private readonly string logPathKey = @"LogPath";
        static private readonly string dbgFlagsPathKey = @"DbgFlags";

        private static readonly string RANGE_SUBKEY = @"Software\DRADEVIO\Font Management Utility\MfpRange";

		/// <summary>
		/// Returned when the settings key or the DisplayLang value is missing.
		/// </summary>
		static private readonly string DefaultDisplayLang = "en";

		/// <summary>
		/// 表示言語取得
		/// </summary>
		/// <returns></returns>
		public static string GetDisplayLang()
		{
			// 指定がないと英語、のデフォ。

			string lang = DefaultDisplayLang;

			// Opened read-only. OpenSubKey returns null when the key does not exist, which leaves
			// the default in place.
			RegistryKey targetKey = Registry.LocalMachine.OpenSubKey(subKey, false);
			if (targetKey != null)
			{
				// The cast needs a string value; an existing value of another registry type
				// throws.
				lang = (string)targetKey.GetValue(langKey, DefaultDisplayLang);
				targetKey.Close();
			}

			return lang;
		}

		/// <summary>
		/// bin file名を取得
		/// </summary>
		/// <returns></returns>
		public static string GetBinDataFileName()
		{
			// Stays null when the key or the InstallPath value is missing.
			string strFileName = null;

			RegistryKey targetKey = Registry.LocalMachine.OpenSubKey(subKey, false);
			if (targetKey != null)
			{
				strFileName = (string)targetKey.GetValue(installPathKey);
				if (strFileName != null)
				{
					// Adds a separator so the file name can be appended. An empty InstallPath
					// string throws IndexOutOfRangeException here.
					if (strFileName[strFileName.Length - 1] != '\\')
					{
						strFileName += '\\';
					}

					// Example: InstallPath "C:\App" becomes "C:\App\TeldaDor.bin", and "C:\App\"
					// gives the same result without a doubled separator.
					strFileName += binFileName;
				}
				targetKey.Close();
			}

			return strFileName;
		}

        /// <summary>
        /// 取り込みたいOID取得
        /// </summary>
        /// <returns></returns>
        public static StringCollection GetIncludeOidList()
        {
            StringCollection registOidList = new StringCollection();
            // ローカルマシンのレジストリを取得する
            RegistryKey reg = Registry.LocalMachine;

            // Each subkey under MfpRange is scanned, and the value name prefix decides the list,
            // for example "OIDInclude2". A missing MfpRange key gives an empty list.
            RegistryKey mfpRangeRegistry = reg.OpenSubKey(RANGE_SUBKEY);
            if (mfpRangeRegistry == null)
            {
                return registOidList;
            }

            // 国際化対応用のサブキーを取得
            foreach (String subKey in mfpRangeRegistry.GetSubKeyNames())
            {
                // Inside this loop subKey is the enumerated child name, which hides the static
                // settings path of the same name.
                RegistryKey subKeyRegistry = mfpRangeRegistry.OpenSubKey(subKey);
                if (subKeyRegistry != null)
                {
                    // レジストリごとの取得対象を判断する
                    foreach (String valueName in subKeyRegistry.GetValueNames())
                    {
                        // The cast needs REG_SZ values; other value types throw.
                        string value = (string)subKeyRegistry.GetValue(valueName);
                        // Only the value name decides the list; the data itself is never
                        // inspected.
                        RegistryDeviceFilteringType filteringType = getValueType(valueName);
                        if (filteringType == RegistryDeviceFilteringType.OIDInclude)
                        {
                            // StringCollection keeps duplicates, so a string stored in two subkeys
                            // appears twice. The order follows GetSubKeyNames, then GetValueNames.
                            registOidList.Add(value);
                        }
                    }
                }
            }

            return registOidList;
        }

        /// <summary>
        /// 取り込みたくないOID取得
        /// </summary>
        /// <returns></returns>
        public static StringCollection GetExcludeOidList()
        {
            // Built the same way as GetIncludeOidList, keeping only names that start with
            // "OIDExclude".
            StringCollection unregistOidList = new StringCollection();
            // ローカルマシンのレジストリを取得する
            RegistryKey reg = Registry.LocalMachine;

            RegistryKey mfpRangeRegistry = reg.OpenSubKey(RANGE_SUBKEY);
            if (mfpRangeRegistry == null)
            {
                return unregistOidList;
            }

            // 国際化対応用のサブキーを取得
            foreach (String subKey in mfpRangeRegistry.GetSubKeyNames())
            {
                RegistryKey subKeyRegistry = mfpRangeRegistry.OpenSubKey(subKey);
                if (subKeyRegistry != null)
                {
                    // レジストリごとの取得対象を判断する
                    foreach (String valueName in subKeyRegistry.GetValueNames())
                    {
                        // The cast runs before the name is checked. A non-string value under any
                        // name in these subkeys throws, even if that name would be ignored.
                        string value = (string)subKeyRegistry.GetValue(valueName);
                        RegistryDeviceFilteringType filteringType = getValueType(valueName);
                        if (filteringType == RegistryDeviceFilteringType.OIDExclude)
                        {
                            unregistOidList.Add(value);
                        }
                    }
                }
            }

            return unregistOidList;
        }

        /// <summary>
        /// 取り込みたいOAP取得
        /// </summary>
        /// <returns></returns>
        public static StringCollection GetIncludeOapList()
        {
            // Same scan as the OID lists, keeping names that start with "OAPInclude".
            StringCollection registOapList = new StringCollection();
            // ローカルマシンのレジストリを取得する
            RegistryKey reg = Registry.LocalMachine;

            RegistryKey mfpRangeRegistry = reg.OpenSubKey(RANGE_SUBKEY);
            if (mfpRangeRegistry == null)
            {
                return registOapList;
            }

            // 国際化対応用のサブキーを取得
            foreach (String subKey in mfpRangeRegistry.GetSubKeyNames())
            {
                RegistryKey subKeyRegistry = mfpRangeRegistry.OpenSubKey(subKey);
                if (subKeyRegistry != null)
                {
                    // レジストリごとの取得対象を判断する
                    foreach (String valueName in subKeyRegistry.GetValueNames())
                    {
                        string value = (string)subKeyRegistry.GetValue(valueName);
                        RegistryDeviceFilteringType filteringType = getValueType(valueName);
                        if (filteringType == RegistryDeviceFilteringType.OAPInclude)
                        {
                            registOapList.Add(value);
                        }
                    }
                }
            }

            return registOapList;
        }

        /// <summary>
        /// 取り込みたくないOAP取得
        /// </summary>
        /// <returns></returns>
        public static StringCollection GetExcludeOapList()
        {
            // Same scan again, keeping names that start with "OAPExclude".
            StringCollection unregistOapList = new StringCollection();
            // ローカルマシンのレジストリを取得する
            RegistryKey reg = Registry.LocalMachine;

            RegistryKey mfpRangeRegistry = reg.OpenSubKey(RANGE_SUBKEY);
            if (mfpRangeRegistry == null)
            {
                return unregistOapList;
            }

            // 国際化対応用のサブキーを取得
            foreach (String subKey in mfpRangeRegistry.GetSubKeyNames())
            {
                RegistryKey subKeyRegistry = mfpRangeRegistry.OpenSubKey(subKey);
                if (subKeyRegistry != null)
                {
                    // レジストリごとの取得対象を判断する
                    foreach (String valueName in subKeyRegistry.GetValueNames())
                    {
                        string value = (string)subKeyRegistry.GetValue(valueName);
                        RegistryDeviceFilteringType filteringType = getValueType(valueName);
                        if (filteringType == RegistryDeviceFilteringType.OAPExclude)
                        {
                            unregistOapList.Add(value);
                        }
                    }
                }
            }

            return unregistOapList;
        }

        /// <summary>
        /// レジストリ対象種別判断
        /// </summary>
        /// <param name="valueName"></param>
        /// <returns></returns>
        private static RegistryDeviceFilteringType getValueType(string valueName)
        {
            // A null or empty name matches no prefix and is sorted as NotMatch.
            if (valueName == null || "".Equals(valueName))
            {
                return RegistryDeviceFilteringType.NotMatch;
            }

            // StartsWith(string) is case-sensitive here, so "oidinclude1" is not recognised. The
            // four prefixes do not overlap, so the order of the checks does not change the result.
            if (valueName.StartsWith("OIDInclude"))
            {
                return RegistryDeviceFilteringType.OIDInclude;
            }
            if (valueName.StartsWith("OIDExclude"))
            {
                return RegistryDeviceFilteringType.OIDExclude;
            }
            if (valueName.StartsWith("OAPInclude"))
            {
                return RegistryDeviceFilteringType.OAPInclude;
            }
            if (valueName.StartsWith("OAPExclude"))
            {
                return RegistryDeviceFilteringType.OAPExclude;
            }

            return RegistryDeviceFilteringType.NotMatch;
        }

        /// <summary>
        /// OIDフィルタリング対象レジストリの種別タイプ
        /// </summary>
        private enum RegistryDeviceFilteringType
        {
            /// <summary>
            /// The numeric values are only compared inside this class and carry no other meaning.
            /// </summary>
            OIDInclude = 0, 
            OIDExclude = 1, 
            OAPInclude = 2, 
            OAPExclude = 3,
            NotMatch = 4
        };

		// レジストリ から、Installpathを取得。
		public static string GetIntallDir()
		{
			// Returns null when the key or the InstallPath value is missing. Otherwise "C:\App" is
			// returned as "C:\App\".
			string installDir = null;

			RegistryKey installKey = Registry.LocalMachine.OpenSubKey(subKey, false);
			if (installKey != null)
			{
				installDir = (string)installKey.GetValue(installPathKey);
				if (installDir != null)
				{
					// Callers can append a file name directly. An empty InstallPath string throws
					// IndexOutOfRangeException here.
					if (installDir[installDir.Length - 1] != '\\')
					{
						installDir += '\\';
						
					}
				}
                installKey.Close();
			}

			return installDir;

		}

        // レジストリ から、LogPathを取得。
        public static string GetLogOutDir()
        {
            // Reads the LogPath value from the same settings key and returns null when it is
            // absent.
            string installDir = null;

            RegistryKey installKey = Registry.LocalMachine.OpenSubKey(subKey, false);
            if (installKey != null)
            {
                installDir = (string)installKey.GetValue(logPathKey);
                // Ensures a trailing separator like GetIntallDir does. An empty LogPath string
                // throws IndexOutOfRangeException here.
                if (installDir != null && installDir[installDir.Length - 1] != '\\')
                {
                    installDir += '\\';
                }
                installKey.Close();
            }

            return installDir;
        }

        // レジストリ から、DbfFlagsを取得。
        public static int GetDbgFlags()
        {
            // Stays 0 when the settings key is missing, so no debug flags are set by default.
            int dbgFlags = 0;
            RegistryKey dbgFlagsKey = Registry.LocalMachine.OpenSubKey(subKey, false);
            if (dbgFlagsKey != null)
            {
                // The unboxing cast needs a REG_DWORD value. A string or QWORD value throws
                // InvalidCastException, while a missing value gives 0.
                dbgFlags = (int)dbgFlagsKey.GetValue(dbgFlagsPathKey, 0);
                dbgFlagsKey.Close();
            }

            return dbgFlags;
        }
    }

}
