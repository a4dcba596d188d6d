/*
 * Filters a host-supplied list of device beans down to the ones a bulk operation may target, and
 * builds lookup tables that map each device's upper-cased MAC plus host address to its Key and to
 * a per-device copy of the access-info bean. A device is kept only if it passes four checks: admin
 * access limit, local-file flag, OID/OpenAPI version rules, and visibility. The version rules come
 * from four include/exclude lists that GetRegistryData loads into fields, so it must run before
 * GetSupportedDeviceBeanList. Derived action classes use the lookup tables to turn form callbacks
 * back into device Keys.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using DRADEVIO.bt.psda.Core.PluginAppInterface;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Collections;


namespace TeldaDor.PluginImple
{
    /// <summary>
    /// Base for the bulk action classes; holds the CanOperate flag the host sets and the registry
    /// rule lists shared by the filtering helpers.
    /// </summary>
    public class BulkActionBase
    {
        // 機能が起動可能であるかチェック完了済みかを格納する
        protected bool m_CanOperate;

        // OIDの収集・インポート用レジストリキー情報
        private StringCollection m_OIDIncludeList;
        private StringCollection m_OIDExcludeList;
        private StringCollection m_OAPIncludeList;
        private StringCollection m_OAPExcludeList;

        /// <summary>
        /// キーリストを作成する
        /// </summary>
        /// <param name="deviceBeanList"></param>
        /// <returns></returns>
        protected Hashtable CreateDeviceKeyList(List<Bean> deviceBeanList)
        {
            Hashtable keyList = new Hashtable();
            string mac;
            string host;
            string dictKey;
            
            foreach (Bean bean in deviceBeanList)
            {
                mac = bean.GetValueAsString("MacAddress").ToUpper();
                host = bean.GetValueAsString("HostAddress");
                dictKey = mac + host;
                // Hashtable.Add throws ArgumentException if two devices produce the same MAC+host
                // string, so the list must not contain such duplicates.
                keyList.Add(dictKey, bean.GetValueAsString("Key")); 
            }
            return keyList;
        }

        /// <summary>
        /// 機器ごとのAccessInfoを作成する
        /// </summary>
        /// <param name="accessInfo"></param>
        /// <param name="deviceBeanList"></param>
        /// <returns></returns>
        protected Hashtable CreateAccessInfoList(Bean accessInfo, List<Bean> deviceBeanList)
        {
            Hashtable accessInfoList = new Hashtable();
            Bean cloneBean;
            string mac;
            string host;
            string dictKey;

            foreach (Bean bean in deviceBeanList)
            {
                // Each device gets its own copy of the shared access info, so writes made later
                // for one device do not touch another device's entry.
                cloneBean = accessInfo.Copy();
                cloneBean.SetValue("Key", bean.GetValueAsString("Key"));
                mac = bean.GetValueAsString("MacAddress").ToUpper();
                host = bean.GetValueAsString("HostAddress");
                dictKey = mac + host;
                // Stored under the same MAC+host string as CreateDeviceKeyList, so one lookup
                // string finds both the Key and this bean.
                accessInfoList.Add(dictKey, cloneBean);
            }
            return accessInfoList;
        }

        /// <summary>
        /// 対象機種リストを返す
        /// </summary>
        /// <param name="deviceBeanList"></param>
        /// <returns></returns>
        protected List<Bean> GetSupportedDeviceBeanList(List<Bean> deviceBeanList)
        {
            List<Bean> targetBeanList = new List<Bean>();
            bool isSupportedDevice = false;

            foreach (Bean devBean in deviceBeanList)
            {
                isSupportedDevice = true;
                // The &= operator does not short-circuit, so all four checks run for every device
                // even after one has failed; IsTargetRange therefore reads the OpenAPI sub-bean of
                // every device.
                isSupportedDevice &= IsPermittedAccessDevice(devBean);
                isSupportedDevice &= NotLocalFileDevice(devBean);
                isSupportedDevice &= IsTargetRange(devBean);
                isSupportedDevice &= isVisibleDevice(devBean);
                if (isSupportedDevice)
                {
                    targetBeanList.Add(devBean);
                }
            }
            return targetBeanList;
        }

        //Visibleでない機種を除外するチェック
        private bool isVisibleDevice(Bean devBean)
        {
            return devBean.GetValueAsBoolean("Visible");
        }

        //レジストリからOIDの収集・インポートに必要なデータを得る
        protected void GetRegistryData()
        {
            // The four lists are read by IsTargetRange, which iterates them directly.
            m_OIDIncludeList = FdRegIO.GetIncludeOidList();
            m_OIDExcludeList = FdRegIO.GetExcludeOidList();
            m_OAPIncludeList = FdRegIO.GetIncludeOapList();
            m_OAPExcludeList = FdRegIO.GetExcludeOapList();
        }

        // 管理者制御対象かチェックする
        private bool IsPermittedAccessDevice(Bean devBean)
        {
            string limitList = devBean.GetValueAsString("AccessLimitTargetList");
            if (limitList.Length != 0)
            {
                string[] limitTarget = limitList.Split(';');
                for (int i = 0; i < limitTarget.Length; i++)
                {
                    // The access limit list is semicolon separated and matched token by token,
                    // e.g. "X;FMU.FontAccessLimit" excludes the device while an empty list keeps
                    // it.
                    if ("FMU.FontAccessLimit" == limitTarget[i]) { return false; }
                }
            }
            return true;
        }

        // ローカルファイルの機種以外か調べる
        private bool NotLocalFileDevice(Bean devBean)
        {
            return (!devBean.GetValueAsBoolean("IsLocalFileManagement"));
        }

        // 対象の機種か調べる
        private bool IsTargetRange(Bean devBean)
        {
            bool isIncludeOid = false;
            bool isExcludeOid = false;
            bool isIncludeOapVer = false;
            bool isExcludeOapVer = false;
            string oid = devBean.GetValueAsString("sysObjectID");
            // OpenAPIバージョンはOpenAPIからとる！！！
            string oapVerList = devBean.GetValueAsBean("OpenAPI").GetValueAsString("OpenApiVersionList");

            // 収集対象のOIDか
            foreach (string rule in m_OIDIncludeList)
            {
                // Each include rule is tried in turn and the loop stops at the first match; an
                // empty rule list leaves the flag false.
                if (MatchString(oid, rule))
                {
                    isIncludeOid = true;
                    break;
                }
            }

            // 除外対象のOIDか
            foreach (string rule in m_OIDExcludeList)
            {
                if (MatchString(oid, rule))
                {
                    isExcludeOid = true;
                    break;
                }
            }

            // サポートバージョンのリストがないのは対象外
            if (null != oapVerList && 0 != oapVerList.Length)
            {
                // With no version list, both version flags stay false, so only the OID rules
                // decide the result.
                string[] oapVers = oapVerList.Split(';');
                foreach (string ver in oapVers)
                {
                    // Once a version has matched an include rule, later versions skip the include
                    // scan; the exclude scan is skipped the same way once set.
                    if (!isIncludeOapVer)
                    {
                        // 収集対象のOpenAPIバージョンにマッチしているか
                        foreach (string rule in m_OAPIncludeList)
                        {
                            if (MatchString(ver, rule))
                            {
                                isIncludeOapVer = true;
                                break;
                            }
                        }
                    }

                    if (!isExcludeOapVer)
                    {
                        // 除外対象のOpenAPIバージョンにマッチしているか
                        foreach (string rule in m_OAPExcludeList)
                        {
                            if (MatchString(ver, rule))
                            {
                                isExcludeOapVer = true;
                                break;
                            }
                        }
                    }
                }
            }

            // OIDかバージョンで収集対象と合致したもの
            if (isIncludeOid || isIncludeOapVer)
            {
                // OIDかバージョンで除外対象から外れているもの
                if ((!isExcludeOid) && (!isExcludeOapVer))
                {
                    // A device is kept when its OID or any of its versions is included and neither
                    // its OID nor any version is excluded. For example, an included OID with
                    // versions "2.0;3.1", where 3.1 hits an exclude rule, returns false.
                    return true;
                }
            }

            return false;
        }

        // マッチングを実施する
        private bool MatchString(string target, string range)
        {
            string pattern = range.Replace("*", "[0-9]{1,}");
            if (pattern.StartsWith("^"))
            {
                // For caret-prefixed rules the dots are escaped and any trailing digits and dots
                // are allowed. "^1.2" becomes "^^1\.2[0-9.]*", which matches "1.2" and "1.25.3";
                // the doubled caret still anchors at the start.
                pattern = pattern.Replace(".", "\\.");
                pattern = "^" + pattern;
                pattern = pattern + "[0-9.]*";
            }
            else
            {
                // Rules without a leading caret must match the whole target string.
                pattern = "^" + pattern;
                pattern = pattern + "$";
            }

            return Regex.IsMatch(target, pattern);

        }

        /// <summary>
        /// 実行可能状態
        /// </summary>
        public bool CanOperate { get { return (m_CanOperate); } set { m_CanOperate = value; } }


        /// <summary>
        /// 対象機器Beanを取得する
        /// </summary>
        /// <param name="devBeanList"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        protected Bean GetTargetDeviceBean(List<Bean> devBeanList, string key)
        {
            // Linear search that returns the first bean whose Key equals the given key, or null
            // when none does.
            foreach (Bean bean in devBeanList)
            {
                if (key == bean.GetValueAsString("Key"))
                {
                    return bean;
                }
            }
            return null;
        }

    }
}
