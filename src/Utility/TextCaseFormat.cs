namespace Valtanix.Utility
{
    public enum TextCaseFormat
    {
        /// <summary>
        /// Raw still trims surrounding whitespace and leaves only the case untouched.
        /// </summary>
        Raw = 0,            // <Text is <c>Text.Trim()</c>.
        UpperCase = 1,      // <Text is <c>Text.Trim().ToUpper()</c>.
        LowerCase = 2,      // <Text is <c>Text.Trim().ToLower()</c>.
        SentenceCase = 3,
        TitleCase = 4,
    }
}
