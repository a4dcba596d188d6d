/*
 * Holds a list selection index together with the device record obtained from CopyTo on the one
 * passed in.
 */
using System;
using System.Collections.Generic;

namespace TeldaDor
{
	/// <summary>
	/// 編集先の装置情報格納クラスです
	/// </summary>
	public class EditDevInfo
	{
		// 変数
		public int index;	// リスト選択番号
		public FdDevInfo fdInfo;
		public EditDevInfo(int i, FdDevInfo f)
		{
			index = i;
            fdInfo = f.CopyTo();	// 複製したインスタンスを保持する
		}
	}
}
