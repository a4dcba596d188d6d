/*
 * Provides the port-number panel for a device's registration settings. The constructor reads a
 * display-language value from the local-machine registry, records whether it is one of six
 * supported locale strings, and initializes FdResource. The Load handler then uses that flag to
 * fetch the title, control texts and tooltips either in the current UI culture or in "en".
 * SetTargetData copies the bean's "RawPort" into the text box, and UpdateTargetData writes it back
 * only when it parses to 1–65535. GetErrorControl and GetErrorMessage supply the text box and
 * message that go with a rejected value.
 */
using System;
using System.Windows.Forms;
using DRADEVIO.bt.psda.Core.PluginAppInterface.pluginInterface;
using DRADEVIO.bt.psda.Core.DataContainer.BeanDefine;
using System.Globalization;
using Microsoft.Win32;

namespace TeldaDor.PluginGui.DevicePanel
{
    /// <summary>
    /// ポート番号設定ダイアログクラス。
    /// </summary>
    public partial class PortDialog : UserControl, IDeviceRegistPanel
    {
        /// <summary>起動ダイアログの表示言語キー</summary>
        private string langKey = "Lang";
        /// <summary>PSDAのユーザー言語設定格納のサブキー</summary>
        private string subKey = "SOFTWARE\\DRADEVIO\\PSDAV2\\";
        /// <summary>デフォルトの表示言語</summary>
        private string DefaultDisplayLang = "en";

        /// <summary>
        /// Set once in the constructor and read only when the panel loads; true means the registry
        /// locale matched a supported string exactly.
        /// </summary>
        private bool bCulture = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PortDialog()
        {
            // Must run first so that txtPort and toolTip1 exist before any other member touches
            // them.
            InitializeComponent();

            // ユーザー言語設定のレジストリから取得したJavaのロケール文字列を取得
            string myJavaLocale = this.GetDisplayLang();

            // テキスト文言を取得する際のカルチャを設定。
            // 日本語か英語が設定されている場合は、実行環境のカルチャで文言を取得する。（特に何もしない）
            // 上記言語以外が設定されている場合は、「en（英語）」文言を取得する。
            bCulture = CheckCultureUI(myJavaLocale);

            // Runs during construction, so it always precedes the FdResource lookups made in the
            // Load handler.
            FdResource.Initialize();
        }

        /// <summary>
        /// エラーが検知された時にフォーカスをあてるコントロールの取得
        /// </summary>
        /// <returns>フォーカスをあてるコントロール</returns>
        public Control GetErrorControl()
        {
            return this.txtPort;
        }

        /// <summary>
        /// エラーメッセージを返却
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetErrorMessage()
        {
            // The same key is used whatever the registry locale, and no culture is passed here,
            // unlike in myFormResourceSetting.
            return FdResource.GetString("TeldaDor_String_PWDErrorMsg100");
        }

        /// <summary>
        /// 選択されているデバイス情報をダイアログにセットする。
        /// </summary>
        /// <param name="target">ユーザが選択しているデバイス情報</param>
        public void SetTargetData(Bean target)
        {
            // The stored string is shown without any checking, so an out-of-range value appears as
            // is until UpdateTargetData rejects it.
            string port = target.GetValueAsString("RawPort");

            this.txtPort.Text = port;
        }

        /// <summary>
        /// ダイアログのデバイス情報をユーザが選択しているデバイス情報にセットする。
        /// </summary>
        /// <param name="target">ユーザが選択しているデバイス情報</param>
        /// <param name="isClosing">OKボタンが押されたかどうか.trueの場合はOKボタン押下時、falseの場合はOKボタン以外の時</param>
        /// <returns>true:入力値OK false：入力値NG</returns>
        public bool UpdateTargetData(Bean target, bool isClosing)
        {
            // TryParse fails on empty, non-numeric or beyond-Int32 text; for example "8080"
            // passes, while "0" and "70000" fail the range test.
            int inputPortNum;

            // ポート番号の入力値が16bitの数値範囲内かどうか
            if (Int32.TryParse(this.txtPort.Text, out inputPortNum ) && inputPortNum >= 1 && inputPortNum <= 65535)
            {
                // The original text is stored, not the parsed number, so whitespace or a leading
                // sign that TryParse accepts (" 80", "+80") is kept.
                target.SetValue("RawPort", this.txtPort.Text);

                return true;
            }
            else
            {
                // The target is left unchanged, and isClosing is not consulted, so the same rule
                // applies whether or not OK was pressed.
                return false;
            }
        }

