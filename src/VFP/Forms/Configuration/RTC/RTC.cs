/*
 * Holds a real-time-clock reading as seven byte fields, one per time unit, with a validity check
 * and field-by-field equality.
 */
using System;

namespace VFP.Forms.Configuration.RTC
{
	public struct RTC : IEquatable<RTC>
	{
		public byte Seconds { get; set; }
		public byte Minutes { get; set; }
		public byte Hours { get; set; }
		public byte DayOfWeek { get; set; }
		public byte Day { get; set; }
		public byte Month { get; set; }
		public byte Year { get; set; }
		/// <summary>
		/// Any one field equal to 0xFF makes the whole reading invalid; for example, Seconds = 0xFF
		/// gives false even when the other six fields are set.
		/// </summary>
		public bool Valid => Seconds != 0xFF && Minutes != 0xFF && Hours != 0xFF && DayOfWeek != 0xFF && Day != 0xFF && Month != 0xFF && Year != 0xFF;

		public bool Equals(RTC other)
		{
			return Seconds == other.Seconds && Minutes == other.Minutes && Hours == other.Hours && DayOfWeek == other.DayOfWeek && Day == other.Day && Month == other.Month && Year == other.Year;
		}
	}
}
