/*
 * Shows a fixed dialog listing the fonts marked for adding and the devices whose attribute has bit
 * 0x100 set, and sorts either list when a column header is clicked. The constructor builds the
 * designer controls, resets the two static sort fields and fills both list views from the FdInfo
 * it is given. Load later applies resource text, tooltips and the common form style. Each column
 * click stores the clicked column, or -1 on a repeat click, in a static field and installs a new
 * comparer. That comparer reads the same field to choose ascending or descending order. OK and
 * Cancel close the dialog through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace TeldaDor
{
  /// <summary>
  /// ConfirmAddFont の概要説明です。
  /// </summary>
  /// <remarks>
  /// フォント追加処理明示確認画面クラスです。
  /// </remarks>
  public class ConfirmAddFontForm2 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Sort state for listView1, read by DevListViewItemComparer: a column index means ascending on
    /// that column, -1 means descending. Being static, it is shared by every instance, so the
    /// constructor resets it.
    /// </summary>
    private static int DevClickColumn = -1;
    /// <summary>
    /// Same scheme for ConfirmAddFontListView, read by ListViewItemComparer.
    /// </summary>
    private static int ClickColumn = -1;
    ///////////////////////////////////////////////////////////////
    /// <ソートクラス>
    private class ListViewItemComparer : IComparer
    {
      private int col;
      public ListViewItemComparer()
      {
        col = 0;
      }
      public ListViewItemComparer(int column)
      {
        col = column;
      }
      public int Compare(object x, object y)
      {
        try
        {
          // If the sort column is past either row's subitem count, the pair compares as equal
          // instead of throwing on the index.
          if (col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
          {
            // The direction comes from the static ClickColumn, not from col: -1 negates
            // String.Compare to sort descending. Cells are compared as text, so "10" sorts before
            // "9" when ascending.
            if (ClickColumn == -1)
            {
              return -String.Compare(((ListViewItem)x).SubItems[col].Text,
                ((ListViewItem)y).SubItems[col].Text);
            }
            else
            {
              return String.Compare(((ListViewItem)x).SubItems[col].Text,
                ((ListViewItem)y).SubItems[col].Text);
            }
          }
          else
          {
            return 0;
          }
        }
        catch
        {
          // A failed cast or any other error is traced and the pair treated as equal, so Sort can
          // carry on.
          System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
                        "[[ConfirmAddFontForm.ListViewItemComparer.Compare] Exception");
          return (0);
        }
      }
    }
    // <End of 'ソートクラス'>

    /////////////////////////////////////////////////
    /// <DevListViewItemComparerクラス
    private class DevListViewItemComparer : IComparer
    {
      private int col;
      public DevListViewItemComparer()
      {
        col = 0;
      }
      public DevListViewItemComparer(int column)
      {
        col = column;
      }
      /// <summary>
      /// Works like ListViewItemComparer but takes its direction from DevClickColumn, so the two
      /// lists keep independent sort states.
      /// </summary>
      public int Compare(object x, object y)
      {
        try
        {
          if (col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
          {
            if (DevClickColumn == -1)
            {
              return -String.Compare(((ListViewItem)x).SubItems[col].Text,
                ((ListViewItem)y).SubItems[col].Text);
            }
            else
            {
              return String.Compare(((ListViewItem)x).SubItems[col].Text,
                ((ListViewItem)y).SubItems[col].Text);
            }
          }
          else
          {
            return 0;
          }
        }
        catch (Exception ex)
        {
          System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
                        ex.ToString());
          return (0);
        }
      }
    }
		#region デザイン データ

    private System.Windows.Forms.Button ConfirmAddFontCancelButton;
    private System.Windows.Forms.Button ConfirmAddFontOKButton;
    private System.Windows.Forms.ListView ConfirmAddFontListView;
    private System.Windows.Forms.Label ConfirmAddFontCommentLabel;

    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.ListView listView1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private ToolTip toolTip1;

    /// <summary>
    /// Copied from MainForm.TrcSwitch when the type is initialised; the nested comparers use it
    /// too, as nested classes may read the outer class's private static members.
    /// </summary>
    static System.Diagnostics.TraceSwitch trcSwitch = MainForm.TrcSwitch;

    /// <summary>
    /// コンストラクタです。
    /// </summary>
    public ConfirmAddFontForm2(FdInfo fdInfo)
    {
      // The controls must exist before InitializeConfirmAddFontForm adds columns and rows to them.
      InitializeComponent();

      // An exception while filling is traced and swallowed, so the dialog still opens, possibly
      // with partly filled lists.
      try
      {
        //ソートに使用するフィールドを初期化する。
        DevClickColumn = -1;
        ClickColumn = -1;

        InitializeConfirmAddFontForm(fdInfo);
      }
      catch
      {
        System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
                      "[ConfirmAddFontForm.ConfirmAddFontForm] Exception");
      }
    }

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmAddFontForm2));
            this.ConfirmAddFontCancelButton = new System.Windows.Forms.Button();
            this.ConfirmAddFontOKButton = new System.Windows.Forms.Button();
            this.ConfirmAddFontListView = new System.Windows.Forms.ListView();
            this.ConfirmAddFontCommentLabel = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ConfirmAddFontCancelButton
            // 
            resources.ApplyResources(this.ConfirmAddFontCancelButton, "ConfirmAddFontCancelButton");
            this.ConfirmAddFontCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ConfirmAddFontCancelButton.Name = "ConfirmAddFontCancelButton";
            // 
            // ConfirmAddFontOKButton
            // 
            resources.ApplyResources(this.ConfirmAddFontOKButton, "ConfirmAddFontOKButton");
            this.ConfirmAddFontOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ConfirmAddFontOKButton.Name = "ConfirmAddFontOKButton";
            this.ConfirmAddFontOKButton.Click += new System.EventHandler(this.ConfirmAddFontOKButton_Click);
            // 
            // ConfirmAddFontListView
            // 
            this.ConfirmAddFontListView.FullRowSelect = true;
            this.ConfirmAddFontListView.GridLines = true;
            resources.ApplyResources(this.ConfirmAddFontListView, "ConfirmAddFontListView");
            this.ConfirmAddFontListView.Name = "ConfirmAddFontListView";
            this.ConfirmAddFontListView.UseCompatibleStateImageBehavior = false;
            this.ConfirmAddFontListView.View = System.Windows.Forms.View.Details;
            this.ConfirmAddFontListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ConfirmAddFontListViewColumClick);
            // 
            // ConfirmAddFontCommentLabel
            // 
            resources.ApplyResources(this.ConfirmAddFontCommentLabel, "ConfirmAddFontCommentLabel");
            this.ConfirmAddFontCommentLabel.Name = "ConfirmAddFontCommentLabel";
            // 
            // listView1
            // 
            this.listView1.GridLines = true;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ConfirmAddFontForm2
            // 
            this.AcceptButton = this.ConfirmAddFontOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ConfirmAddFontCancelButton;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.ConfirmAddFontCancelButton);
            this.Controls.Add(this.ConfirmAddFontOKButton);
            this.Controls.Add(this.ConfirmAddFontListView);
            this.Controls.Add(this.ConfirmAddFontCommentLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmAddFontForm2";
            this.Load += new System.EventHandler(this.ConfirmAddFontForm2_Load);
            this.ResumeLayout(false);

    }
		#endregion
    /// <summary>
    /// Fills both list views from fdInfo. Columns[x] is read right after each Add, which assumes
    /// each list starts with no columns.
    /// </summary>
    private void InitializeConfirmAddFontForm(FdInfo fdInfo)
    {
      try
      {
        //'フォント一覧表示' リストビュー を初期化します。(ヘッダ)
        //文字列配列。
        string[] BodyColumStrings = new string[5]{
                  FdResource.GetString("TeldaDor_String_ADFAddFontVHeader01"),
                  FdResource.GetString("TeldaDor_String_ADFAddFontVHeader02"),
                  FdResource.GetString("TeldaDor_String_ADFAddFontVHeader03"),
                  FdResource.GetString("TeldaDor_String_ADFAddFontVHeader04"),
                  FdResource.GetString("TeldaDor_String_ADFAddFontVHeader05")};

        //配列の内容と同じ順序にします。
        int[] ListWidth = { 60, 60, 120, 60, 60 };

        for (int x = 0; x < 5; x++)
        {
          ConfirmAddFontListView.Columns.Add(new ColumnHeader());
          ConfirmAddFontListView.Columns[x].Text = BodyColumStrings[x];
          ConfirmAddFontListView.Columns[x].Width = ListWidth[x];
        }
        ////////////////////////////////////////////
        //フォント情報リストをもとに、リストビューを構築
        ListViewItem lvItem;
        int serialNumber;
        // Only entries flagged Adding are shown. Each row holds PDL type, file type, bare file
        // name, number and source, in header order.
        foreach (FdDevFontInfo devFontInfo in fdInfo.DevFontInfoList2)
        {
          if (devFontInfo.ExecFlags == FdExecFlags.Adding)
          {
            lvItem = new ListViewItem();
            lvItem = ConfirmAddFontListView.Items.Add(
                      FdResource.GetPDLTypeToString(devFontInfo.PdlType));

            lvItem.SubItems.Add(FdResource.GetFileTypeToString(devFontInfo.FileType));

            // GetFileName drops any directory part, so a Name of dir\font.ttf shows as font.ttf.
            lvItem.SubItems.Add(System.IO.Path.GetFileName(devFontInfo.Name));

            // PS and OOXML fonts get a placeholder in the number column, so every row still has
            // five cells.
            if (devFontInfo.PdlType == FdPdlType.PS || devFontInfo.PdlType == FdPdlType.OOXML)
            {

              lvItem.SubItems.Add(FdResource.GetListViewSpaceChar());
            }
            else
            {
              // The number is shown without its sign: Ids of -12 and 12 both display as 12.
              serialNumber = (devFontInfo.Id < 0) ? -devFontInfo.Id : devFontInfo.Id;
              lvItem.SubItems.Add(serialNumber.ToString());
            }

            lvItem.SubItems.Add(FdResource.GetSourceToString(devFontInfo.Source));
          }
        }

        // Clear removes columns as well as items, so the column indexes below start again from 0.
        listView1.Clear();
        string[] strColumn = new string[2] 
         { FdResource.GetString("TeldaDor_String_CDRegDevLVHeader1"),
          FdResource.GetString("TeldaDor_String_CDRegDevLVHeader3") };
        int[] intLstWidth = new int[2] { 220, 100 };

        for (int x = 0; x < 2; x++)
        {
          listView1.Columns.Add(new ColumnHeader());
          listView1.Columns[x].Text = strColumn[x];
          listView1.Columns[x].Width = intLstWidth[x];
        }

        // The loop index is kept as the row's Tag, so a row still maps back to its DevInfoList
        // entry after the list is sorted.
        for (int i = 0; i < fdInfo.DevInfoList.Count; i++)
        {
          // Only the 0x100 bit of Attribute is tested: an Attribute of 0x101 is listed and 0x0FF
          // is not.
          FdDevInfo devInfo = (FdDevInfo)fdInfo.DevInfoList[i];

          //通信ステータスが「センター受信済み」であったら、デバイスリストに入れる。
          if ((devInfo.Attribute & 0x100u) != 0)
          {
            lvItem = new ListViewItem();
            lvItem = listView1.Items.Add(devInfo.RegDevName);

            //変更履歴4 Start
            if (devInfo.DnsName != null)
            {
                // The DNS name wins whenever it is non-null, even if empty; IpAddress is used only
                // when DnsName is null.
                lvItem.SubItems.Add(devInfo.DnsName);
            }
            else
            {
                lvItem.SubItems.Add(devInfo.IpAddress);
            }
            //変更履歴4 End
            lvItem.Tag = i;
          }
        }
      }
      catch
      {
        System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
                      "[ConfirmAddFontForm.InitializeConfirmAddFontForm] Exception");
      }
    }

    /// <summary>
    /// フォント一覧のカラムクリック時の処理
    /// </summary>
    /// <param name="sender">イベント発生源</param>
    /// <param name="e">イベント発生情報</param>
    private void ConfirmAddFontListViewColumClick(object sender,
                  System.Windows.Forms.ColumnClickEventArgs e)
    {
      try
      {
        //同じカラムを１度目クリックした場合
        if (ClickColumn == e.Column)
        {
          //昇順から降順に直す。
          ClickColumn = -1;
        }
        else
        {
          ClickColumn = e.Column;
        }
        //クリックしたカラム値を記憶しておく。１度目クリックで昇順。
        System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceInfo,
                  "[ConfirmAddFontForm.ConfirmAddFontListViewColumClick] e.Column : " + e.Column);
        // ClickColumn has to be updated before sorting, because the comparer reads it during the
        // sort.
        ConfirmAddFontListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
        //リストビューをソートする。
        ConfirmAddFontListView.Sort();
      }
      catch
      {
        System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
                      "[ConfirmAddFontForm.ConfirmAddFontListViewColumClick] Exception");
      }
    }

    /// <summary>
    /// フォーム Load 処理
    /// </summary>
    /// <param name="sender">イベント発生源</param>
    /// <param name="e">イベント発生情報</param>
    private void ConfirmAddFontForm2_Load(object sender, System.EventArgs e)
    {
      // Resource text and tooltips are set first, then the common form style is applied.
      myFormResourceSetting();
      FdComFunc.InitFormStyle(this);
    }

    /// <summary>
    /// OK ボタンがクリックされた時の処理
    /// </summary>
    /// <param name="sender">イベント発生源</param>
    /// <param name="e">イベント発生情報</param>
    private void ConfirmAddFontOKButton_Click(object sender, System.EventArgs e)
    {
    }

		/// <summary>
		/// Same toggle as the font list but on DevClickColumn, so sorting the device list leaves
		/// the font list's direction untouched.
		/// </summary>
		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				//同じカラムを１度目クリックした場合
				if (DevClickColumn == e.Column)
				{
					//昇順から降順に直す。
					DevClickColumn = -1;
				}
				else
				{
					DevClickColumn = e.Column;
				}
				//クリックしたカラム値を記憶しておく。１度目クリックで昇順。
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceInfo,
					"[ConfirmAddFontForm.listView1] e.Column : " + e.Column);
				listView1.ListViewItemSorter = new DevListViewItemComparer(e.Column);
				//リストビューをソートする。
				listView1.Sort();
			}
			catch
			{
				System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
				  "[ConfirmAddFontForm.listView1] Exception");
			}
		}
		/// <summary>
		/// Tooltip delays are in milliseconds: a tip appears after 1 s, stays 5 s, and takes 0.5 s
		/// between neighbouring controls. ShowAlways shows tips even while the dialog is inactive.
		/// The title key is the full type name, "TeldaDor.ConfirmAddFontForm2". This runs at Load,
		/// so its title replaces the designer's.
		/// </summary>
		private void myFormResourceSetting()
		{
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 1000;
			toolTip1.ReshowDelay = 500;
			toolTip1.ShowAlways = true;

			//ConfirmAddFontFormクラスのフォーム
			this.Text = FdResource.GetString(this.GetType().ToString());
			//ConfirmAddFontFormクラスのフォーム以下のコントール
			FdResource.ResourceSetting(this.Controls, toolTip1, this.GetType().ToString());
		}
  }
}
