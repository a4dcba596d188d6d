using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;					// デバッグ用

namespace TeldaDor
{
	/// <summary>
	/// 共通関数
	/// </summary>
	public class FdComFunc
	{
		// クラス
		private FdComFunc(){ }

		#region trace
        private static TraceSwitch trcSwitch = MainForm.TrcSwitch;		// デバッグ用
		#endregion

		#region GetFileFormat
		/// <summary>
		/// 指定した言語とファイルの形式から、ZenraRel 用のフォーマットを取得します.
		/// </summary>
		/// <param name="pdlType">言語</param>
		/// <param name="fileType">ファイル形式</param>
		/// <returns>ZenraRel用のフォーマット</returns>
		public static ZenraRel.eFileFormat GetFileFormat(FdPdlType pdlType, FdFileType fileType)
		{
			// Any exception is logged and mapped to Unknown, so callers never get a throw from
			// here.
			try
			{
				ZenraRel.eFileFormat fileFormat = ZenraRel.eFileFormat.Unknown;
				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdComFunc.GetFileFormat] pdlType : {0}, fileType : {1}", pdlType, fileType));

				// Combinations with no case keep Unknown: OOXML maps only fonts, and other
				// language types map nothing.
				switch(pdlType)
				{
					case FdPdlType.PCL5:
						if(fileType == FdFileType.Font)
						{
							fileFormat = ZenraRel.eFileFormat.PCL5Font;
						}
						else if(fileType == FdFileType.Macro)
						{
							fileFormat = ZenraRel.eFileFormat.PCL5Form;
						}
						break;
					case FdPdlType.PS:
						if(fileType == FdFileType.Font)
						{
							fileFormat = ZenraRel.eFileFormat.PSType1Font;
						}
						else if(fileType == FdFileType.Macro)
						{
							fileFormat = ZenraRel.eFileFormat.PSForm;
						}
						break;
					case FdPdlType.OOXML:
						if(fileType == FdFileType.Font)
						{
							fileFormat = ZenraRel.eFileFormat.OOXMLFont;
						}
						break;
				}

				Trace.WriteLineIf(trcSwitch.TraceInfo, string.Format("[FdComFunc.GetFileFormat] fileFormat : {0}", fileFormat));

				return fileFormat;
			}
			catch
			{
				Trace.WriteLineIf(trcSwitch.TraceError, "[FdComFunc.GetFileFormat] Exception");
				return ZenraRel.eFileFormat.Unknown;
			}
		}
		#endregion

		#region フォントスタイル
		// デフォルトフォント
		static Font defaultFont;
		/// <summary>
		/// フォームのスタイルを整えます.
		/// </summary>
		/// <param name="target">フォーム</param>
        public static void InitFormStyle(Form target)
        {
            // Caches the OS default font; InitFont does nothing until this has been set.
            defaultFont = Control.DefaultFont;	// OSのデフォルトフォントを取得
            InitFont(target.Controls);
        }
        public static void InitFont(Control.ControlCollection targetList)
        {	// 基本はフォームの編集
			// システムのデフォルトのフォントから、スタイルのみを適応する
			if(targetList != null && defaultFont != null)
			{
				foreach(Control target in targetList)
				{
					// Each control keeps its own style, such as bold, but takes the family and
					// size of the default font; the recursion reaches nested containers.
					FontStyle oldStyle = target.Font.Style;
					target.Font = new Font(defaultFont, oldStyle);
					InitFont(target.Controls);
				}
			}
		}
		#endregion
	}
}
