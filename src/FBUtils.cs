/*
 * Checks on what the user types into the screens' settings boxes.
 */
using System.Text.RegularExpressions;

namespace BaseLib
{
    public class FBUtils
    {
        /// <summary>
        /// True only for a whole number written in digits; an empty field is false.
        /// </summary>
        public static bool ValidateNumber(string strNumber)
        {
            return !string.IsNullOrEmpty(strNumber) && Regex.IsMatch(strNumber, @"\A[0-9]+\z");
        }
    }
}
