/*
 * Maps a mask keyword, ignoring case, to a .NET date-time format: long gives "G", short "g", time
 * "t", any other word "g"; empty keeps the default.
 */
using System;

namespace MyData.Components.Component.ViewParser
{
	public class EditDateTimeMaskParser
	{
		public static string ParseValue(string original, string defaultValue)
		{
			string newValue = defaultValue;

			if (!string.IsNullOrEmpty(original))
			{
				original = original.ToLower();
				switch (original)
				{
					case "long":
						newValue = "G";
						break;
					case "short":
						newValue = "g";
						break;
					case "time":
						newValue = "t";
						break;
					default:
						newValue = "g";
						break;
				}
			}

			return newValue;
		}
	}
}
