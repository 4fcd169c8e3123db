/*
 * WPF validation rule for a name field. It rejects empty text, empty words caused by stray spaces
 * and any character that is not a letter, and reports the first problem it finds.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace FitnessCenterWPF
{
    class NameRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string nameStr = value.ToString();

            string[] strNames = nameStr.Split(' ');

            // Split always yields at least one piece, so only the empty-string test can send input
            // to the else branch. Unlike CheckNameString, this rule accepts a single word.
            if ( strNames.Length >= 1 && nameStr != string.Empty)
            {
                foreach (string strName in strNames)
                {
                    // A leading, trailing or doubled space splits off an empty piece. For example,
                    // "Ab " gives "Ab" and "".
                    if (strName.Length == 0)
                    {
                        return new ValidationResult(false, "No white space on last input!");
                    }
                    foreach (char chr in strName)
                    {
                        // Char.IsLetter rejects digits, hyphens and apostrophes but accepts
                        // letters from any alphabet.
                        if (!Char.IsLetter(chr))
                        {
                            
                            return new ValidationResult(false, "Not alphabet!");
                        }
                    }
                }
            }
            else
            {
                return new ValidationResult(false, "Empty Input!");
            }
            

            return ValidationResult.ValidResult;
        }
    }
}
