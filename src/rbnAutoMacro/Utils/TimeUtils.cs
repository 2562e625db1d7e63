using System;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// Dates for the licence and sale checks. The sales run on US Eastern time.
    /// </summary>
    public static class TimeUtils
    {
        public static DateTime Now { get { return DateTime.Now; } }

        /// <summary>
        /// The date the odd-day and start-date checks use: today.
        /// </summary>
        public static DateTime Test_Date_Now { get { return DateTime.Now; } }

        public static DateTime EST_Now { get { return ConvertLocalToESTDate(DateTime.Now); } }

        private static TimeZoneInfo EasternTimeZone
        {
            get
            {
                // Windows names the zone "Eastern Standard Time", other systems "America/New_York".
                try
                {
                    return TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
                }
                catch (TimeZoneNotFoundException)
                {
                    return TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
                }
                catch (InvalidTimeZoneException)
                {
                    return TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
                }
            }
        }

        /// <summary>
        /// The US Eastern time at the local time dt.
        /// </summary>
        public static DateTime ConvertLocalToESTDate(DateTime dt)
        {
            return TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(dt, DateTimeKind.Local), TimeZoneInfo.Local, EasternTimeZone);
        }

        /// <summary>
        /// The first Friday on or after dt (dt itself when it is a Friday), at dt's time of day.
        /// </summary>
        public static DateTime GetNextFriday(DateTime dt)
        {
            return GetNext(dt, DayOfWeek.Friday);
        }

        /// <summary>
        /// The first Wednesday on or after dt (dt itself when it is a Wednesday), at dt's time of
        /// day.
        /// </summary>
        public static DateTime GetNextWednesday(DateTime dt)
        {
            return GetNext(dt, DayOfWeek.Wednesday);
        }

        private static DateTime GetNext(DateTime dt, DayOfWeek day)
        {
            return dt.AddDays(((int)day - (int)dt.DayOfWeek + 7) % 7);
        }
    }
}
