namespace TeldaDor
{
	/// <summary>
	/// Device log information
	/// </summary>
	public class FdDevLogInfo
	{
		/* Fields */
		private FdOprtType oprtType;
		/// <summary>
		/// Read-only record. Every value is fixed by the constructor, and there are no setters.
		/// </summary>
		private int result;
		private FdTimeInfo timeInfo;
		private FdPdlType pdlType;
		private FdFileType fileType;
		private FdSource source;
		private ushort id;
		private string name;		

		/// <summary>
		/// Constructor
		/// </summary>
		public FdDevLogInfo()
			: this(FdOprtType.Unkonwn, 
			0, 
			null, 
			FdPdlType.Unknown, 
			FdFileType.Unknown, 
			FdSource.Unknown,
			0,
			null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="oprtType">Operation type.</param>
		/// <param name="result">Operation result.</param>
		/// <param name="timeInfo">Operation time info.</param>
		/// <param name="pdlType">PDL type.</param>
		/// <param name="fileType">File type.</param>
		/// <param name="source">Source.</param>
		/// <param name="id">Font ID.</param>
		/// <param name="name">Font name.</param>
		public FdDevLogInfo(FdOprtType oprtType, 
			int result, 
			FdTimeInfo timeInfo,
			FdPdlType pdlType, 
			FdFileType fileType, 
			FdSource source, 
			ushort id,
			string name)
		{
			// Values are stored as given. timeInfo and name may be null, since the parameterless
			// constructor passes null for both, Unknown for every enum, and 0 for result and id.
			this.oprtType = oprtType;
			this.result = result;
			this.timeInfo = timeInfo;
			this.pdlType = pdlType;
			this.fileType = fileType;
			this.source = source;
			this.id = id;
			this.name = name;
		}

		/// <summary>
		/// Gets the operation type.
		/// </summary>
		public FdOprtType OprtType
		{
			get{ return oprtType; }
		}

		/// <summary>
		/// Gets the operation result.
		/// </summary>
		public int Result
		{
			get{ return result; }
		}

		/// <summary>
		/// Gets the operation time info.
		/// </summary>
		public FdTimeInfo TimeInfo
		{
			get{ return timeInfo; }
		}

		/// <summary>
		/// Gets the PDL type.
		/// </summary>
		public FdPdlType PdlType
		{
			get{ return pdlType; }
		}

		/// <summary>
		/// Gets the file type.
		/// </summary>
		public FdFileType FileType
		{
			get{ return fileType; }
		}

		/// <summary>
		/// Gets the source.
		/// </summary>
		public FdSource Source
		{
			get{ return source; }
		}
		
		/// <summary>
		/// Gets the font ID.
		/// </summary>
		public ushort Id
		{
			// Held as ushort, so the ID ranges from 0 to 65535.
			get{ return id; }
		}

		/// <summary>
		/// Gets the font name.
		/// </summary>
		public string Name
		{
			get{ return name; }
		}
	}
}
