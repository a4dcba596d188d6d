/*
 * Shows a fixed dialog listing the fonts in the given list that are flagged Deleting, and sorts
 * that list when a column header is clicked. The constructor builds the controls, resets the
 * static ClickColumn and fills the list view. Load then applies resource text, tooltips and the
 * common form style. A column click stores the column, or -1 on a repeat click, and installs a
 * ListViewItemComparer that reads that field to pick ascending or descending order. OK and Cancel
 * close the dialog through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace TeldaDor
{
  /// <summary>
  /// ConfirmDeleteFontForm の概要説明です。
  /// </summary>
  public class ConfirmDeleteFontForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button ConfirmDeleteFontOKButton;
    private System.Windows.Forms.ListView ConfirmDeleteFontListView;
    private System.Windows.Forms.Label ConfirmDeleteFontLabel;
    private System.Windows.Forms.Button ConfirmDeleteFontCancelButton;

    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Label ConfirmDeleteFontLabel2;
    static System.Diagnostics.TraceSwitch trcSwitch = MainForm.TrcSwitch;
		private ToolTip toolTip1;

    /// <summary>
    /// Static, so it is shared by every instance and reset in the constructor. A column index sorts
    /// ascending and -1 sorts descending.
    /// </summary>
    private static int ClickColumn = -1;
    ///////////////////////////////////////////////////////////////
    /// <ListViewItemComparerクラス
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
          // If the column is past either row's subitem count, the pair counts as equal. Cells are
          // compared as text, so "10" sorts before "9" when ascending.
          if (col < ((ListViewItem)x).SubItems.Count && col < ((ListViewItem)y).SubItems.Count)
          {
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
          // A failed cast or other error is traced and the pair is treated as equal.
          System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
                        "[[ConfirmDeleteFontForm.ListViewItemComparer.Compare] Exception");
          return (0);
        }
      }
    }
    // <End of 'ListViewItemComparerクラス'>

    public ConfirmDeleteFontForm(ArrayList devFontInfoList)
    {
      InitializeComponent();

      try
      {
        //ソートに使用するフィールドを初期化する。
        ClickColumn = -1;

        // Any exception here is traced and the dialog still opens, possibly with a partly filled
        // list.
        InitializeConfirmDeleteFontForm(devFontInfoList);
      }
      catch
      {
        System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
                      "[ConfirmDeleteFontForm.ConfirmDeleteFontForm] Exception");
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmDeleteFontForm));
      this.ConfirmDeleteFontCancelButton = new System.Windows.Forms.Button();
      this.ConfirmDeleteFontOKButton = new System.Windows.Forms.Button();
      this.ConfirmDeleteFontListView = new System.Windows.Forms.ListView();
      this.ConfirmDeleteFontLabel = new System.Windows.Forms.Label();
      this.ConfirmDeleteFontLabel2 = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // ConfirmDeleteFontCancelButton
      // 
      this.ConfirmDeleteFontCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.ConfirmDeleteFontCancelButton, "ConfirmDeleteFontCancelButton");
      this.ConfirmDeleteFontCancelButton.Name = "ConfirmDeleteFontCancelButton";
      this.toolTip1.SetToolTip(this.ConfirmDeleteFontCancelButton, resources.GetString("TeldaDor_String_ConfirmDeleteFontCancelButton.ToolTip"));
      // 
      // ConfirmDeleteFontOKButton
      // 
      this.ConfirmDeleteFontOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.ConfirmDeleteFontOKButton, "ConfirmDeleteFontOKButton");
      this.ConfirmDeleteFontOKButton.Name = "ConfirmDeleteFontOKButton";
      this.toolTip1.SetToolTip(this.ConfirmDeleteFontOKButton, resources.GetString("TeldaDor_String_ConfirmDeleteFontOKButton.ToolTip"));
      this.ConfirmDeleteFontOKButton.Click += new System.EventHandler(this.ConfirmDeleteFontOKButton_Click);
      // 
      // ConfirmDeleteFontListView
      // 
      this.ConfirmDeleteFontListView.FullRowSelect = true;
      this.ConfirmDeleteFontListView.GridLines = true;
      resources.ApplyResources(this.ConfirmDeleteFontListView, "ConfirmDeleteFontListView");
      this.ConfirmDeleteFontListView.Name = "ConfirmDeleteFontListView";
      this.ConfirmDeleteFontListView.UseCompatibleStateImageBehavior = false;
      this.ConfirmDeleteFontListView.View = System.Windows.Forms.View.Details;
      this.ConfirmDeleteFontListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ConfirmDeleteFontListViewColumnClick);
      // 
      // ConfirmDeleteFontLabel
      // 
      resources.ApplyResources(this.ConfirmDeleteFontLabel, "ConfirmDeleteFontLabel");
      this.ConfirmDeleteFontLabel.Name = "ConfirmDeleteFontLabel";
      // 
      // ConfirmDeleteFontLabel2
      // 
      resources.ApplyResources(this.ConfirmDeleteFontLabel2, "ConfirmDeleteFontLabel2");
      this.ConfirmDeleteFontLabel2.Name = "ConfirmDeleteFontLabel2";
      // 
      // ConfirmDeleteFontForm
      // 
      this.AcceptButton = this.ConfirmDeleteFontOKButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.ConfirmDeleteFontCancelButton;
      this.Controls.Add(this.ConfirmDeleteFontLabel2);
      this.Controls.Add(this.ConfirmDeleteFontCancelButton);
      this.Controls.Add(this.ConfirmDeleteFontOKButton);
      this.Controls.Add(this.ConfirmDeleteFontListView);
      this.Controls.Add(this.ConfirmDeleteFontLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ConfirmDeleteFontForm";
      this.Load += new System.EventHandler(this.ConfirmDeleteFontForm_Load);
      this.ResumeLayout(false);

    }
    private void InitializeConfirmDeleteFontForm(ArrayList devFontInfoList)
    {
      try
      {
        //'フォント一覧表示' リストビュー を初期化します。(ヘッダ)
        //文字列配列。
        string[] BodyColumStrings = FdResource.GetHeaderStringArrayOfFontListView(false);
        //配列の内容と同じ順序にします。
        int[] ListWidth = new int[6] { 65, 65, 65, 220, 65, 65 };

        // Each header from FdResource takes the width at the same index in ListWidth. Columns[x]
        // is read right after each Add, which assumes the designer added no columns.
        for (int x = 0; x < BodyColumStrings.Length; x++)
        {
          ConfirmDeleteFontListView.Columns.Add(new ColumnHeader());
          ConfirmDeleteFontListView.Columns[x].Text = BodyColumStrings[x];
          ConfirmDeleteFontListView.Columns[x].Width = ListWidth[x];
        }

        ////////////////////////////////////////////
        //リストを構築。
        ListViewItem lvItem;
        // Only Deleting entries are listed. Rows hold PDL type, file type, source, the full Name
        // and the number, in that order.
        foreach (FdDevFontInfo devFontInfo in devFontInfoList)
        {
          //削除の印をつける。
          if (devFontInfo.ExecFlags == FdExecFlags.Deleting)
          {
            lvItem = new ListViewItem();
            lvItem = ConfirmDeleteFontListView.Items.Add(FdResource.GetPDLTypeToString(devFontInfo.PdlType));
            lvItem.SubItems.Add(FdResource.GetFileTypeToString(devFontInfo.FileType));
            lvItem.SubItems.Add(FdResource.GetSourceToString(devFontInfo.Source));
            lvItem.SubItems.Add(devFontInfo.Name);

            // No number is shown for internal PCL5 Font entries or for any PS or OOXML entry. A
            // PCL5 Font from a non-internal source still shows its Id.
            if ((devFontInfo.PdlType == FdPdlType.PCL5 &&
              devFontInfo.FileType == FdFileType.Font && devFontInfo.Source == FdSource.Internal) ||
              devFontInfo.PdlType == FdPdlType.PS || devFontInfo.PdlType == FdPdlType.OOXML)
            {

              lvItem.SubItems.Add(FdResource.GetListViewSpaceChar());
            }
            else
            {
              // The Id is shown with its sign here, so -12 displays as -12.
              lvItem.SubItems.Add(devFontInfo.Id.ToString());
            }
          }
        }
      }
      catch
      {
        System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
                      "[ConfirmDeleteFontForm.InitializeConfirmDeleteFontForm] Exception");
      }
    }

    /// <summary>
    /// フォント一覧のカラムクリック時の処理
    /// </summary>
    /// <param name="sender">イベント発生源</param>
    /// <param name="e">イベント発生情報</param>
    private void ConfirmDeleteFontListViewColumnClick(object sender,
                ColumnClickEventArgs e)
    {
      // The first click on a column sorts ascending, a repeat click stores -1 for descending, and
      // a click on a different column starts ascending again.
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
                  "[ConfirmDeleteFontForm.ConfirmDeleteFontListViewColumnClick] e.Column : " + e.Column);
        // ClickColumn is updated before the comparer is installed, because the comparer reads it
        // during the sort.
        ConfirmDeleteFontListView.ListViewItemSorter = new ListViewItemComparer(e.Column);
        //リストビューをソートする。
        ConfirmDeleteFontListView.Sort();
      }
      catch
      {
        System.Diagnostics.Trace.WriteLineIf(trcSwitch.TraceError,
                      "[ConfirmDeleteFontForm.ConfirmDeleteFontListViewColumnClick] Exception");
      }
    }

    /// <summary>
    /// OK ボタンがクリックされた時の処理
    /// </summary>
    /// <param name="sender">イベント発生源</param>
    /// <param name="e">イベント発生情報</param>
    private void ConfirmDeleteFontOKButton_Click(object sender, System.EventArgs e)
    {
    }

    private void ConfirmDeleteFontForm_Load(object sender, System.EventArgs e)
    {
      // Resource text and tooltips are set first, then the common form style is applied.
      myFormResourceSetting();
      FdComFunc.InitFormStyle(this);
    }
		/// <summary>
		/// Tooltip delays are in milliseconds: a tip appears after 1 s, stays 5 s, and takes 0.5 s
		/// between controls. The title key is "TeldaDor.ConfirmDeleteFontForm".
		/// </summary>
		private void myFormResourceSetting()
		{
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 1000;
			toolTip1.ReshowDelay = 500;
			toolTip1.ShowAlways = true;

			//ConfirmDeleteFontFormクラスのフォーム
			this.Text = FdResource.GetString(this.GetType().ToString());
			//ConfirmDeleteFontFormクラスのフォーム以下のコントール
			FdResource.ResourceSetting(this.Controls, toolTip1, this.GetType().ToString());
		}
	}
}
