/*
 * Gives the current UTC time as whole milliseconds since the Unix epoch; the cast to long drops
 * any fraction.
 */
using System;
namespace MerchantASPNet {

    internal static class CurrentMillis
    {
        private static readonly DateTime Jan1St1970 = new DateTime
            (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long Millis { get { return
                            (long) (DateTime.UtcNow - Jan1St1970).TotalMilliseconds; } }
    }
}
