/*
 * Holds one font entry's kind, language, source, download file id, name, id, size and metrics,
 * plus flags and a font number. Every shorter constructor forwards to the full one. The full one
 * sets execFlags to None, so a new entry never starts with flags set.
 */
using System.Windows.Forms;

namespace TeldaDor
{
	/// <summary>
	/// フォント情報設定の格納クラスです.
	/// </summary>
	public class FdDevFontInfo
	{
		private FdFileType fileType;
		private FdPdlType pdlType;
		private FdSource source;
		private ulong downloadFileId;
		private string name;
		private int id;
		private ulong size;
		private float pitch;
		private float height;
		private bool scalable;
		private FdOrientation orientation;
		private sbyte weight;
		private FdExecFlags execFlags;
		/// <summary>
		/// Every constructor overwrites the "-" initializer, so only the fontNumber argument
		/// decides the value, and passing null stores null.
		/// </summary>
		private string fontNumber = "-";		// フォント番号

		#region 初期化
		/// <summary>
		/// 初期化を行います.
		/// </summary>
		public FdDevFontInfo()
			: this(FdFileType.Unknown, FdPdlType.Unknown, FdSource.Unknown, 0, null, 0, 0, 0.0f, 0.0f, false, FdOrientation.Unknown, 0, "-") { }
		/// <summary>
		/// id arrives as a ushort (0 to 65535) but is stored in an int, so the Id setter can later
		/// hold values outside that range.
		/// </summary>
		public FdDevFontInfo(FdFileType fileType, FdPdlType pdlType, FdSource source, ulong downloadFileId, string name, ushort id)
			: this(fileType, pdlType, source, downloadFileId, name, id, 0, 0.0f, 0.0f, false, FdOrientation.Unknown, 0, "-") { }
		public FdDevFontInfo(FdFileType fileType, FdPdlType pdlType, FdSource source, ulong downloadFileId, string name, ushort id, string fontNumber)
			: this(fileType, pdlType, source, downloadFileId, name, id, 0, 0.0f, 0.0f, false, FdOrientation.Unknown, 0, fontNumber) { }
		public FdDevFontInfo(FdFileType fileType, FdPdlType pdlType, FdSource source, ulong downloadFileId, string name, ushort id, ulong size)
			: this(fileType, pdlType, source, downloadFileId, name, id, size, 0.0f, 0.0f, false, FdOrientation.Unknown, 0, "-") { }
		/// <summary>
		/// Only this constructor sets pitch, height, scalable, orientation and weight. The shorter
		/// overloads pass 0.0f, 0.0f, false, Unknown and 0 for them.
		/// </summary>
		public FdDevFontInfo(FdFileType fileType, FdPdlType pdlType, FdSource source, ulong downloadFileId, string name, ushort id, ulong size, float pitch, float height, bool scalable, FdOrientation orientation, sbyte weight, string fontNumber)
		{
			this.fileType = fileType;
			this.pdlType = pdlType;
			this.source = source;
			this.downloadFileId = downloadFileId;
			this.name = name;
			this.id = id;
			this.size = size;
			this.pitch = pitch;
			this.height = height;
			this.scalable = scalable;
			this.orientation = orientation;
			this.weight = weight;
			this.execFlags = FdExecFlags.None;
			this.fontNumber = fontNumber;
		}
		#endregion

		#region プロパティ
		public FdFileType FileType
		{
			get { return fileType; }
			set { fileType = value; }
		}
		public FdPdlType PdlType
		{
			get { return pdlType; }
			set { pdlType = value; }
		}
		public FdSource Source
		{
			get { return source; }
			set { source = value; }
		}
		public ulong DownloadFileId
		{
			get { return downloadFileId; }
			set { downloadFileId = value; }
		}
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		public int Id
		{
			get { return id; }
			set { id = value; }
		}
		public ulong Size
		{
			get { return size; }
			set { size = value; }
		}
		/// <summary>
		/// Pitch through Weight have no setters, so these five values keep what the constructor
		/// gave them.
		/// </summary>
		public float Pitch
		{
			get { return pitch; }
		}
		public float Height
		{
			get { return height; }
		}
		public bool Scalable
		{
			get { return scalable; }
		}
		public FdOrientation Orientation
		{
			get { return orientation; }
		}
		public sbyte Weight
		{
			get { return weight; }
		}
		/// <summary>
		/// ExecFlags starts as None and changes only through this setter.
		/// </summary>
		public FdExecFlags ExecFlags
		{
			get { return execFlags; }
			set { execFlags = value; }
		}
		/// <summary>
		/// フォント番号を取得・設定します.
		/// </summary>
		public string FontNumber
		{
			get { return fontNumber; }
			set { fontNumber = value; }
		}

		#endregion
	}
}
