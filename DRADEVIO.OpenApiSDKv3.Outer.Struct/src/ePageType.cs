namespace DRADEVIO.OpenApiSDKv3.Outer.Struct{

	/// <summary>
	/// 画像のページ種別
	/// </summary>
	public enum ePageType : short
	{
		/// <summary>
		/// マルチ
		/// </summary>
		PAGETYPE_MULTI = 1,
		/// <summary>
		/// シングル
		/// </summary>
		PAGETYPE_SINGLE = 2
	}
}
