namespace TeldaDor
{
	/// <summary>
	/// The range in which search device.
	/// </summary>
	public class FdDevSrchRange
	{
		/* Fields */
		private string startAddress;
		/// <summary>
		/// Addresses are kept as plain strings with no checks. The parameterless constructor leaves
		/// both null, and with no setters a range is fixed once built.
		/// </summary>
		private string endAddress;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public FdDevSrchRange()
			: this(null, null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="startAddress">IP address of beginning.</param>
		/// <param name="endAddress">IP address of the end.</param>
		public FdDevSrchRange(string startAddress, string endAddress)
		{
			this.startAddress = startAddress;
			this.endAddress = endAddress;
		}

		/// <summary>
		/// Gets the IP address of beginning.
		/// </summary>
		public string StartAddress
		{
			get{ return startAddress; }
		}

		/// <summary>
		/// Gets the IP address of the end.
		/// </summary>
		public string EndAddress
		{
			get{ return endAddress; }
		}
	}
}
