namespace DRADEVIO.OpenApiSDKv3.Outer.Struct{

	/// <summary>
	/// 画像の種類 (基準:SP参照)
	/// </summary>
	public enum eImageType : short
	{
		/// <summary>
		/// There is no member for 0, so default(eImageType) is an unnamed value; the underlying
		/// type is short.
		/// </summary>
		IMAGETYPE_FILE = 1,
		IMAGETYPE_MEMORY = 2
	}
}
