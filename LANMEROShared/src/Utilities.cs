using System;
using System.Linq;

namespace LANMEROShared
{
	public static class Utilities
	{
		/// <summary>
		/// Substring from the start, ensuring the length always exists.
		/// </summary>
		/// <param name="Input">string to substring</param>
		/// <param name="len">maximum length</param>
		/// <returns>String subset</returns>
		public static string SafeSubString(string Input, int len)
		{
            // Null or empty input always gives an empty string, never null.
            string result = string.Empty;

            if (!string.IsNullOrEmpty(Input))
            {
                // When len equals the length, the whole string is returned; a negative len makes
                // Substring throw.
                if (Input.Length >= len)
                    result = Input.Substring(0, len);
                else
                    result = Input;
            }

            return result;
		}

		/// <summary>
		/// Name: SafeSubStringToEnd
		/// When passed a string, a start position greater or equal to zero, the function 
		/// either returns the string from the start position (if the string length allows
		/// or returns an empty string.
		/// </summary>
		/// <param name="Input"></param>
		/// <param name="Start"></param>
		/// <returns></returns>
		public static string SafeSubStringToEnd(string Input, int Start)
		{
			if (string.IsNullOrEmpty(Input))
				return "";

			// string is smaller than start, so can't return anything, return empty
			if (Start > Input.Length)
				return "";
			else
				return Input.Substring(Start);

		}

		/// <summary>
		/// Name: SafeSubStringMid
		/// Parameters: 
		/// 1. Input - string, the string to get the substring from.
		/// 2. Start - integer, the starting position for the substring.
		/// 3. Length - integer, the length of the string to return.
		/// Description: Returns a substring from the middle of the Input string starting
		/// at the Start position and returning Length characters.
		/// </summary>
		/// <param name="Input"></param>
		/// <param name="Start"></param>
		/// <param name="Length"></param>
		/// <returns></returns>
		public static string SafeSubStringMid(string Input, int Start, int Length)
		{
			if (string.IsNullOrEmpty(Input))
				return "";

			// if the starting position is larger than the string, return an empty string
			if (Start > Input.Length)
			{
				return "";
			}

			// start and length might be larger than the string length
			if (Start + Length > Input.Length)
				return Input.Substring(Start);

			return Input.Substring(Start, Length);
		}

		/// <summary>
		/// Removes the X12 delimiters from the Input string.
		/// </summary>
		/// <param name="Input">String to clean.</param>
		/// <returns></returns>
		public static string RemoveX12Delimiters(string Input)
		{
			// Removes the element separator "*", the repetition separator "^", the segment
			// terminator "~" and the component separator ":" so field values cannot split
			// segments. Null input throws here.
			return Input.Replace("*", "").Replace("^", "").Replace("~", "").Replace(":", "");
		}
	}
}
