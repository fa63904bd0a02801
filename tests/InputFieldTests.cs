/*
 * Drives two input validators with typed text, either a whole string through Program.TypeText or
 * one character at a time through Validate, which takes the text and caret by ref. The digit field
 * drops letters; the phone field builds "(555) 123-4567", adding ") " or "-" as digits arrive.
 */
using TMPro;
using Xunit;

public class InputFieldTests
{
    [Fact]
    public void DigitFieldKeepsDigitsAndRefusesTheRest()
    {
        Assert.Equal("123", Program.TypeText(new TMP_DigitValidator(), "12a3"));
    }

    [Fact]
    public void PhoneFieldFormatsDigitsAndRefusesTheRest()
    {
        Assert.Equal("(555) 123-4567", Program.TypeText(new TMP_PhoneNumberValidator(), "5551234567"));
        string text = "(555";
        int pos = 4;
        Assert.Equal((char)0, new TMP_PhoneNumberValidator().Validate(ref text, ref pos, 'x'));
        Assert.Equal("(555", text);
    }

    [Fact]
    public void PhoneFieldAddsASeparatorThatTheTextStopsBefore()
    {
        TMP_PhoneNumberValidator validator = new TMP_PhoneNumberValidator();
        string text = "(555";
        int pos = 4;
        validator.Validate(ref text, ref pos, '1');
        Assert.Equal("(555) 1", text);
        text = "(555) 123";
        validator.Validate(ref text, ref pos, '4');
        Assert.Equal("(555) 123-4", text);
        text = "(555) 123-4567";
        // Once all ten digits are in, a further digit comes back as itself, yet the text stays as
        // it was.
        Assert.Equal('8', validator.Validate(ref text, ref pos, '8'));
        Assert.Equal("(555) 123-4567", text);
    }
}
