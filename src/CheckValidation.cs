/*
 * Static string checks for trainee input: a full name made only of letters, a date in one exact
 * month-day-year form, and two bounded positive integers for duration and sessions per week. Each
 * method stands alone and keeps no state.
 */
using System;
using TraineesObject;

namespace FitnessCenterWPF
{
    class CheckValidation
    {
        /// <summary>
        /// Returns true when the name fails and false when it passes. A pass needs at least two
        /// space-separated words, no empty word and only letters. For example, "Ab Cd" gives false,
        /// while "Ab" and "Ab  Cd" (the double space leaves an empty word) give true.
        /// </summary>
        public static bool CheckNameString(string nameStr)
        {
            string[] strNames = nameStr.Split(' ');
            bool isFalse = false;

            if (strNames.Length < 2 || nameStr == string.Empty)
            {
                isFalse = true;
            }

            foreach (string strName in strNames)
            {
                if (strName.Length == 0)
                {
                    isFalse = true;
                }
                else
                {
                    foreach (char chr in strName)
                    {
                        if (!Char.IsLetter(chr))
                        {
                            isFalse = true;
                        }
                    }
                }
            }

            return isFalse;
        }

        public static bool CheckDateString(string dateStr)
        {
            DateTime dt;
            string[] formats = { "MM-dd-yyyy" };

            // Parsing uses the invariant culture and a single exact format, so "2021-03-07" fails,
            // and so does a calendar date that does not exist.
            if (!DateTime.TryParseExact(dateStr, formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt))
            {
                return false;
            }

            return true;
        }

        public static bool CheckIntegerDuration(string numStr)
        {
            const int MAX_DUR = 24;

            int num = 0;

            // Accepts 1 through 24 inclusive. A parse failure leaves num at 0, which fails the
            // positive test, so "abc", "0" and "25" all return false.
            if (!(int.TryParse(numStr, out num) && (num > 0)) || (num > MAX_DUR))
            {
                return false;
            }

            return true;
        }

        public static bool CheckIntegerPerWeek(string numStr)
        {
            const int MAX_PER_WEEK = 7;

            int num = 0;

            // The same pattern as the duration check, with an inclusive range of 1 through 7.
            if (!(int.TryParse(numStr, out num) && (num > 0)) || (num > MAX_PER_WEEK))
            {
                return false;
            }

            return true;
        }
    }
}
