/*
 * WPF validation rule that passes the bound value's text to CheckValidation.CheckDateString and
 * returns a message with an example format when the text does not parse.
 */
using System.Windows.Controls;
using System.Globalization;

namespace FitnessCenterWPF
{
    class DateRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string inputDate;

            inputDate = value.ToString();

            if (!CheckValidation.CheckDateString(inputDate))
            {
                return new ValidationResult(false, "Please enter correct Date Time! [Ex: MM-DD-YYYY]");
            }

            return ValidationResult.ValidResult;
        }
    }
}
