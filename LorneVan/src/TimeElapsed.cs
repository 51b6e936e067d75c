/*
 * Times the span between static Start and Stop calls; GetTimes formats their absolute difference.
 */
using System;

namespace LorneVan
{
    public class TimeElapsed
    {
        public static TimeSpan m_start;
		public static TimeSpan m_end;

		public static void Start()
		{
			m_start = new TimeSpan(DateTime.Now.Ticks);
		}

		public static void Stop()
		{
			m_end = new TimeSpan(DateTime.Now.Ticks);
		}

        public static string GetTimes()
		{
			TimeSpan span = (m_end.Subtract(m_start)).Duration();
            // Hours are dropped: 1h 2m 3.004s prints "2:3:4ms".
            return string.Format("{0}:{1}:{2}ms", span.Minutes, span.Seconds, span.Milliseconds);
        }
    }
}
