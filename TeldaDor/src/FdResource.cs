/*
 * Looks up localized display strings for a Windows Forms font-management screen and turns printer
 * font attributes and log values into those strings. It uses one shared ResourceManager held in
 * the static rm field. Initialize must run before any lookup, because every lookup method reads
 * rm. GetString turns a dotted key into one with underscores and catches the listed lookup errors,
 * returning null; the enum and number converters go through it and return null for unmapped
 * values. The list-view helpers pair header captions with column widths that must keep the same
 * order and count, and ResourceSetting walks a control tree, assigning Text and tooltips from keys
 * built from a namespace and each control's name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;

namespace TeldaDor
{
    /// <summary>
    /// FDで使用するリソース文字列操作クラスです
    /// </summary>
    /// <remarks></remarks>
    public class FdResource
    {
        #region "メンバーフィールド"

        /// <summary> ResourceManager宣言 </summary>
        static ResourceManager rm;

        /// <summary>
        /// Shared with the main form, so one switch setting controls this class's trace output too.
        /// It is copied when the class is first used, so MainForm.TrcSwitch must already be
        /// assigned by then, or every trace call here would dereference null.
        /// </summary>
        static TraceSwitch trcSwitch = MainForm.TrcSwitch;
        #endregion

        #region "コンストラクタ"
        // コンストラクタ
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <remarks></remarks>
        public FdResource()
            : base()
        {

        }
        #endregion

        #region "メンバメソッド"
        /// <summary>
        /// リソースマネージャの初期化
        /// </summary>
        /// <remarks></remarks>
        public static void Initialize()
        {
            // Calling this more than once does no harm: the null check keeps the first manager, so
            // repeated calls neither reload resources nor discard its cache.
            try
            {
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdResource.Initialize] Initialize");
                if (rm == null)
                {

                    // The ResourceManager constructor does not check that the named resources
                    // exist. A wrong base name therefore surfaces later, on the first GetString,
                    // as MissingManifestResourceException, not here.
                    rm = new ResourceManager("TeldaDor.Resources", typeof(MainForm).Assembly);
                }
            }
            catch (ArgumentNullException ArguNullEx)
            {
                // If this branch is taken, rm stays null and every later lookup that dereferences
                // it fails.
                Trace.WriteLineIf(trcSwitch.TraceError, "[FdResource.Initialize] : " + ArguNullEx.ToString());
            }
        }
        /// <summary>
        /// 名前で指定されたリソースを文字列として返します
        /// </summary>
        /// <param name="name">リソースの名前</param>
        /// <returns>指定リソースのアプリケーション言語による文字列表現を格納したString。 リソースが見つからない場合は、空白（null）。</returns>
        public static string GetString(string name)
        {
            // Null is returned both when the key is absent and when one of the caught exceptions
            // occurs, so callers cannot tell the two apart.
            string s = null;
            try
            {
                // Keys are stored with underscores, so a dotted name such as "MainForm.btnOK" is
                // looked up as "MainForm_btnOK". This overload looks up in the current UI culture.
                s = rm.GetString(getNormalizedNamespace(name));
                Trace.WriteLineIf(trcSwitch.TraceVerbose, string.Format("[FdHelp.GetHelpUrl] GetString : name = {0}, string = {1}", name, s));

            }
            catch (ArgumentNullException ArguNullEx)
            {
                // This cannot come from a null name, since normalization turns null into an empty
                // key before the lookup.
                Trace.WriteLineIf(trcSwitch.TraceError, "[FdResource.GetString] : Error = " + ArguNullEx.ToString());
            }
            catch (InvalidOperationException InvalidOperEx)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FdResource.GetString] : Error = " + InvalidOperEx.ToString());
            }
            catch (MissingManifestResourceException MissManifestResErr)
            {
                // Raised when neither the requested culture nor the neutral fallback resources can
                // be found, for example after a wrong base name in Initialize.
                Trace.WriteLineIf(trcSwitch.TraceError, "[FdResource.GetString] : Error = " + MissManifestResErr.ToString());
            }
            return s;
        }
        /// <summary>
        /// 名前と地域情報を検索して指定させれたリソースを文字列として返します
        /// </summary>
        /// <param name="name">リソースの名前。</param>
        /// <param name="Culture">リソースのカルチャ。 ローカライズされたリソースにアクセスするには、Nothing（VBのみ）または CultureInfo.CurrentUICulture を渡します。 親カルチャから継承するのではなく、常にインバリアント カルチャからリソースを取得する場合は、 CultureInfo.InvariantCulture を渡します。</param>
        /// <returns>名前付きリソースの値。見つからない場合は Nothing</returns>
        /// <remarks></remarks>
        public static string GetString(string name, CultureInfo Culture)
        {
            string s = null;
            try
            {
                // Same steps as the one-argument overload but with an explicit culture; a null
                // culture makes ResourceManager fall back to the current UI culture.
                s = rm.GetString(getNormalizedNamespace(name), Culture);
                Trace.WriteLineIf(trcSwitch.TraceVerbose, string.Format("[FdHelp.GetHelpUrl] GetString : name = {0}, string = {1}", name, s));

            }
            catch (ArgumentNullException ArguNullEx)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FdResource.GetString] : Error = " + ArguNullEx.ToString());
            }
            catch (InvalidOperationException InvalidOperEx)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FdResource.GetString] : Error = " + InvalidOperEx.ToString());
            }
            catch (MissingManifestResourceException MissManifestResErr)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[FdResource.GetString] : Error = " + MissManifestResErr.ToString());
            }
            return s;
        }


        /// <summary>
        /// リストビューに表示する空きデータ用の文字列
        /// </summary>
        /// <returns></returns>
        public static string GetListViewSpaceChar()
        {
            // Placeholder for list cells that have no value; GetHeightToString returns it for
            // scalable fonts.
            return "-";
        }
        /// <summary>
        /// CSVファイルの区切り文字列
        /// </summary>
        /// <returns></returns>
        public static string GetCSVDelimiterChar()
        {
            return ",";
        }
        /// <summary>
        /// CRとLFの結合文字列
        /// </summary>
        /// <returns></returns>
        public static string GetCRAndLFString()
        {
            return "\r\n";
        }

        /// <summary>フォントリストビューのヘッダー文字列配列を取得</summary>
        /// <param name="bShowDetail">真の場合、他のフォント情報も表示</param>
        /// <returns>フォントリストビューのヘッダー文字列配列</returns>
        /// <remarks>フォントリストビューのヘッダー文字列配列を取得します</remarks>
        public static string[] GetHeaderStringArrayOfFontListView(bool bShowDetail)
        {
            // Keeps the one-flag signature working by turning the font-number column off.
            return GetHeaderStringArrayOfFontListView(false, bShowDetail);
        }


        /// <summary>フォントリストビューのヘッダー文字列配列を取得</summary>
        /// <param name="bShowDetail">真の場合、他のフォント情報も表示</param>
        /// <returns>フォントリストビューのヘッダー文字列配列</returns>
        /// <remarks>フォントリストビューのヘッダー文字列配列を取得します</remarks>
        public static string[] GetHeaderStringArrayOfFontListView(bool bShowFontNumber, bool bShowDetail)
        {
            // Unlike GetString, the lookups below read rm directly, with no key normalization and
            // no exception handling.
            Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdHelp.GetHeaderStringArrayOfFontListView] GetHeaderStringArrayOfFontListView");
            string[] sHeaderStringArray = null;
            // フォントリストの項目作成			
            StringCollection sheaderString = new StringCollection();
            // Keys here must already use underscores; a missing key adds a null caption instead of
            // raising an error.
            sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader01"));
            sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader02"));
            sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader03"));
            // Key 04 is not used: the fourth caption is key 05 and the fifth is key 06.
            sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader05"));
            sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader06"));
            if (bShowFontNumber)
            {
                // The font-number column (key 11) goes in sixth place, before the detail columns,
                // so the detail columns shift one place to the right when it is shown.
                sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader11"));

            }
            if (bShowDetail)
            {
                // Four detail columns, keys 07 to 10. The total is 5, 6, 9 or 10 captions; with
                // both flags true the key order is 01, 02, 03, 05, 06, 11, 07, 08, 09, 10.
                sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader07"));
                sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader08"));
                sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader09"));
                sheaderString.Add(rm.GetString("TeldaDor_String_MNFontLVHeader10"));
            }
            // StringCollection has no ToArray, so the items are copied into an array of exactly
            // the collected size.
            sHeaderStringArray = new string[sheaderString.Count];
            sheaderString.CopyTo(sHeaderStringArray, 0);
            return sHeaderStringArray;
        }


        /// <summary>フォントリストビューのヘッダー幅配列取得</summary>
        /// <param name="bShowDetail">真の場合、他のフォント情報も表示</param>
        /// <returns>フォントヘッダー幅配列</returns>
        /// <remarks>フォントリストビューのヘッダー幅配列を取得します</remarks>
        public static int[] GetHeaderIntArrayOfFontListView(bool bShowDetail)
        {
            // Keeps the one-flag signature working by turning the font-number column off, matching
            // the caption overload.
            return GetHeaderIntArrayOfFontListView(false, bShowDetail);
        }


        /// <summary>フォントリストビューのヘッダー幅配列取得</summary>
        /// <param name="bShowFontNumber">真の場合、フォント番号を表示します</param>
        /// <param name="bShowDetail">真の場合、他のフォント情報も表示</param>
        /// <returns>フォントヘッダー幅配列</returns>
        /// <remarks>フォントリストビューのヘッダー幅配列を取得します</remarks>
        public static int[] GetHeaderIntArrayOfFontListView(bool bShowFontNumber, bool bShowDetail)
        {
            Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdHelp.GetHeaderIntArrayOfFontListView] GetHeaderIntArrayOfFontListView");
            int[] iHeaderIntegerArray = null;
            // The width array has to line up with the header array: five widths for the five
            // headers, six with the font number, ten with the font number and the details.
            if (!bShowFontNumber && !bShowDetail)
            {
                // The fourth column, which lines up with caption key 05, is the wide one: 170 in
                // the compact layouts and 140 when the detail columns are shown.
                iHeaderIntegerArray = new int[] { 65, 65, 65, 170, 65 };
            }
            else if (bShowFontNumber && bShowDetail)
            {
                // Ten widths: the sixth (60) is the font-number column and the last four (80 each)
                // are the detail columns.
                iHeaderIntegerArray = new int[] { 60, 60, 60, 140, 60, 60, 80, 80, 80, 80 };
            }
            else if (bShowFontNumber)
            {
                // Six widths: the compact layout plus 65 for the font-number column.
                iHeaderIntegerArray = new int[] { 65, 65, 65, 170, 65, 65 };
            }
            else if (bShowDetail)
            {
                // The case with details but no font number has nine widths: the five base columns,
                // then four of 80, lining up with keys 07 to 10.
                iHeaderIntegerArray = new int[] { 60, 60, 60, 140, 60, 80, 80, 80, 80 };
            }
            // The four branches cover every combination of the two flags, so the result is never
            // null.
            return iHeaderIntegerArray;
        }


        /// <summary>ログリストビューのヘッダー文字列配列を取得</summary>
        /// <returns>ログリストビューのヘッダー文字列配列</returns>
        /// <remarks>ログリストビューのヘッダー文字列配列を取得します</remarks>
        public static string[] GetHeaderStringArrayOfLogListView()
        {
            Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdHelp.GetHeaderStringArrayOfLogListView] GetHeaderStringArrayOfLogListView");
            // Eight captions in display order. Key 06 is skipped and key 09 sits in sixth place,
            // so the key numbers do not follow the column order. Like the font headers, these read
            // rm directly.
            string[] sHeaderStringArray = new string[] {
                rm.GetString("TeldaDor_String_MNLogLVHeader01"),
                rm.GetString("TeldaDor_String_MNLogLVHeader02"),
                rm.GetString("TeldaDor_String_MNLogLVHeader03"),
                rm.GetString("TeldaDor_String_MNLogLVHeader04"),
                rm.GetString("TeldaDor_String_MNLogLVHeader05"),
                rm.GetString("TeldaDor_String_MNLogLVHeader09"),
                rm.GetString("TeldaDor_String_MNLogLVHeader07"),
                rm.GetString("TeldaDor_String_MNLogLVHeader08")};
            return sHeaderStringArray;
        }


        /// <summary>ログリストビューのヘッダー幅配列取得</summary>
        /// <returns>ログヘッダー幅配列</returns>
        /// <remarks>ログリストビューのヘッダー幅配列を取得します</remarks>
        public static int[] GetHeaderIntArrayOfLogListView()
        {
            Trace.WriteLineIf(trcSwitch.TraceInfo, "[FdHelp.GetHeaderIntArrayOfLogListView] GetHeaderIntArrayOfLogListView");
            // Eight widths, one per caption above and in the same order; the first column is 120
            // and the seventh 140.
            int[] iHeaderIntegerArray = new int[] { 120, 80, 60, 60, 60, 60, 140, 60 };
            return iHeaderIntegerArray;
        }
        /// <summary>フォントの言語を文字列に変換します。</summary>
        /// <param name="pdlType">言語</param>
        /// <returns>言語の文字列型。</returns>
        /// <remarks>フォントの言語を文字列に変換します。</remarks>
        public static string GetPDLTypeToString(FdPdlType pdlType)
        {
            string sPDLType = null;
            // A PDL type not listed below returns null.
            switch (pdlType)
            {
                case FdPdlType.PCL5:
                    sPDLType = GetString("TeldaDor_String_MNPCL");
                    break;
                case FdPdlType.PS:
                    sPDLType = GetString("TeldaDor_String_MNPostScript");
                    break;
				case FdPdlType.OOXML:
					// OOXML is looked up through FdTxtResource rather than this class's GetString,
					// so its caption comes from that class and not from rm.
					sPDLType = FdTxtResource.GetString("TeldaDor_String_MNOOXML");
					break;
            }

            return sPDLType;
        }


        /// <summary>ファイルの種類を文字列に変換します。</summary>
        /// <param name="fileType">ファイルの種類</param>
        /// <returns>ファイルの種類の文字列型。</returns>
        /// <remarks>ファイルの種類を文字列に変換します。</remarks>
        public static string GetFileTypeToString(FdFileType fileType)
        {
            string sFileType = null;
            // Only fonts and macros have captions, and the macro entry uses the form caption key;
            // any other file type returns null.
            switch (fileType)
            {
                case FdFileType.Font:
                    sFileType = GetString("TeldaDor_String_MNFont");
                    break;
                case FdFileType.Macro:
                    sFileType = GetString("TeldaDor_String_MNForm");
                    break;
            }

            return sFileType;
        }
        /// <summary>フォントの出力先を文字列に変換します。</summary>
        /// <param name="source">出力先</param>
        /// <returns>出力先の文字列型。</returns>
        /// <remarks>フォントの出力先を文字列に変換します。</remarks>
        public static string GetSourceToString(FdSource source)
        {
            string sSource = null;
            // Sources other than internal, RAM and HDD return null.
            switch (source)
            {
                case FdSource.Internal:
                    sSource = GetString("TeldaDor_String_MNInternal");
                    break;
                case FdSource.Ram:
                    sSource = GetString("TeldaDor_String_MNRAM");
                    break;
                case FdSource.Hdd:
                    sSource = GetString("TeldaDor_String_MNHDD");
                    break;
            }

            return sSource;
        }
        /// <summary>フォントのピッチを文字列に変換します。</summary>
        /// <param name="pitch">ピッチ</param>
        /// <returns>ピッチの文字列型。</returns>
        /// <remarks>フォントのピッチを文字列に変換します。</remarks>
        public static string GetPitchToString(float pitch, bool scalable)
        {
            if (!scalable)
            {
                // A fixed-pitch value is formatted with the current culture, so 10.5 may show as
                // "10,5" where the comma is the decimal separator.
                return pitch.ToString();
            }
            else
            {
                // Scalable fonts have no single pitch, so a localized word is shown instead of a
                // number.
                return GetString("TeldaDor_String_MNScalable");
            }
        }
        /// <summary>フォントのフォントの高さを文字列に変換します。</summary>
        /// <param name="height">フォントの高さ</param>
        /// <returns>フォントの高さの文字列型。</returns>
        /// <remarks>フォントの高さを文字列に変換します。。</remarks>
        public static string GetHeightToString(float height, bool scalable)
        {
            if (!scalable)
            {
                // Uses the same culture-dependent formatting as the pitch.
                return height.ToString();
            }
            else
            {
                // スケーラブルの場合はブランクを表示
                return GetListViewSpaceChar();
            }
        }
        /// <summary>フォントの印刷方向を文字列に変換します。</summary>
        /// <param name="orientation">印刷方向</param>
        /// <returns>印刷方向の文字列型。</returns>
        /// <remarks>フォントの印刷方向を文字列に変換します。</remarks>
        public static string GetOrientationToString(FdOrientation orientation)
        {
            string sOrientation = null;
            // Orientations other than portrait and landscape return null.
            switch (orientation)
            {
                case FdOrientation.Portrait:
                    sOrientation = GetString("TeldaDor_String_MNPortrait");
                    break;
                case FdOrientation.Landscape:
                    sOrientation = GetString("TeldaDor_String_MNLandscape");
                    break;
            }

            return sOrientation;
        }
        /// <summary>フォントの太さを文字列に変換します。</summary>
        /// <param name="weight">太さ</param>
        /// <returns>太さの文字列型。</returns>
        /// <remarks>フォントの太さを文字列に変換します。</remarks>
        public static string GetWeightToString(SByte weight)
        {
            string sExtWeight = null;
            // Weights -7 to 7 map to keys 01 to 15, where the key number is the weight plus 8: -7
            // gives 01, 0 gives 08 and 7 gives 15. Any other value returns null.
            switch (weight)
            {
                case -7:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight01");
                    break;
                case -6:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight02");
                    break;
                case -5:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight03");
                    break;
                case -4:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight04");
                    break;
                case -3:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight05");
                    break;
                case -2:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight06");
                    break;
                case -1:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight07");
                    break;
                case 0:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight08");
                    break;
                case 1:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight09");
                    break;
                case 2:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight10");
                    break;
                case 3:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight11");
                    break;
                case 4:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight12");
                    break;
                case 5:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight13");
                    break;
                case 6:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight14");
                    break;
                case 7:
                    sExtWeight = GetString("TeldaDor_String_MNCharWeight15");
                    break;
            }
            return sExtWeight;
        }
        /// <summary>結果を文字列に変換します。</summary>
        /// <param name="result">結果</param>
        /// <returns>結果の文字列。</returns>
        /// <remarks>結果を文字列に変換します。</remarks>
        public static string GetResultToString(int result)
        {
            string sResult = null;
            // Only codes 0 and 1 are mapped; any other code returns null.
            switch (result)
            {
                case 0:
                    sResult = GetString("TeldaDor_String_MNSuccess");
                    break;
                case 1:
                    sResult = GetString("TeldaDor_String_MNError");
                    break;
            }
            return sResult;
        }
        /// <summary>処理内容を文字列に変換します。</summary>
        /// <param name="operationType">処理内容</param>
        /// <returns>処理内容の文字列。</returns>
        /// <remarks>処理内容を文字列に変換します。</remarks>
        public static string GetOperationTypeToString(FdOprtType operationType)
        {
            string sOperationType = null;
            // Operations other than download and delete return null.
            switch (operationType)
            {
                case FdOprtType.Download:
                    sOperationType = GetString("TeldaDor_String_MNDownload");
                    break;
                case FdOprtType.Delete:
                    sOperationType = GetString("TeldaDor_String_MNDelete");
                    break;
            }
            return sOperationType;
        }
        /// <summary>処理結果を文字列に変換します。</summary>
        /// <param name="result">結果</param>
        /// <returns>結果の文字列。</returns>
        /// <remarks>結果を文字列に変換します。</remarks>
        public static string GetResultDetailToString(int result)
        {
            string sResultDetail = null;
            // Uses the same 0/1 codes as GetResultToString but picks a detail message: 0 gives
            // LogError01 and 1 gives LogError02; other codes return null.
            switch (result)
            {
                case 0:
                    sResultDetail = GetString("TeldaDor_String_MNLogError01");
                    break;
                case 1:
                    sResultDetail = GetString("TeldaDor_String_MNLogError02");
                    break;
            }
            return sResultDetail;
        }

        /// <summary>
        /// 指定されたコントロールのテキスト情報にリソースマネージャのテキスト情報を登録する
        /// </summary>
        /// <param name="objControlCollection"></param>
        public static void ResourceSetting(Control.ControlCollection objControlCollection, string myNamespace)
        {
            // Only the controls directly in the collection are visited. Unlike the tooltip
            // overloads, this one neither recurses into child controls nor sets tooltips.
            foreach (Control objControl in objControlCollection)
            {
                // Matching is by exact full type name, so a class derived from Button or Label has
                // a different name and keeps its designer text.
                string control_Type = objControl.GetType().ToString();
                if (control_Type == "System.Windows.Forms.GroupBox"
                    || control_Type == "System.Windows.Forms.Label"
                    || control_Type == "System.Windows.Forms.LinkLabel"
                    || control_Type == "System.Windows.Forms.Button"
                    || control_Type == "System.Windows.Forms.CheckBox"
                    || control_Type == "System.Windows.Forms.RadioButton")
                {
                    // A control whose name contains "_No" anywhere keeps its text; for example, a
                    // label named lblValue_No is skipped.
                    if (objControl.Name.LastIndexOf("_No") < 0)
                    {
                        // The key is the namespace plus the control name, made into underscores by
                        // GetString: "FormMain" and "btnOK" give "FormMain_btnOK". If the key is
                        // missing, the null from GetString is assigned.
                        objControl.Text = FdResource.GetString(myNamespace + "." + objControl.Name);
                    }
                }
            }
        }
        /// <summary>
        /// 指定されたコントロールのテキスト情報にリソースマネージャのテキスト情報を登録する
        /// </summary>
        /// <param name="objControlCollection"></param>
        /// <param name="objToolTip">ツールチップに登録するフォーム</param>
        public static void ResourceSetting(Control.ControlCollection objControlCollection, ToolTip objToolTip, string myNamespace)
        {
            foreach (Control objControl in objControlCollection)
            {
                string control_Type = objControl.GetType().ToString();
                if (control_Type == "System.Windows.Forms.GroupBox"
                    || control_Type == "System.Windows.Forms.Label"
                    || control_Type == "System.Windows.Forms.LinkLabel"
                    || control_Type == "System.Windows.Forms.Button"
                    || control_Type == "System.Windows.Forms.CheckBox"
                    || control_Type == "System.Windows.Forms.RadioButton")
                {
                    if (objControl.Name.LastIndexOf("_No") < 0)
                    {
                        objControl.Text = FdResource.GetString(myNamespace + "." + objControl.Name);
                    }
                }
                // GetToolTip gives an empty string when the control has no tooltip.
                string sToolTipText = objToolTip.GetToolTip(objControl);
                // The tooltip is replaced when the control has a name or already has a tooltip, so
                // every named control gets one, including types skipped above. The key adds
                // ".ToolTip", e.g. "FormMain_btnOK_ToolTip".
                if (sToolTipText != "" || objControl.Name != "")
                {
                    objToolTip.SetToolTip(objControl, FdResource.GetString(myNamespace + "." + objControl.Name + ".ToolTip"));
                }
                // Recursing into each control's children reaches controls inside group boxes and
                // panels. The walk is depth-first over the whole tree and uses the same namespace
                // at every level.
                FdResource.ResourceSetting(objControl.Controls, objToolTip, myNamespace);
            }
        }
        /// <summary>リソースマネージャによる表示文字列説明</summary>
        /// <param name="objControlCollection">コントロールコレクション</param>
        /// <param name="objToolTip">ツールチップ</param>
        /// <param name="myNamespace">リソース情報の名前空間</param>
        /// <param name="Culture">リソースのカルチャ</param>
        /// <remarks>リソースマネージャによる表示文字列説明</remarks>
        public static void ResourceSetting(Control.ControlCollection objControlCollection, ToolTip objToolTip, string myNamespace, CultureInfo Culture)
        {
            foreach (Control objControl in objControlCollection)
            {
                string control_Type = objControl.GetType().ToString();
                if (control_Type == "System.Windows.Forms.GroupBox"
                    || control_Type == "System.Windows.Forms.Label"
                    || control_Type == "System.Windows.Forms.LinkLabel"
                    || control_Type == "System.Windows.Forms.Button"
                    || control_Type == "System.Windows.Forms.CheckBox"
                    || control_Type == "System.Windows.Forms.RadioButton")
                {
                    if (objControl.Name.LastIndexOf("_No") < 0)
                    {
                        // Same steps as the overload without a culture, but every lookup uses the
                        // given culture, so a form can be relabeled in a language other than the
                        // current UI culture.
                        objControl.Text = FdResource.GetString(myNamespace + "." + objControl.Name, Culture);
                    }
                }
                string sToolTipText = objToolTip.GetToolTip(objControl);
                if (sToolTipText != "" || objControl.Name != "")
                {
                    objToolTip.SetToolTip(objControl, FdResource.GetString(myNamespace + "." + objControl.Name + ".ToolTip", Culture));
                }
                // The culture is passed down with the recursion, so child controls use the same
                // language as their parent.
                FdResource.ResourceSetting(objControl.Controls, objToolTip, myNamespace, Culture);
            }
        }
        /// <summary>
        /// コントロールのNmaespaceを正規化する
        /// </summary>
        /// <param name="target">コントロールのNamespace</param>
        /// <returns>正規化したNamespace</returns>
        private static string getNormalizedNamespace(string target)
        {
            // A null target becomes an empty key, so the lookup never receives null.
            if (target == null)
            {
                return "";
            }
            // Every dot becomes an underscore to match the stored key names; for example,
            // "A.B.ToolTip" becomes "A_B_ToolTip".
            return target.Replace(".", "_");
        }

        #endregion
    }
}
