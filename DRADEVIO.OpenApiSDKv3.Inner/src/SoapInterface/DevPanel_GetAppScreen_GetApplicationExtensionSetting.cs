/*
 * Fetches one application's extension settings, which are a title plus a list of buttons, and
 * converts the XML reply into the caller's cDevPanelGetAppScreenOPDataForProxy. Execute builds the
 * request from the auth key and InData.Index, sends it through the request object held on
 * SoapInnerBase and logs both directions. On an acknowledged reply it passes the XML to
 * GetResponseToObject, and a fault reply is parsed into m_Fault instead. GetResponseToObject sizes
 * the SetUpItem array from the reply's ArraySize, then fills one element per ButtonInfo node and
 * maps each text code onto an enum value. The InputType of each button decides which of its info
 * blocks is filled: DateTime, Numeric, Selection or String. All fields are written straight into
 * the ref parameter as they are read, so the caller's structure is changed in place.
 */
using System;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Xml.Serialization;

using DRADEVIO.OpenApiSDKv3.Inner.Data;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
namespace DRADEVIO.OpenApiSDKv3.Inner.SoapInterface
{
    /// <summary>
    /// One instance can be reused for several calls, and m_Response and m_Fault carry over from one
    /// call to the next.
    /// </summary>
    public class DevPanel_GetAppScreen_GetApplicationExtensionSetting
    {
        /// <summary>
        /// COMMAND names the operation passed to the request object, alongside the formatted
        /// message body.
        /// </summary>
        private const string COMMAND = "AppReqGetApplicationExtensionSetting";

        /// <summary>
        /// reqAuthKey and InData.Index are inserted verbatim by String.Format with no XML escaping,
        /// so the caller's values become part of the markup exactly as given.
        /// </summary>
        private const string MESSAGE = "<AppReqGetApplicationExtensionSetting><OperatorInfo><AuthKey>{0}</AuthKey></OperatorInfo><ApplicationNo>{1}</ApplicationNo></AppReqGetApplicationExtensionSetting>";

        /// <summary>
        /// Holds the raw reply of the most recent call that received a response, whether or not
        /// that reply was acknowledged.
        /// </summary>
        public string m_Response;
        /// <summary>
        /// Set only when a reply is not acknowledged and never cleared here, so after a later
        /// successful call it still holds the older fault.
        /// </summary>
        public CFault m_Fault;

        /// <summary>
        /// Returns -1 when the device acknowledges, -4 when it replies with a fault (stored in
        /// m_Fault) and -7 when the request throws. An acknowledged reply that cannot be parsed
        /// also returns -7.
        /// </summary>
        public int Execute(string reqAuthKey,ref cDevPanelGetAppScreenIPData InData, ref cDevPanelGetAppScreenOPDataForProxy OutData)
        {
            String message = String.Format(MESSAGE,reqAuthKey,InData.Index);
            int requestParam = 0;
            int requestOption = 0;
            SoapInnerBase.xmllog("AppReqGetApplicationExtensionSetting Request", message);
            try
            {
                // Any exception thrown while sending is caught below and reported as -7, and in
                // that case m_Response keeps the value from the previous call.
                string response = SoapInnerBase.m_Req.Request(COMMAND, requestParam, requestOption, message);
                m_Response = response;
                SoapInnerBase.xmllog("AppReqGetApplicationExtensionSetting Response", response);
                // IsAck checks the reply with the namespace held on SoapInnerBase, and the same
                // namespace is passed on to the parser and to GetFault.
                if (CMessageUtility.IsAck(response, SoapInnerBase.m_MessageNamespace))
                {
                    // A reply that fails to parse returns -7, and OutData may be left partly
                    // filled.
                    if (!GetResponseToObject(response,SoapInnerBase.m_MessageNamespace,ref OutData))
                    {
                        // A parse error is logged as a failure, the same way a fault reply is.
                        SoapInnerBase.log("DevPanel_GetAppScreen_GetApplicationExtensionSetting", false);
                        return -7;
                    }
                    SoapInnerBase.log("DevPanel_GetAppScreen_GetApplicationExtensionSetting", true);
                }
                else
                {
                    // A non-acknowledged reply is not parsed into OutData, so OutData keeps
                    // whatever the caller passed in.
                    m_Fault = CMessageUtility.GetFault(response, SoapInnerBase.m_MessageNamespace);
                    SoapInnerBase.log("DevPanel_GetAppScreen_GetApplicationExtensionSetting", false);
                    return -4;
                }
                // -1 is reached only after an acknowledged reply that was parsed without an
                // exception.
                return -1;
            }
            catch (Exception ex)
            {
                // Exceptions thrown by Request, IsAck, GetFault or the logging calls inside the
                // try all end here and return -7.
                Debug.WriteLine(ex);
                return -7;
            }
        }

