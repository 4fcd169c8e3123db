/*
 * WPF validation rule that accepts whole numbers inside a settable inclusive range, with separate
 * messages for text that is not a number and for a number that is out of range.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace FitnessCenterWPF
{
    class IntegerRule : ValidationRule
    {
        /// <summary>
        /// Both bounds default to 0, so unless Min and Max are set, only "0" passes.
        /// </summary>
        int min;
        int max;

        public int Min { get => min; set => min = value; }
        public int Max { get => max; set => max = value; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string rangeStr = value.ToString();

            int range = 0;

            if (!int.TryParse(rangeStr, out range))
            {
                return new ValidationResult(false, "Not Integer!");
                
            }
            else if (range < min || range > max)
            {
                // With Min 1 and Max 7, "8" lands here, and the message shows the range as [1-7].
                return new ValidationResult(
                    false, string.Format("Out of Range!" +
                    "\nEnter an Integer between [{0}-{1}]", min, max));
            }

            return ValidationResult.ValidResult;
        }
    }
}
