using System;

namespace TallaVia.SimpleTools
{
    public class DateTools
    {
        /// <summary>
        /// Parseaz¿ o dat¿ primit¿ ca string sub form¿ DDLLAAAA
        /// </summary>
        public static DateTime ParseDDLLAAAA(string data)
        {
            // Expects day at 0-1, month at 3-4 and the year from 6 onward, so "05.03.2020" works;
            // characters at 2 and 5 are skipped, and invalid dates throw.
            return new DateTime(int.Parse(data.Substring(6)),
                int.Parse(data.Substring(3, 2)),
                int.Parse(data.Substring(0, 2)));
        }
    }
}