        /// <summary>
        /// Returns false when any step throws, after printing the exception to debug output; fields
        /// already written are not rolled back.
        /// </summary>
        private bool GetResponseToObject(string xmlMessage, string MessageNamespace, ref DRADEVIO.OpenApiSDKv3.Outer.Struct.cDevPanelGetAppScreenOPDataForProxy OutData)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // Setting the resolver to null stops LoadXml from fetching external DTDs or entities
            // that the reply refers to.
            xmlDocument.XmlResolver = null;
            try
            {
                // A reply that is not well-formed XML makes LoadXml throw, so nothing is written
                // to OutData in that case.
                xmlDocument.LoadXml(xmlMessage);
                XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
                xmlNamespaceManager.AddNamespace("m", MessageNamespace);
                // Title is read from a path starting at the document, while the button fields
                // below are read relative to each ButtonInfo node.
                OutData.AppInnerInfo.AppInfo.SetupScrn.Title = CMessageUtility.GetNodeStr(xmlDocument,xmlNamespaceManager,"/ExtensionSettingInfo/Title");
                // ItemNum is read from the button list's ArraySize; for example, ArraySize 3 gives
                // a SetUpItem array of three elements.
                OutData.AppInnerInfo.AppInfo.SetupScrn.ItemNum = CMessageUtility.GetNodeInt(xmlDocument,xmlNamespaceManager,"/ExtensionSettingInfo/ButtonInfoList/ArraySize");
                // The array length comes from ArraySize, not from the number of ButtonInfo nodes;
                // a negative ArraySize makes this allocation throw, so the method returns false.
                OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem = new cSetupItem[OutData.AppInnerInfo.AppInfo.SetupScrn.ItemNum];
                // The // form finds ButtonInfo elements under any
                // ExtensionSettingInfo/ButtonInfoList in the reply, and they are visited in
                // document order.
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//ExtensionSettingInfo/ButtonInfoList/ButtonInfo", xmlNamespaceManager);
                int index = 0;
                // index is the array position, not the button's own Index, so the third ButtonInfo
                // node lands in SetUpItem[2] even if its Index element holds 7. With more nodes
                // than ArraySize, the write past the end throws and the method returns false. With
                // fewer nodes, the trailing elements keep their initial values.
                foreach (XmlNode item in xmlNodeList)
                {
                    // Index is read first, so if a later step for this button throws, this element
                    // already holds its Index.
                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].Index = CMessageUtility.GetNodeItemInt(item, "/ButtonInfo/Index");
                    string buttonType = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/ButtonType");
                    // A missing ButtonType and an unknown ButtonType are both mapped to Unidentified, so
                    // callers cannot tell the two cases apart.
                    if (buttonType != null)
                    {
                        // String switches compare exactly and are case-sensitive, so "ShowEnable"
                        // maps to ShowEnable while "showenable" falls through to Unidentified.
                        switch (buttonType)
                        {
                            case "Hide":
                                {
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].Show = eSetupItemShow.Hide;
                                    break;
                                }
                            case "ShowDisable":
                                {
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].Show = eSetupItemShow.ShowDisable;
                                    break;
                                }
                            case "ShowEnable":
                                {
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].Show = eSetupItemShow.ShowEnable;
                                    break;
                                }
                            case "ShowEnableMandatory":
                                {
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].Show = eSetupItemShow.ShowEnableMandatory;
                                    break;
                                }
                            default:
                                {
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].Show = eSetupItemShow.Unidentified;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].Show = eSetupItemShow.Unidentified;
                    }
                    // Title and ThisSchema are written for every button, whatever its ButtonType
                    // or InputType.
                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].Title = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/Name");
                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].ThisSchema = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/Schema");
                    // Only the info block that matches this input type is written for a button,
                    // and the other three blocks of the same element are left as they were.
                    string inputType = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/InputType");
                    if (inputType != null)
                    {
                        switch (inputType)
                        {
                            // For DateTime, the default and the format are each mapped to Unidentified when
                            // they are missing or unrecognised.
                            case "DateTime":
                                {
                                    // UI is set before the DateTime fields are read, so if a read
                                    // throws partway through, UI still says DateTime.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].UI = eSetupItemUI.DateTime;
                                    // For example, Default "DeviceTime" gives
                                    // eDateTimeInfoDefault.DeviceTime and "Undefined" gives
                                    // eDateTimeInfoDefault.Undefined, which is a different value
                                    // from Unidentified.
                                    string dateTimeDefault = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/DateTimeInfo/Default");
                                    if (dateTimeDefault != null)
                                    {
                                        switch (dateTimeDefault)
                                        {
                                            case "DeviceTime":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Default = eDateTimeInfoDefault.DeviceTime;
                                                    break;
                                                }
                                            case "Undefined":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Default = eDateTimeInfoDefault.Undefined;
                                                    break;
                                                }
                                            default:
                                                {
                                                    // Any other Default text, such as a lowercase
                                                    // "devicetime", ends here because the match is
                                                    // exact.
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Default = eDateTimeInfoDefault.Unidentified;
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Default = eDateTimeInfoDefault.Unidentified;
                                    }
                                    // Each of the five recognised codes maps to the
                                    // eDateTimeInfoType member with the same name.
                                    string dateTimeType = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/DateTimeInfo/Type");
                                    if (dateTimeType != null)
                                    {
                                        // For example, Type "Time2" gives eDateTimeInfoType.Time2,
                                        // while "Time3" gives Unidentified.
                                        switch (dateTimeType)
                                        {
                                            case "Date":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Type = eDateTimeInfoType.Date;
                                                    break;
                                                }
                                            case "DateTime1":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Type = eDateTimeInfoType.DateTime1;
                                                    break;
                                                }
                                            case "DateTime2":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Type = eDateTimeInfoType.DateTime2;
                                                    break;
                                                }
                                            case "Time1":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Type = eDateTimeInfoType.Time1;
                                                    break;
                                                }
                                            case "Time2":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Type = eDateTimeInfoType.Time2;
                                                    break;
                                                }
                                            default:
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Type = eDateTimeInfoType.Unidentified;
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Type = eDateTimeInfoType.Unidentified;
                                    }
                                    // Message is stored as read, whether or not Default and Type
                                    // were recognised.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].DateTimeInfo.Message = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/DateTimeInfo/Message");
                                    break;
                                }
                            case "Numeric":
                                {
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].UI = eSetupItemUI.Numeric;
                                    // Default, Min and Max are stored as read; nothing here checks
                                    // that Default lies between Min and Max, or that Min is not
                                    // above Max.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.Default = CMessageUtility.GetNodeItemInt(item, "/ButtonInfo/NumericInfo/Default");
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.MinimumNum = CMessageUtility.GetNodeItemInt(item, "/ButtonInfo/NumericInfo/Min");
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.MaximumNum = CMessageUtility.GetNodeItemInt(item, "/ButtonInfo/NumericInfo/Max");
                                    // Type sets ShowType. The same four codes are recognised here
                                    // as for StringInfo below, but they map onto the separate
                                    // eNumericInfoShowType enum.
                                    string numericType = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/NumericInfo/Type");
                                    if (numericType != null)
                                    {
                                        switch (numericType)
                                        {
                                            case "Asterisk":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.ShowType = eNumericInfoShowType.Asterisk;
                                                    break;
                                                }
                                            case "HideSpacePad":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.ShowType = eNumericInfoShowType.HideSpacePad;
                                                    break;
                                                }
                                            case "Normal":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.ShowType = eNumericInfoShowType.Normal;
                                                    break;
                                                }
                                            case "NormalSpacePad":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.ShowType = eNumericInfoShowType.NormalSpacePad;
                                                    break;
                                                }
                                            default:
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.ShowType = eNumericInfoShowType.Unidentified;
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.ShowType = eNumericInfoShowType.Unidentified;
                                    }
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].NumericInfo.Message = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/NumericInfo/Message");
                                    break;
                                }
                            // The Selection input type reads from the EnumInfo element and is
                            // stored as eSetupItemUI.Selection.
                            case "Selection":
                                {
                                    // UI is set to Selection before the list is read, so a
                                    // selection list that fails to parse still leaves the button
                                    // marked as Selection.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].UI = eSetupItemUI.Selection;
                                    // Default is stored as the integer read from the reply and is
                                    // not checked against the selections read below.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].SelectInfo.Default = CMessageUtility.GetNodeItemInt(item, "/ButtonInfo/EnumInfo/Default");
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].SelectInfo.Message = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/EnumInfo/Message");
                                    // As with the buttons, SelectionNum comes from ArraySize and
                                    // sets the array length, and a negative value makes the
                                    // allocation throw.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].SelectInfo.SelectionNum = CMessageUtility.GetNodeItemInt(item, "/ButtonInfo/EnumInfo/SelectionInfoList/ArraySize");
                                    // For example, ArraySize 4 allocates Selection[0] to
                                    // Selection[3], and each SelectionInfo node then fills the
                                    // next slot.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].SelectInfo.Selection = new cSelection[OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].SelectInfo.SelectionNum];
                                    // The list is requested from the current ButtonInfo node
                                    // rather than from the whole document.
                                    XmlNodeList selectionNodes = CMessageUtility.GetNodeItemList(item, "/ButtonInfo/EnumInfo/SelectionInfoList/SelectionInfo");
                                    int selectionIndex = 0;
                                    // selectionIndex restarts at zero for each button and follows
                                    // document order. More SelectionInfo nodes than SelectionNum
                                    // make the write past the end throw, which ends the whole
                                    // parse with false.
                                    foreach (XmlNode selectionItem in selectionNodes)
                                    {
                                        // Index, Name and Schema are stored as read, and Index may
                                        // differ from the position selectionIndex.
                                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].SelectInfo.Selection[selectionIndex].Index = CMessageUtility.GetNodeItemInt(selectionItem, "/SelectionInfo/Index");
                                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].SelectInfo.Selection[selectionIndex].Name = CMessageUtility.GetNodeItemStr(selectionItem, "/SelectionInfo/Name");
                                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].SelectInfo.Selection[selectionIndex].Schema = CMessageUtility.GetNodeItemStr(selectionItem, "/SelectionInfo/Schema");
                                        selectionIndex++;
                                    }
                                    break;
                                }
                            // KeyboardType and the display Type are mapped separately, and each
                            // becomes Unidentified when it is missing or unrecognised.
                            case "String":
                                {
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].UI = eSetupItemUI.String;
                                    // Default is kept as a string here, unlike the integer
                                    // defaults of the Numeric and Selection types.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.Default = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/StringInfo/Default");
                                    // KeyboardType accepts only "Ascii" and "Device"; anything
                                    // else, including "ASCII", becomes Unidentified.
                                    string keyboardType = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/StringInfo/KeyboardType");
                                    if (keyboardType != null)
                                    {
                                        switch (keyboardType)
                                        {
                                            case "Ascii":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.KeyboardType = eStringInfoKeyboardType.Ascii;
                                                    break;
                                                }
                                            case "Device":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.KeyboardType = eStringInfoKeyboardType.Device;
                                                    break;
                                                }
                                            default:
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.KeyboardType = eStringInfoKeyboardType.Unidentified;
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.KeyboardType = eStringInfoKeyboardType.Unidentified;
                                    }
                                    // Min and Max are stored as lengths, without checking them
                                    // against each other or against Default.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.MinimumLength = CMessageUtility.GetNodeItemInt(item, "/ButtonInfo/StringInfo/Min");
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.MaximumLength = CMessageUtility.GetNodeItemInt(item, "/ButtonInfo/StringInfo/Max");
                                    // For example, Type "NormalSpacePad" gives
                                    // eStringInfoShowType.NormalSpacePad, and an empty string
                                    // falls to Unidentified because it matches no case.
                                    string stringType = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/StringInfo/Type");
                                    if (stringType != null)
                                    {
                                        switch (stringType)
                                        {
                                            case "Asterisk":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.ShowType = eStringInfoShowType.Asterisk;
                                                    break;
                                                }
                                            case "HideSpacePad":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.ShowType = eStringInfoShowType.HideSpacePad;
                                                    break;
                                                }
                                            case "Normal":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.ShowType = eStringInfoShowType.Normal;
                                                    break;
                                                }
                                            case "NormalSpacePad":
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.ShowType = eStringInfoShowType.NormalSpacePad;
                                                    break;
                                                }
                                            default:
                                                {
                                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.ShowType = eStringInfoShowType.Unidentified;
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.ShowType = eStringInfoShowType.Unidentified;
                                    }
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].StringInfo.Message = CMessageUtility.GetNodeItemStr(item, "/ButtonInfo/StringInfo/Message");
                                    break;
                                }
                            default:
                                {
                                    // Matching is case-sensitive, so "numeric" lands here and only
                                    // UI is set for this button.
                                    OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].UI = eSetupItemUI.Unidentified;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        OutData.AppInnerInfo.AppInfo.SetupScrn.SetUpItem[index].UI = eSetupItemUI.Unidentified;
                    }
                    // index advances once per ButtonInfo node whatever its input type, so array
                    // positions stay aligned with document order.
                    index++;
                }
                // True only means every ButtonInfo node was processed without an exception;
                // unrecognised codes never cause a false result.
                return true;
            }
            catch (Exception ex)
            {
                // The exception goes only to debug output; the caller sees false, and Execute
                // turns that into -7.
                Debug.WriteLine(ex);
                return false;
            }
        }
    }
}
