namespace ZenraRel{
    /// <summary>
    /// ファイルの種類を列挙します
    /// </summary>
    public enum eFileFormat{
        /// <summary> 不明 </summary>
        Unknown,
        /// <summary> PCL5フォント </summary>
        PCL5Font,
        /// <summary> PCL5フォーム </summary>
        PCL5Form,
        /// <summary> PostScript(Type1)フォント </summary>
        PSType1Font,
        /// <summary> PostScript(マクロ)フォーム </summary>
        PSForm,
        /// <summary> OpenXMLフォント </summary>
        OOXMLFont,
    }
}
