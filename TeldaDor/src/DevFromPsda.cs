/*
 * Dialog that turns a collection of device records into a checkable list and hands back copies of
 * the rows the user checks. The constructor filters the hashtables into fdPsda, dropping records
 * whose sysObjectID matches an exclusion entry and records with no OpenAPI major version of 2 or
 * higher. Load then builds one ListView row per fdPsda entry, with each row's Tag set to its
 * index. Check events keep addCnt and warn when a registered row is checked or when registered
 * plus added devices would pass maxList. A group of flags limits each warning to once per
 * multi-row or bulk-button batch, and the OK handler rechecks the limit and fills the public
 * fdAddLst before closing with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DRADEVIO.bt.Library.Device;

namespace TeldaDor
{
    /// <summary>
    /// Only part of the state is reset between uses: addCnt is zeroed on Load, while ClickColumn
    /// and fdInfo are static and outlive any one form.
    /// </summary>
    public class DevFromPsda : System.Windows.Forms.Form
    {

        #region フィールド

        /// <summary>
        /// Static, so the sort direction carries over to later instances: it holds the column last
        /// sorted ascending, or -1 after a repeat click switched that column to descending.
        /// </summary>
        private static int ClickColumn = -1;                                    //クリックされた列   
        private static readonly int maxList = 100;                              //最大機器限界台数
        /// <summary>
        /// Uses the trace switch held by MainForm, so tracing here follows that switch's level.
        /// </summary>
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;
        private System.ComponentModel.Container components;                     //自分
        /// <summary>
        /// Static; each constructor call overwrites it for all instances.
        /// </summary>
        private static FdInfo fdInfo;
        private System.Windows.Forms.ListView DevPsdaListView;                  //プリントサーバーの一覧
        private System.Windows.Forms.Button DevPadaCancelButton;
        private System.Windows.Forms.Button DevPsdaOKButton;
        private System.Windows.Forms.Button DevPsdaHelpButton;
        private System.Windows.Forms.Label DevPsdaComment;
        /// <summary>
        /// Each row's Tag indexes this list, so it must not be reordered or edited once the rows
        /// are built.
        /// </summary>
        private System.Collections.ArrayList fdPsda;                            //プリントサーバー情報
        /// <summary>
        /// Null until OK passes the limit check; it then holds the CopyTo result of every checked
        /// row's device, registered or not.
        /// </summary>
        public System.Collections.ArrayList fdAddLst;                           //取り込んだ機器情報
        /// <summary>
        /// The constructor stores the reference it is given; its Count plus addCnt is held against
        /// maxList, and IsAddressInList tests devices against it.
        /// </summary>
        private System.Collections.ArrayList arDevInfoList;                     //現在登録されているリストからworkへのコピー
        private System.Windows.Forms.Button ClearAllAddDeviceListButton;		//すべて解除ボタン
        private System.Windows.Forms.Button SelectAllAddDeviceListButton;		//全て選択ボタン
        private System.Windows.Forms.Button SelectUnregistAllAddDeviceListButton;	//全選択（未登録）ボタン
        /// <summary>
        /// Number of checked rows that are not already registered; ItemCheck raises and lowers it,
        /// and Load zeroes it.
        /// </summary>
        private int addCnt;                                                     //追加される機器台数をカウントするための変数
        /// <summary>
        /// Held true by the bulk-select buttons for their whole loop, so ItemCheck does not end the
        /// batch after each row.
        /// </summary>
        private bool bBtnFlg;                                                   //ボタンが押されて、チェックが入った時にtrue
        private bool bAllFlg;                                                   //すべてが選択状態にあるときにtrue
        /// <summary>
        /// This flag and bExitMsgFlg turn true once their warning has shown in the current batch,
        /// and are cleared whenever a batch starts or ends.
        /// </summary>
        private bool bMaxMsgFlg;                                                //最大登録可能数を超えたMessageが表示されている時にtrue
        private bool bExitMsgFlg;                                               //登録済みの機器に対するMessageが表示されているときにtrue
        /// <summary>
        /// Remaining checks in a multi-row selection batch; ItemCheck counts it down to decide when
        /// the batch ends.
        /// </summary>
        private int selectdeIndex;                                              //選択されたアイテム数
        #endregion

        #region コンストラクタ

        /// <summary>
        /// プリントサーバ情報を使用してコンストラクタ
        /// </summary>
        public DevFromPsda(FdInfo f, ArrayList ar, HashtableCollection hc)
        {
            InitializeComponent();
            try
            {
                // Created before the import, so the list exists, possibly empty or partial, even
                // if GetPsdaImport throws.
                this.fdPsda = new ArrayList();
                // fdInfo and arDevInfoList are assigned before the import runs. An
                // exception there is only traced, and the form still opens with the devices
                // imported before the failure.
                fdInfo = f;
                arDevInfoList = ar;
                GetPsdaImport(hc, ref this.fdPsda);     //プリントサーバ情報を得る
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DevFromPsda.DevPsdaForm] Exception");
            }

        }
        #endregion

        #region メソッド

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevFromPsda));
            this.DevPsdaListView = new System.Windows.Forms.ListView();
            this.DevPadaCancelButton = new System.Windows.Forms.Button();
            this.DevPsdaOKButton = new System.Windows.Forms.Button();
            this.DevPsdaHelpButton = new System.Windows.Forms.Button();
            this.DevPsdaComment = new System.Windows.Forms.Label();
            this.ClearAllAddDeviceListButton = new System.Windows.Forms.Button();
            this.SelectAllAddDeviceListButton = new System.Windows.Forms.Button();
            this.SelectUnregistAllAddDeviceListButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DevPsdaListView
            // 
            this.DevPsdaListView.CheckBoxes = true;
            this.DevPsdaListView.FullRowSelect = true;
            this.DevPsdaListView.GridLines = true;
            resources.ApplyResources(this.DevPsdaListView, "DevPsdaListView");
            this.DevPsdaListView.Name = "DevPsdaListView";
            this.DevPsdaListView.UseCompatibleStateImageBehavior = false;
            this.DevPsdaListView.View = System.Windows.Forms.View.Details;
            this.DevPsdaListView.SelectedIndexChanged += new System.EventHandler(this.DevPsdaListView_SelectedIndexChanged);
            this.DevPsdaListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DevPsdaListView_ItemCheck);
            this.DevPsdaListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DevPsdaListView_ColumnClick);
            // 
            // DevPadaCancelButton
            // 
            this.DevPadaCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.DevPadaCancelButton, "DevPadaCancelButton");
            this.DevPadaCancelButton.Name = "DevPadaCancelButton";
            // 
            // DevPsdaOKButton
            // 
            resources.ApplyResources(this.DevPsdaOKButton, "DevPsdaOKButton");
            this.DevPsdaOKButton.Name = "DevPsdaOKButton";
            this.DevPsdaOKButton.Click += new System.EventHandler(this.DevPsdaOKButton_Click);
            // 
            // DevPsdaHelpButton
            // 
            resources.ApplyResources(this.DevPsdaHelpButton, "DevPsdaHelpButton");
            this.DevPsdaHelpButton.Name = "DevPsdaHelpButton";
            this.DevPsdaHelpButton.Click += new System.EventHandler(this.DevPsdaHelpButton_Click);
            // 
            // DevPsdaComment
            // 
            resources.ApplyResources(this.DevPsdaComment, "DevPsdaComment");
            this.DevPsdaComment.Name = "DevPsdaComment";
            // 
            // ClearAllAddDeviceListButton
            // 
            resources.ApplyResources(this.ClearAllAddDeviceListButton, "ClearAllAddDeviceListButton");
            this.ClearAllAddDeviceListButton.Name = "ClearAllAddDeviceListButton";
            this.ClearAllAddDeviceListButton.Click += new System.EventHandler(this.ClearAllAddDeviceListButton_Click);
            // 
            // SelectAllAddDeviceListButton
            // 
            resources.ApplyResources(this.SelectAllAddDeviceListButton, "SelectAllAddDeviceListButton");
            this.SelectAllAddDeviceListButton.Name = "SelectAllAddDeviceListButton";
            this.SelectAllAddDeviceListButton.Click += new System.EventHandler(this.SelectAllAddDeviceListButton_Click);
            // 
            // SelectUnregistAllAddDeviceListButton
            // 
            resources.ApplyResources(this.SelectUnregistAllAddDeviceListButton, "SelectUnregistAllAddDeviceListButton");
            this.SelectUnregistAllAddDeviceListButton.Name = "SelectUnregistAllAddDeviceListButton";
            this.SelectUnregistAllAddDeviceListButton.Click += new System.EventHandler(this.SelectUnregistAllAddDeviceListButton_Click);
            // 
            // DevFromPsda
            // 
            this.AcceptButton = this.DevPsdaOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DevPadaCancelButton;
            this.Controls.Add(this.SelectUnregistAllAddDeviceListButton);
            this.Controls.Add(this.ClearAllAddDeviceListButton);
            this.Controls.Add(this.SelectAllAddDeviceListButton);
            this.Controls.Add(this.DevPsdaComment);
            this.Controls.Add(this.DevPadaCancelButton);
            this.Controls.Add(this.DevPsdaOKButton);
            this.Controls.Add(this.DevPsdaHelpButton);
            this.Controls.Add(this.DevPsdaListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevFromPsda";
            this.Load += new System.EventHandler(this.DevPsdaForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        #region このクラスで使用される初期化メソッド

        /// <summary>
        /// プリントサーバの情報を一覧に表示します。
        /// </summary>
        private void InitializeDevPsdaList()
        {
            try
            {
                // Clear removes columns as well as items, so the five columns are rebuilt on every
                // call.
                this.DevPsdaListView.Clear();

                //ListViewにカラムを追加する
                string[] hLst = { "", FdResource.GetString("TeldaDor_String_DFPsdaLVHeader1"), FdResource.GetString("TeldaDor_String_DFPsdaLVHeader2"), FdResource.GetString("TeldaDor_String_DFPsdaLVHeader3"), "" };
                // Column 0 holds the check box, columns 1 to 3 the address, model and sysName, and
                // column 4 the registered marker that ItemCheck and the unregistered-only button
                // compare against.
                int[] wLst = { 20, 100, 130, 130, 52 };

                // The bound of 5 must stay equal to the lengths of hLst and wLst.
                for (int i = 0; i < 5; i++)
                {
                    this.DevPsdaListView.Columns.Add(new ColumnHeader());
                    this.DevPsdaListView.Columns[i].Text = hLst[i];
                    this.DevPsdaListView.Columns[i].Width = wLst[i];
                }

                for (int i = 0; i < this.fdPsda.Count; i++)
                {
                    FdDevInfo d = (FdDevInfo)fdPsda[i];
                    ListViewItem item = new ListViewItem();
                    // The item's own text is empty, so SubItems[0] is blank and the four added
                    // subitems land at indexes 1 to 4.
                    item = this.DevPsdaListView.Items.Add("");
                    if (FdArgParser.IsIpAddress(d.IpAddress))
                    {
                        item.SubItems.Add(d.IpAddress);
                    }
                    else
                    {
                        item.SubItems.Add(d.DnsName);
                    }

                    item.SubItems.Add(d.ModelName);
                    item.SubItems.Add(d.SysName);
                    item.SubItems.Add("");

                    // Registration is judged once, here; later code reads the marker text, so a
                    // row keeps its mark until the list is rebuilt.
                    if (d.IsAddressInList(this.arDevInfoList))
                    {
                        item.SubItems[4].Text = FdResource.GetString("TeldaDor_String_DFPsdaLV4");
                    }

                    item.Tag = i;       // ソート時関連付けを失なわないようにタグをセットする
                }
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, e.ToString());
            }

        }

        /// <summary>
        /// チェック状態に合わせて「OK」ボタンの有効無効を制御する
        /// </summary>
        private void UpdateEnableControl(CheckState csChecked)
        {
            try
            {
                // csChecked is the pending value from ItemCheck, which runs before CheckedItems
                // changes, so the count can be one off. Example: one row checked and now being
                // unchecked gives Count 1 with Unchecked, so OK is disabled. With Indeterminate,
                // only the current count matters.
                if (0 < DevPsdaListView.CheckedItems.Count || csChecked == CheckState.Checked)
                {
                    if (DevPsdaListView.CheckedItems.Count == 1 && csChecked == CheckState.Unchecked)
                    {
                        DevPsdaOKButton.Enabled = false;
                    }
                    else
                    {
                        DevPsdaOKButton.Enabled = true;
                    }
                }
                else
                {
                    DevPsdaOKButton.Enabled = false;
                }

                // The bulk buttons depend only on whether any rows exist, not on the check state.
                if (0 < DevPsdaListView.Items.Count)
                {
                    this.SelectAllAddDeviceListButton.Enabled = true;
                    this.ClearAllAddDeviceListButton.Enabled = true;
                    this.SelectUnregistAllAddDeviceListButton.Enabled = true;
                }
                else
                {
                    this.SelectAllAddDeviceListButton.Enabled = false;
                    this.ClearAllAddDeviceListButton.Enabled = false;
                    this.SelectUnregistAllAddDeviceListButton.Enabled = false;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, e.ToString());
            }
        }
        #endregion

        #region ボタンイベントハンドラ

        /// <summary>
        /// DLL.Form.Load
        /// </summary>
        private void DevPsdaForm_Load(object sender, System.EventArgs e)
        {
            FdComFunc.InitFormStyle(this);
            // addCnt starts at zero because no rows are checked when the list is built.
            this.addCnt = 0;
            InitializeDevPsdaList();
            // Rows are built on Load, after the constructor filled fdPsda; Indeterminate makes the
            // buttons follow the actual check state.
            UpdateEnableControl(CheckState.Indeterminate); 
        }

        #region OKボタン クリック
        /// <summary>
        /// OKボタンが押されたら、worklistにAddして、OKで終了する。
        /// </summary>
        private void DevPsdaOKButton_Click(object sender, System.EventArgs e)
        {
            // The limit is checked first: with 95 registered and addCnt 6, 101 exceeds 100, so the
            // warning shows, fdAddLst is left as it was, and the dialog stays open.
            try
            {
                //追加できる機器が100台を超えてしまう場合
                if (maxList < arDevInfoList.Count + addCnt)
                {
                    MessageBox.Show(FdResource.GetString("TeldaDor_String_MaxErrorMsg1"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A new list is made on each press; every checked row is copied, including
                // registered ones, which addCnt does not count.
                this.fdAddLst = new System.Collections.ArrayList();

                ////チェックされていたら新規追加ダイアログへデータを送る
                foreach (ListViewItem lvItem in DevPsdaListView.CheckedItems)
                {
                    int j = Convert.ToInt32(lvItem.Tag);   // ソートされた状態なので、クリック時に記憶したタグの値を利用します。
                    FdDevInfo ap = ((FdDevInfo)fdPsda[j]).CopyTo();
                    this.fdAddLst.Add(ap);
                }

                // Setting DialogResult closes the modal dialog; if anything above throws, it stays
                // unset and the dialog remains open.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                Trace.WriteLineIf(trcSwitch.TraceError, "[DevFromPsda.DevPsdaOKButtonClick] Exception");
            }
        }
        #endregion

        #region ListView 項目の状態（チェック）
        /// <summary>
        /// Runs before the row's check state changes, once per row, for user clicks and for the
        /// bulk buttons' assignments alike. It never alters e.NewValue, so an over-limit or
        /// registered row still becomes checked after its warning; the OK handler is where the
        /// limit is enforced.
        /// </summary>
        private void DevPsdaListView_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            //複数選択の場合の Message制御
            if (1 < DevPsdaListView.SelectedIndices.Count && e.NewValue == CheckState.Checked && bAllFlg == false)
            {
                //すべて選択状態
                bAllFlg = true;
                //上限Message初期化
                bMaxMsgFlg = false;
                //登録済みMessage初期化
                bExitMsgFlg = false;
                //選択された数をセット
                selectdeIndex = DevPsdaListView.SelectedIndices.Count;
            }

            //登録済みの機器かを判断
            bool bFlg = false;

            // 追加できる機器が100台を超えるなら
            if (DevPsdaListView.Items[e.Index].SubItems[4].Text != FdResource.GetString("TeldaDor_String_DFPsdaLV4")
                && e.NewValue == CheckState.Checked && maxList < (arDevInfoList.Count + addCnt + 1))
            {
                // Over-limit branch: the row is not marked registered, it is being checked, and
                // registered plus added plus this row passes 100, e.g. 98 + 2 + 1 = 101. In a
                // batch the warning shows once; otherwise it shows on every such check.
                if (bAllFlg == true)
                {
                    //全選択状態
                    if (bMaxMsgFlg == false)
                    {
                        //上限Messageが表示されていない時のみ表示
                        MessageBox.Show(FdResource.GetString("TeldaDor_String_MaxErrorMsg1"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bMaxMsgFlg = true;
                    }
                }
                else
                {
                    //全選択状態でない場合
                    MessageBox.Show(FdResource.GetString("TeldaDor_String_MaxErrorMsg1"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Otherwise the device is found through the row's Tag and tested against the
                // registered list directly, not through the marker text.
                FdDevInfo wdInfo = ((FdDevInfo)fdPsda[Convert.ToInt32(DevPsdaListView.Items[e.Index].Tag)]);
                // bFlg is set for registered rows on both check and uncheck, so addCnt ignores
                // them either way.
                if (wdInfo.IsAddressInList(arDevInfoList) == true)
                {
                    //登録済み機器の場合フラグを変更
                    bFlg = true;
                    if (e.NewValue == CheckState.Checked)
                    {
                        if (bAllFlg == true)
                        {
                            //全選択状態の場合
                            if (bExitMsgFlg == false)
                            {
                                //登録済み機器が表示されていない場合のみMessage表示
                                MessageBox.Show(FdResource.GetString("TeldaDor_String_RGDErrorMsg3"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                bExitMsgFlg = true;
                            }
                        }
                        else
                        {
                            //チェックを入れた場合かつ検索済みデバイス一覧選択状態でない場合
                            MessageBox.Show(FdResource.GetString("TeldaDor_String_RGDErrorMsg3"), FdResource.GetString("TeldaDor_String_TITLEMessageBox"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

            // 登録済みの機器の場合はaddCnt変数変更しない
            if (e.NewValue == CheckState.Checked && bFlg == false)
            {
                // addCnt also rises on the over-limit branch, which is how the OK handler's limit
                // check sees the excess.
                addCnt++;
            }
            else if (e.NewValue != CheckState.Checked && bFlg == false)
            {
                addCnt--;
            }

            //全選択状態の場合
            if (1 < selectdeIndex && e.NewValue == CheckState.Checked)
            {
                //一つだけ表示するためselecdeIndexを初期にする
                selectdeIndex--;
            }
            else
            {
                // Batch countdown: with 3 rows selected, selectdeIndex starts at 3, and the first
                // two checks lower it to 1. The third check lands here and ends the batch, so each
                // warning shows at most once for the three. Button loops keep bBtnFlg true, so
                // their batch lasts the whole loop.
                if (e.NewValue == CheckState.Checked && bBtnFlg == false)
                {
                    //チェックを入れた場合かつ検索済みデバイス一覧選択状態でない場合
                    bAllFlg = false;
                    bMaxMsgFlg = false;
                    bExitMsgFlg = false;
                }
            }

            // Passes the pending value because CheckedItems does not yet include this change.
            UpdateEnableControl(e.NewValue);

        }
        #endregion

        #region ListView の列ヘッダのクリック

        /// <summary>
        /// Example: clicking column 2 sets ClickColumn to 2 and sorts ascending; clicking it again
        /// sets -1 and sorts descending; a third click sets 2 again. Clicking a different column
        /// always starts ascending.
        /// </summary>
        private void DevPsdaListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            try
            {
                DevFromPsda.ClickColumn = (DevFromPsda.ClickColumn == e.Column) ? -1 : e.Column;       // 同じ列が再度クリックされたらセンチネル値になる
                Trace.WriteLineIf(trcSwitch.TraceInfo, "[DevPsdaForm.DevPsdaListView_ColumnClick] e.Column : " + e.Column);
                // 並列替え比較関数を列に設定し、ソートを開始する      
                this.DevPsdaListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
                this.DevPsdaListView.Sort();
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
            }
        }
        #endregion



        #region ListView 比較

        /// <summary>
        /// ListViewの表示比較
        /// </summary>
        private class ListViewItemComparer : System.Collections.IComparer
        {
            /// <summary>
            /// The column is fixed per comparer, while the direction is read from the static
            /// ClickColumn on every comparison.
            /// </summary>
            private int col;

            /// <summary>
            /// 初期化（column で指定された順番で並び替える）
            /// </summary>
            public ListViewItemComparer()
            {
                col = 0;
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ListViewItemComparer(int column)
            {
                col = column;
            }

            /// <summary>
            /// x と y を対象に文字列として比較する
            /// </summary>
            /// <param name="x">比#1</param>
            /// <param name="y">比#2</param>
            /// <returns>x > y なら 1, x == y なら 0, x < y なら -1</returns>
            public int Compare(object x, object y)
            {
                // If either row lacks the column, or a cast fails, the pair compares equal.
                try
                {
                    // 指定の列があるかを確認する
                    if (col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
                    {
                        if (DevFromPsda.ClickColumn == -1)  // 比較関数に渡される順に並ぶことが多いので、ソートした際の逆、降順にしている
                        {
                            return -String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                        }
                        return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                    }
                    else
                    {
                        // 添え字が範囲外なら比較を行わない
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLineIf(trcSwitch.TraceError, e.ToString());
                    return 0;
                }
            }
        }

        #endregion

        #endregion

        #region プリントサーバー機器情報取得
        /// <summary>
        /// プリントサーバー機器情報をArrayListに格納します。
        /// </summary>
        /// <param name="hc"></param>
        /// <param name="p"></param> 
        private void GetPsdaImport(HashtableCollection hc, ref ArrayList p)
        {
            bool cFlg;
            int i, ver1, ver2;
            StringCollection oidlst;
            string strOid, entryOid;
            bool find;
            string verlst;
            string[] verarr, vnum;
            string saddr;

            // Each hashtable is one device record; a record reaches p only if its sysObjectID
            // passes the exclusion list and it reports a usable OpenAPI version, otherwise it is
            // dropped without notice.
            foreach (Hashtable d in hc)
            {
                cFlg = true;

                FdDevInfo wFdInfo = new FdDevInfo();

                //-----------------
                //除外OIDのチェック
                //-----------------
                oidlst = FdRegIO.GetExcludeOidList();
                // The exclusion list is read again from FdRegIO for every record. A missing
                // sysObjectID becomes an empty string through Convert.ToString, which matches no
                // non-empty entry.
                strOid = Convert.ToString(d["sysObjectID"]);
                for (i = 0; i < oidlst.Count; i++)
                {
                    // '*' becomes a space, which Trim strips at either end, so 1.2.3.* excludes
                    // any OID beginning 1.2.3. A '*' in the middle stays as a space inside the
                    // prefix. An entry of only '*' trims to empty, and IndexOf of an empty string
                    // returns 0, so that entry excludes every record.
                    entryOid = (oidlst[i]).Replace('*', ' ');

                    if (0 < entryOid.Length && strOid.IndexOf(entryOid.Trim()) == 0)
                    {
                        cFlg = false;
                        break;
                    }
                }

                if (cFlg)
                {
                    find = false;
                    verlst = Convert.ToString(d["OpenApiVersionList"]);
                    if (verlst != "" && verlst != null)
                    {
                        // Entries are major.minor separated by ';'. A device is kept only if some
                        // major is 2 or more, and every such version is recorded: 1.5;2.1;3.0
                        // records 2.1 and 3.0. An entry with an empty or non-numeric part, or
                        // with no minor, is skipped.
                        verarr = verlst.Split(';');
                        foreach (string ver in verarr)
                        {
                            vnum = ver.Split('.');
                            if (int.TryParse(vnum[0], out ver1) && 2 <= ver1
                                && 1 < vnum.Length && int.TryParse(vnum[1], out ver2))
                            {
                                find = true;
                                wFdInfo.AddOpenApiVerInfoList(ver1, ver2);
                            }
                        }
                    }


                    // Fields are read only for kept records; missing keys come back as empty
                    // strings, or as false for the two booleans, through Convert.
                    if (find)
                    {
                        //プリンター名称
                        wFdInfo.ModelName = Convert.ToString(d["ModelName"]);

                        //ホスト名
                        saddr = Convert.ToString(d["HostAddress"]);
                        // HostAddress fills exactly one of IpAddress or DnsName;
                        // InitializeDevPsdaList makes the same test to choose which one to
                        // display.
                        if (FdArgParser.IsIpAddress(saddr))
                        {
                            wFdInfo.IpAddress = saddr;
                        }
                        else
                        {
                            wFdInfo.DnsName = saddr;
                        }

                        //登録名称
                        wFdInfo.RegDevName = Convert.ToString(d["RegistrationName"]);

                        //sysName
                        wFdInfo.SysName = Convert.ToString(d["sysName"]);

                        //MACアドレス
                        wFdInfo.MacAddress = Convert.ToString(d["MacAddress"]);

                        //通信ユーザ名
                        wFdInfo.OpenApiLoginName = Convert.ToString(d["OpenApiLoginName"]);

                        //通信用パスワード
                        wFdInfo.OpenApiPassword = Convert.ToString(d["OpenApiPassword"]);

                        //通信用パスワードの保存
                        wFdInfo.SaveOpenApiPwd = Convert.ToBoolean(d["IsOpenApiPasswordSaved"]);

                        //管理者パスワード
                        wFdInfo.AdminPassword = Convert.ToString(d["AdministratorPassword"]);

                        //管理者パスワードの保存
                        wFdInfo.SaveAdminPwd = Convert.ToBoolean(d["IsAdminPasswordSaved"]);

                        // p is fdPsda passed by ref, so rows keep the order of hc.
                        p.Add(wFdInfo);
                    }
                }
            }
        }


        #endregion

        #region ヘルプボタン

        private void DevPsdaHelpButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens this dialog's help topic; a failure is only traced.
                FdHelp.ShowHelp(this, FdHelp.ShowTopic.Page7);
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
            }
        }
        #endregion

        #region 全選択ボタンが押された時のイベント

        /// <summary>
        /// 全選択ボタンが押された時の処理
        /// </summary>
        private void SelectAllAddDeviceListButton_Click(object sender, System.EventArgs e)
        {
            // bBtnFlg and bAllFlg are raised before the loop, so the ItemCheck calls it triggers
            // form one batch: the limit and registered warnings each show at most once, however
            // many rows are checked.
            try
            {
                //ボタンからチェック
                bBtnFlg = true;
                //全選択状態
                bAllFlg = true;
                //上限Message初期化
                bMaxMsgFlg = false;
                //登録済みMessage初期化
                bExitMsgFlg = false;

                for (int i = 0; i < DevPsdaListView.Items.Count; i++)
                {
                    // Rows past the limit are still checked; the warning is the only effect, and
                    // OK then refuses.
                    DevPsdaListView.Items[i].Checked = true;
                }

                //ボタンからチェック
                bBtnFlg = false;
                //全選択状態
                bAllFlg = false;
                //上限Message初期化
                bMaxMsgFlg = false;
                //登録済みMessage初期化
                bExitMsgFlg = false;

                // All flags are reset so later single clicks start fresh, and the buttons are
                // recomputed from the final check state.
                UpdateEnableControl(CheckState.Indeterminate);

            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
            }
        }

        #endregion


        #region すべて解除ボタンが押された時のイベント
        /// <summary>
        /// すべて解除ボタンが押された時の処理
        /// </summary>
        private void ClearAllAddDeviceListButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // No batch flags are needed because ItemCheck never warns on an uncheck; each
                // uncheck of an unregistered row lowers addCnt.
                for (int i = 0; i < DevPsdaListView.Items.Count; i++)
                {
                    DevPsdaListView.Items[i].Checked = false;
                }

                UpdateEnableControl(CheckState.Indeterminate);
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
            }

        }
        #endregion


        #region 全選択（未登録）ボタンが押された時のイベント

        /// <summary>
        /// 全選択（未登録）ボタンが押された時の処理
        /// </summary>
        private void SelectUnregistAllAddDeviceListButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                //ボタンからチェック
                bBtnFlg = true;
                //全選択状態
                bAllFlg = true;
                //上限Message初期化
                bMaxMsgFlg = false;
                //登録済みMessage初期化
                bExitMsgFlg = false;

                // Rows marked registered are unchecked and all others checked, so afterwards
                // addCnt covers only unregistered rows. A row without a status column is treated
                // as unregistered.
                for (int i = 0; i < DevPsdaListView.Items.Count; i++)
                {
                    if (4 < DevPsdaListView.Items[i].SubItems.Count)
                    {
                        if (Convert.ToString(DevPsdaListView.Items[i].SubItems[4].Text) != FdResource.GetString("TeldaDor_String_DFPsdaLV4"))
                        {
                            DevPsdaListView.Items[i].Checked = true;
                        }
                        else
                        {
                            DevPsdaListView.Items[i].Checked = false;
                        }
                    }
                    else
                    {
                        DevPsdaListView.Items[i].Checked = true;
                    }
                }

                //ボタンからチェック
                bBtnFlg = false;
                //全選択状態
                bAllFlg = false;
                //上限Message初期化
                bMaxMsgFlg = false;
                //登録済みMessage初期化
                bExitMsgFlg = false;

                UpdateEnableControl(CheckState.Indeterminate);

            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(trcSwitch.TraceError, ex.ToString());
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Any selection change resets the batch state. More than one selected row starts batch
        /// mode with selectdeIndex set to the count; otherwise batch mode ends. Both warning flags
        /// are cleared either way, so a fresh selection can warn again.
        /// </summary>
        private void DevPsdaListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (1 < DevPsdaListView.SelectedIndices.Count)
            {
                //選択された時
                selectdeIndex = DevPsdaListView.SelectedIndices.Count;
                //全選択状態
                bAllFlg = true;
                //上限Message初期化
                bMaxMsgFlg = false;
                //登録済みMessage初期化
                bExitMsgFlg = false;
            }
            else
            {
                //全選択されていない時
                selectdeIndex = DevPsdaListView.SelectedIndices.Count;
                //全選択状態
                bAllFlg = false;
                //上限Message初期化
                bMaxMsgFlg = false;
                //登録済みMessage初期化
                bExitMsgFlg = false;
            }
        }
    }
}
