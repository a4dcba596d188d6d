namespace TeldaDor
{
	/// <summary>
	/// Version info.
	/// </summary>
	public class FdDevVerInfo
	{
		/* Fields */
		private int major;
		/// <summary>
		/// Immutable. FdDevInfo.IsSupportedDevice looks only at Major; Minor is kept so that copies
		/// stay complete.
		/// </summary>
		private int minor;

		/// <summary>
		/// Constructor
		/// </summary>
		public FdDevVerInfo()
			: this(0, 0)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="major">Major version.</param>
		/// <param name="minor">Minor version.</param>
		public FdDevVerInfo(int major, int minor)
		{
			this.major = major;
			this.minor = minor;
		}

		/// <summary>
		/// Gets the major version.
		/// </summary>
		public int Major
		{
			get{ return major; }
		}

		/// <summary>
		/// Gets the minor version.
		/// </summary>
		public int Minor
		{
			get{ return minor; }
		}
	}
}
