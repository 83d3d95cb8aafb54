using System;

namespace FeaturesBLL.Public
{
    public class Operation
    {
        /// <summary>
        /// Reads a six-character yyMMdd string in the 2000s, adds the days and gives yyMMdd back:
        /// "170730" plus 3 gives "170802".
        /// </summary>
        public string GetDate(string date, int figure)
        {
            var sdate = Convert.ToDateTime("20" + date.Substring(0, 2) + "-" + date.Substring(2, 2) + "-" + date.Substring(4, 2) + " 0:00:00");
            return sdate.AddDays(figure).ToString("yyyyMMdd").Substring(2);
        }
    }
}