        /// <summary>
        /// ダイアログロード時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PortDialog_Load(object sender, EventArgs e)
        {
            // 名称リソースをセット
            this.myFormResourceSetting();
        }

        /// <summary>
        /// 画面名称リソースをセットする。
        /// </summary>
        private void myFormResourceSetting()
        {
            // Built on every load but used only in the else branch below.
            CultureInfo def = new System.Globalization.CultureInfo(this.DefaultDisplayLang);

            // Timings are in milliseconds: a tip appears after a 1 s hover, stays for 5 s, and
            // takes 0.5 s to move between controls; ShowAlways shows tips even when the form is
            // inactive.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            // テキスト文言を取得する際のカルチャを設定。
            // 日本語か英語が設定されている場合は、実行環境のカルチャで文言を取得する。
            // 上記言語以外が設定されている場合は、「en（英語）」文言を取得する。
            if (bCulture)
            {
                // フォーム名称(実行環境のカルチャ)生成
                this.Text = FdResource.GetString(this.GetType().ToString());

                // コントロールの名称を実行環境のカルチャかつ、ToolTipを付与
                FdResource.ResourceSetting(this.Controls, toolTip1, this.GetType().ToString());
            }
            else
            {
                // フォーム名称(指定カルチャ)生成
                this.Text = FdResource.GetString(this.GetType().ToString(), def);

                // コントロールの名称を指定カルチャかつ、ToolTipを付与
                FdResource.ResourceSetting(this.Controls, toolTip1, this.GetType().ToString(), def);
            }
        }

        /// <summary>
        /// 起動ダイアログの表示言語を取得する。
        /// </summary>
        /// <returns>
        /// ユーザー言語設定のレジストリから取得したJavaのロケール文字列を返します。<br />
        /// 取得できない場合は「en（英語）」を返します。
        /// </returns>
        private string GetDisplayLang()
        {
            // レジストリ値未取得の場合の表示言語
            string JavaLocale = this.DefaultDisplayLang;

            // HKEY_LOCAL_MACHINE\SOFTWARE\DRADEVIO\PSDAV2のキーを取得する
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(this.subKey, false);
            // A missing key leaves "en", which is not in CheckCultureUI's list, so the fixed
            // English culture is used.
            if (regKey != null)
            {
                // The second argument is returned when the value is absent.
                JavaLocale = (string)regKey.GetValue(this.langKey, this.DefaultDisplayLang);
                regKey.Close();
            }

            return JavaLocale;
        }

        /// <summary>
        /// javaロケール文字列をもとに、使用するカルチャを判定し、
        /// 対応言語が設定されている場合は、javaロケールのカルチャ、
        /// 上記言語以外が設定されている場合は、「en（英語）」で文言を取得する
        /// </summary>
        /// <param name="cultureUI">javaロケール文字列</param>
        private static bool CheckCultureUI(string cultureUI)
        {
            try
            {
                // Ordinal comparison is exact and case-sensitive, so "ja-jp" or a bare "ja"
                // returns false; a null string also returns false rather than throwing.
                if (string.CompareOrdinal(cultureUI, "ja-JP") == 0 ||
                    string.CompareOrdinal(cultureUI, "en-US") == 0 ||
                    string.CompareOrdinal(cultureUI, "fr-FR") == 0 ||
                    string.CompareOrdinal(cultureUI, "de-DE") == 0 ||
                    string.CompareOrdinal(cultureUI, "it-IT") == 0 ||
                    string.CompareOrdinal(cultureUI, "es-ES") == 0 )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is rethrown as a plain Exception carrying only the original's
                // text.
                throw new Exception(ex.ToString());
            }
        }
    }
}
