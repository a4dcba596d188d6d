/*
 * Declares the structs and enums that carry font and macro file lists. Each input struct pairs a
 * file-info PDL type with an SDK obtain condition. Each output struct holds two lists of the same
 * shape, FileInf and FileParaInf. A list carries an Int16 count, a NextFlg, its entries as a
 * managed array, and an IntPtr beside them. Each entry describes one font or macro by download ID,
 * name, PDL type, source, Id and size; font entries add pitch, height, scalability, orientation
 * and weight.
 */
using System;


namespace TeldaDor
{
    public struct cM3FileList_Font
    {
        public bool NextFlg;
        public Int16 ArraySize;
        public cM3DownloadFont[] FileInfo;
        public IntPtr FileInfoPtr;
    }

    public struct cM3FileList_Macro
    {
        public bool NextFlg;
        public Int16 ArraySize;
        public cM3DownloadMacro[] FileInfo;
        public IntPtr FileInfoPtr;
    }

    public struct cM3GetFileInfMacroIPData
    {
        public eM3FileInfPdlType PdlType;
        public DRADEVIO.OpenApiSDKv3.Outer.Struct.cComObtainCondition ObtainCondition;
    }

    public struct cM3GetFileInfMacroOPData
    {
        public cM3FileList_Macro FileInf;
        public cM3FileList_Macro FileParaInf;
    }

    public struct cM3GetFileInfFontIPData
    {
        public eM3FileInfPdlType PdlType;
        public DRADEVIO.OpenApiSDKv3.Outer.Struct.cComObtainCondition ObtainCondition;
    }

    public struct cM3GetFileInfFontOPData
    {
        public cM3FileList_Font FileInf;
        public cM3FileList_Font FileParaInf;
    }

    /// <summary>
    /// ERROR_SUCCESS is pinned to 0, so ERROR_PASSWORD and ERROR_OTHER take 1 and 2.
    /// </summary>
    public enum eFdSDKIFError : int
    {
        ERROR_SUCCESS = 0,                              //通信処理が成功した場合
        ERROR_PASSWORD,                                 //認証に失敗した場合
        ERROR_OTHER,                                    //処理ができない状態、または異常が発生し SDK の実行が中断された場合
    }

    /// <summary>
    /// Values 0 to 4 run in the same order as SelectSaveMode's PCLFont through OOXMLFont.
    /// </summary>
    public enum eFdGetFontType : int
    {
        PCLFont = 0,        //PCLフォント（外部フォント）
        PCLForm,            //PCLマクロ（フォーム）
        PSFont,             //PSフォント（外部フォント）
        PSForm,             //PSマクロ（フォーム）
        OOXMLFont,          //OOXMLフォーム
    }

    public enum eM3DownloadFontData
    {
        Font,
        Form
    }

    public enum eM3DownloadFontOrientation
    {
        Portrait,   // 方向1
        Landscape   // 方向2
    }

    public enum eM3DownloadFontPdlType
    {
        Pcl,
        Ps
    }

    public enum eM3DownloadFontSource
    {
        Internal,
        Ram,
        Hdd
    }

    public struct cM3DownloadFont
    {
        public long DownloadFileID;
        public string Name;
        public eM3DownloadFontPdlType PdlType;
        public eM3DownloadFontSource Source;
        public Int32 Id;
        public long Size;
        public float Pitch;
        public float Height;
        public Boolean Scalable;
        public eM3DownloadFontOrientation Orientation;
        public Int16 Weight;
    }

    [Serializable]
    public enum eM3DownloadMacroPdlType
    {
        Pcl,
        Ps,
    }

    [Serializable]
    public enum eM3DownloadMacroSource
    {
        /// <summary>
        /// Macro sources have no Internal member.
        /// </summary>
        Ram,
        Hdd,
    }

    public struct cM3DownloadMacro
    {
        public long DownloadFileID;
        public string Name;
        public eM3DownloadMacroPdlType PdlType;
        public eM3DownloadMacroSource Source;
        public Int32 Id;
        public long Size;
    }

    /// <summary>
    /// Ram is 0 here, but Internal is 0 in eM3DownloadFontSource, so casting a source by number
    /// between these enums changes its meaning.
    /// </summary>
    [Serializable]
    public enum eM3FileInfSource
    {
        Ram,
        Hdd,
        Internal
    }

    [Serializable]
    public enum eM3FileInfPdlType
    {
        Pcl,
        Ps
    }
}
