/*
 * Static string helpers for display. They group characters, cut text to a number of lines,
 * capitalize, format rubles, convert Markdown to HTML and flatten an exception chain into text.
 * Most of the string helpers return the input unchanged when it is null or empty.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Markdig;


namespace Caldavex.Core.Extensions
{
  public static class StringExtension
  {
    /// <summary>
    /// Используется для вставки пробелов между блоками Х цифр
    /// </summary>
    /// <param name="text">Исходный тест</param>
    /// <param name="betweenCount">между блоками какого размера вставлять пробелы</param>
    public static string InsertEverySpace(this string text, int betweenCount)
    {
      if (string.IsNullOrWhiteSpace(text))
        return text;

      var lenght = text.Length;
      if (lenght < betweenCount || betweenCount < 1)
        return text;

      // Example with a block size of 4: "12345678" becomes "1234 5678" after Trim removes the
      // space left at the end, and "12345" becomes "1234 5".
      var result = Regex.Replace(text, ".{" + betweenCount + "}", "$0 ").Trim();

      return result;
    }

    public static string GetShortString(this string description, int linesCount)
    {
      if (string.IsNullOrEmpty(description))
        return description;

      int count = 0;
      int startIndex = 0;
      // Finds the linesCount-th newline and cuts the text there. Example: "a\nb\nc" with 1 gives
      // "a\n...". When there are fewer newlines than that, the whole text comes back. A count of
      // zero or less skips the loop and returns just "\n...".
      while (count++ < linesCount)
      {
        startIndex = description.IndexOf('\n', startIndex + 1);
        if (startIndex < 0)
          return description;
      }

      string result = description.Substring(0, startIndex) + "\n...";
      return result;
    }

    public static string ToUpperFirstCharacter(this string text)
    {
      if (string.IsNullOrEmpty(text))
        return text;

      // The first character is uppercased with the current culture. A one-character string is
      // uppercased whole.
      if (!string.IsNullOrEmpty(text) && text.Length > 1)
        return $"{char.ToUpper(text[0])}{text.Substring(1)}"; 
      return text.ToUpper();
    }

    public static string InRubles(this string res)
    {
      string nValue = res;
      // The value is a string, so the numeric pattern has no effect: the text is shown as is,
      // followed by the ruble sign.
      return string.Format("{0:0,0.0} ₽", nValue);
    }

    public static string MarkdownToHtml(this string str)
    {
      if (string.IsNullOrEmpty(str)) return str;
      return Markdown.ToHtml(str);
    }

    public static string InRubles(this decimal res)
    {
      // InvariantCulture's number format is read-only, so a clone is changed instead. For example,
      // 1234567.84 becomes "1 234 567.8 ₽".
      var nCulture = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
      nCulture.NumberGroupSeparator = " ";
      nCulture.NumberDecimalDigits = 1;
      return res.ToString("N", nCulture) + " ₽";
    }

    public static string GetLastWord(this string value)
    {
      // With no dot, index is -1 and the whole string is returned, trimmed at the start. For
      // example, "a.b. c" gives "c".
      var index = value.LastIndexOf('.');
      return value.Substring(index + 1).TrimStart();
    }

    public static string BuildAllMessagesAndStackTrace(this Exception exception)
    {
      var tempException = exception;
      var builder = new StringBuilder();
      // Writes each level's message and stack trace, outermost first. It follows only the single
      // InnerException chain.
      builder.AppendLine($"{exception.Message} \n {exception.StackTrace}");
      while (tempException.InnerException != null)
      {
        tempException = tempException.InnerException;
        builder.AppendLine($"{tempException.Message} \n {tempException.StackTrace}");
      }

      return builder.ToString();
    }

    public static string Left(this string value, int lenght)
    {
      // Text shorter than the length is returned as is. A negative length makes Substring throw.
      if (string.IsNullOrWhiteSpace(value) || value.Length < lenght)
        return value;

      var output = value.Substring(0, lenght);
      
      return output;
    }
  }
}
