using System.Collections;

namespace TeldaDor
{
	/// <summary>
	/// Collection class for font delete device error information occured when deleting multiple device fonts.
	/// </summary>
	public class FdErrorDetailsJobCollection : CollectionBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public FdErrorDetailsJobCollection()
		{
		}

		/// <summary>
		/// Add error information for font delete job.
		/// </summary>
		/// <param name="item"></param>
		/// <returns>Position on list of added information</returns>
		public int Add(FdErrorDetailsJobToDevice item)
		{
			// Returns the zero-based index of the new item in the inner list.
			return List.Add(item);
		}

		/// <summary>
		/// Get error information
		/// </summary>
		public FdErrorDetailsJobToDevice this[int index]
		{
			// Cast from the untyped inner list; an index out of range throws
			// ArgumentOutOfRangeException.
			get{ return (FdErrorDetailsJobToDevice)List[index]; }
		}

	}
}
