namespace TeldaDor
{
	/// <summary>
	/// Error information for font delete job occured when deleting multiple device font.
	/// </summary>
	public class FdErrorDetailsJobToDevice
	{
		/* Fields */
		private string m_Address;			// Device IP address
		private string m_DevName;			// Device name
		private string m_FileName;			// File name

		/// <summary>
		/// Constructor
		/// </summary>
		public FdErrorDetailsJobToDevice()
		{
			// Fields start as empty strings rather than null, so a fresh entry formats without
			// null checks. The setters do not reject null.
			m_Address = "";
			m_DevName = "";
			m_FileName = "";
		}

		/// <summary>
		/// Get Device IP address
		/// </summary>
		public string DeviceAddress
		{
			get{ return m_Address; }
			set{ m_Address = value; }
		}

		/// <summary>
		/// Get Device name
		/// </summary>
		public string DeviceRegistName
		{
			get{ return m_DevName; }
			set{ m_DevName = value; }
		}

		/// <summary>
		/// Get File name
		/// </summary>
		public string FontFileName
		{
			get{ return m_FileName; }
			set{ m_FileName = value; }
		}
	}
}
