/*
 * Turns a view attribute string into a Color, trying an integer ARGB value, then a KnownColor name
 * ignoring case, then a #RGB or #RRGGBB hex code; blank input returns the default, and unmatched
 * input returns it after logging.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.DXErrorProvider;
using log4net;

namespace MyData.Components.Component.ViewParser
{
	public class ColorParser
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(ColorParser));

		public static Color ParseValue(string original, Color defaultValue)
		{
			if (string.IsNullOrWhiteSpace(original))
			{
				return defaultValue;
			}

			int result;
			// Numbers are tried first, so "0" gives transparent black instead of reaching the enum
			// parse, which also accepts numbers.
			if (int.TryParse(original, out result))
			{
				return Color.FromArgb(result);
			}

			KnownColor knownColor;
			if (Enum.TryParse(original, true, out knownColor))
			{
				return Color.FromKnownColor(knownColor);
			}

			var converter = new ColorConverter();
			const string _hexadecimalPattern = "^(#[0-9A-Fa-f]{3})$|^(#[0-9A-Fa-f]{6})$";
			if (Regex.IsMatch(original, _hexadecimalPattern))
			{
				var newColor = converter.ConvertFromString(original);
				if (newColor != null)
				{
					return (Color)newColor;
				}

				return defaultValue;
			}

			Logger.Error(String.Format("Invalid color value {0}", original));
			return defaultValue;
		}
	}
}
