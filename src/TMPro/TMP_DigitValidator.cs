using System;
using UnityEngine;

namespace TMPro
{
    [Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {

        /// <summary>
        /// Accepts only ASCII 0 to 9, writes the digit at the caret and moves the caret by one;
        /// returning char 0 rejects the key, and text is left unchanged.
        /// </summary>
        public override char Validate(ref string text, ref int pos, char ch)
        {
            // Make sure input characters are numeric.
            if (ch >= '0' && ch <= '9')
            {
                text = text.Insert(pos, ch.ToString());
                pos += 1;
                return ch;
            }

            return (char)0;
        }
    }
}
