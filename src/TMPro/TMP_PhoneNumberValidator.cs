/*
 * Formats digit input as a phone number like "(555) 123-4567". A digit is appended along with any
 * bracket, space or hyphen due at the current text length, and the caret is placed after it. The
 * incoming caret position is ignored, so input always goes at the end.
 */
using UnityEngine;

namespace TMPro
{
    // Example of a custom Validator which only allows phone number.
    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");

            // Check for invalid input characters.
            if (ch < '0' || ch > '9')
            {
                // Returning char 0 rejects the key and leaves text and pos unchanged.
                return (char)0;
            }

            int length = text.Length;

            // Only the pass where i equals length changes text, but every pass overwrites pos, so
            // pos ends with the last case run. At length 14 or more no case appends, so text stays
            // as is, pos ends at 14 and ch is still returned.
            for (int i = 0; i < length + 1; i++)
            {
                switch (i)
                {
                    case 0:
                        if (i == length) text = '(' + ch.ToString();
                        pos = 2; break;
                    case 1:
                        if (i == length) text = text + ch.ToString();
                        pos = 2; break;
                    case 2:
                        if (i == length) text = text + ch.ToString();
                        pos = 3; break;
                    case 3:
                        // From "(55", this case gives "(555) " with the caret at 6.
                        if (i == length) text = text + ch.ToString() + ") ";
                        pos = 6; break;
                    case 4:
                        // Cases 4, 5 and 9 handle text that lacks its punctuation, such as "(555",
                        // by adding the punctuation before the digit.
                        if (i == length) text = text + ") " + ch.ToString();
                        pos = 7; break;
                    case 5:
                        if (i == length) text = text + " " + ch.ToString();
                        pos = 7; break;
                    case 6:
                        if (i == length) text = text + ch.ToString();
                        pos = 7; break;
                    case 7:
                        if (i == length) text = text + ch.ToString();
                        pos = 8; break;
                    case 8:
                        if (i == length) text = text + ch.ToString() + "-";
                        pos = 10; break;
                    case 9:
                        if (i == length) text = text + "-" + ch.ToString();
                        pos = 11; break;
                    case 10:
                        if (i == length) text = text + ch.ToString();
                        pos = 11; break;
                    case 11:
                        if (i == length) text = text + ch.ToString();
                        pos = 12; break;
                    case 12:
                        if (i == length) text = text + ch.ToString();
                        pos = 13; break;
                    case 13:
                        if (i == length) text = text + ch.ToString();
                        pos = 14; break;
                }
            }

            return ch;
        }
    }
}
