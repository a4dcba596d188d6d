/*
 * Holds the year, month, day, hour and minute given to its constructor and exposes them read-only;
 * no range checks are made, so values are kept exactly as passed.
 */
namespace TeldaDor
{
	/// <summary>
	/// Time of a device log entry
	/// </summary>
	public class FdTimeInfo
	{
		private short year;
		private sbyte month;
		private sbyte day;
		private sbyte hour;
		private sbyte minute;

		public FdTimeInfo(short year, sbyte month, sbyte day, sbyte hour, sbyte minute)
		{
			this.year = year;
			this.month = month;
			this.day = day;
			this.hour = hour;
			this.minute = minute;
		}

		public short Year
		{
			get{ return year; }
		}

		public sbyte Month
		{
			get{ return month; }
		}

		public sbyte Day
		{
			get{ return day; }
		}

		public sbyte Hour
		{
			get{ return hour; }
		}

		public sbyte Minute
		{
			get{ return minute; }
		}
	}
}
