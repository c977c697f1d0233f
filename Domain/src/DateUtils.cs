/*
 * Formats dates as year_month_day text and durations as an optional day count followed by a
 * zero-padded clock.
 */
using System;

namespace Domain
{
    public class DateUtils
    {
        public static string GetYMD(DateTime time)
        {
            string y = time.Year.ToString();
            // The month and day are padded to two digits: month 3 gives "03". The year is not
            // padded.
            string m = ((time.Month < 10) ? "0" : "") + time.Month;
            string d = ((time.Day < 10) ? "0" : "") + time.Day;
            string retval = y + "_" + m + "_" + d;
            return retval;
        }

		public static string PrintTime(double milliseconds)
        {
			// The fractional part of a second is truncated.
			int secs = (int)(milliseconds / 1000);
			int mins = secs / 60; secs = secs % 60;
			int hours = mins / 60; mins = mins % 60;
			int days = hours / 24; hours = hours % 24;
			
			string output = "";
			if (days > 0) {
				output += days + "day" + (days != 1 ? "s" : "") + " ";
			}
			// For example, 90061000 ms is 90061 s, which becomes 1 day, 1 h, 1 min and 1 s and
			// prints "1day 01:01:01". Exactly one day gets no plural "s".
			if (hours < 10) output += "0"; output += hours + ":";
			if (mins < 10) output += "0"; output += mins + ":";
			if (secs < 10) output += "0"; output += secs;
			
			return output;
        }
    }
	
}
