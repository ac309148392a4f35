/*
 * Turns a date/time number format whose text depends on the culture into a concrete parsed
 * NumberFormat for the culture in use. Five static tables map a culture name to a format string,
 * one table per kind of date layout, and each subclass picks one table through FormatStringTable.
 * GetActualFormat is the single path from a culture to a format: it looks up the culture name,
 * falls back to the empty-string entry, parses the string with that culture and caches the result
 * per instance. Format, AppendFormat and AreSame all go through it, while the thread-static
 * SupressAreSameChecks flag makes AreSame answer false while a parse is running on that thread.
 */
namespace DevExpress.XtraSpreadsheet.Model {
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;
	#region CultureDependentDateTimeNumberFormat
	/// <summary>
	/// Implements INumberFormat by delegating formatting and text output to a parsed NumberFormat
	/// chosen per culture, so one instance can give different text under different cultures.
	/// Identity is by reference: Equals, Clone and CopyFrom all treat an instance as a shared,
	/// unchangeable value.
	/// </summary>
	public abstract class CultureDependentDateTimeNumberFormat : INumberFormat, DevExpress.Office.ICloneable<INumberFormat>, DevExpress.Office.ISupportsCopyFrom<INumberFormat> {
		#region Fields
		/// <summary>
		/// Keyed by CultureInfo.Name with the default ordinal, case-sensitive string comparer, so a
		/// key only matches the exact spelling a culture reports. The capacity of 222 equals the
		/// entries the static constructor adds: the empty key plus 221 culture blocks. Adding more
		/// entries only makes the dictionary grow.
		/// </summary>
		protected static Dictionary<string, string> ShortDate = new Dictionary<string, string>(222);
		/// <summary>
		/// Same keys as ShortDate, filled in the same blocks of five Adds, with one string per
		/// culture that carries day, month and year.
		/// </summary>
		protected static Dictionary<string, string> DayMonthYear = new Dictionary<string, string>(222);
		/// <summary>
		/// Day-and-month strings per culture. These are the same keys as the other tables, and they
		/// are picked when a subclass returns this table.
		/// </summary>
		protected static Dictionary<string, string> DayMonth = new Dictionary<string, string>(222);
		/// <summary>
		/// Month-and-year strings per culture, keyed and filled like the other four tables.
		/// </summary>
		protected static Dictionary<string, string> MonthYear = new Dictionary<string, string>(222);
		/// <summary>
		/// Each string in this table is a date part, then a space, then a time part. It is the only
		/// one of the five tables whose entries contain a time.
		/// </summary>
		protected static Dictionary<string, string> FullDateTime = new Dictionary<string, string>(222);
		/// <summary>
		/// Per-instance cache of parsed formats keyed by CultureInfo, filled lazily by
		/// GetActualFormat. Because Clone returns this, every holder of an instance shares this
		/// cache. A culture is parsed at most once per instance unless parsing fails before the
		/// Add.
		/// </summary>
		Dictionary<CultureInfo, NumberFormat> formatTable = new Dictionary<CultureInfo, NumberFormat>();
		/// <summary>
		/// ThreadStatic gives each thread its own copy, starting at false. While it is true,
		/// AreSame on any instance on that thread returns false at once. GetActualFormat raises it
		/// only around its own parse step.
		/// </summary>
		[ThreadStatic]
		public static bool SupressAreSameChecks;
		#endregion
		/// <summary>
		/// Runs once, before the first use of the type, and fills all five tables. Dictionary.Add
		/// throws on a duplicate key, and an exception in a static constructor surfaces as
		/// TypeInitializationException, leaving the whole type unusable. Each new culture key must
		/// therefore appear only once per table.
		/// </summary>
		static CultureDependentDateTimeNumberFormat() {
			// The empty-string key is the fallback that GetActualFormat indexes directly for any
			// culture name not in the table. CultureInfo.InvariantCulture reports an empty Name,
			// so it lands here without falling back. Removing any of these five entries makes an
			// unknown culture throw KeyNotFoundException for the subclass using that table.
			ShortDate.Add(string.Empty, "mm-dd-yy");
			DayMonthYear.Add(string.Empty, "d-mmm-yy");
			DayMonth.Add(string.Empty, "d-mmm");
			MonthYear.Add(string.Empty, "mmm-yy");
			// Every table gets its empty-key entry first, so the fallback exists however the
			// per-culture entries below are edited.
			FullDateTime.Add(string.Empty, "m/d/yy h:mm");
			// From here on each culture is one block of five Adds, one per table, in the same
			// order. A culture left out of only one table falls back to that table's empty-key
			// string while keeping its own strings in the others.
			ShortDate.Add("af-ZA", "yyyy/mm/dd");
			DayMonthYear.Add("af-ZA", "dd-mmm-yy");
			DayMonth.Add("af-ZA", "dd-mmm");
			MonthYear.Add("af-ZA", "mmm-yy");
			FullDateTime.Add("af-ZA", "yyyy/mm/dd hh:mm");
			ShortDate.Add("sq-AL", "d.m.yyyy");
			DayMonthYear.Add("sq-AL", "d.mmm.yy");
			DayMonth.Add("sq-AL", "d.mmm");
			MonthYear.Add("sq-AL", "mmm.yy");
			FullDateTime.Add("sq-AL", "d.m.yyyy hh:mm");
			// Many entries, like this one, do not use the d, m and y letters of the empty-key
			// entry. They are only ever passed to NumberFormatParser.Parse together with the
			// culture that was looked up, so they depend on that parser accepting these letters
			// under that culture. Copying such a string to another culture key can change how it
			// parses.
			ShortDate.Add("gsw-FR", "jj/mm/aaaa");
			DayMonthYear.Add("gsw-FR", "jj-mmm-aa");
			DayMonth.Add("gsw-FR", "jj-mmm");
			MonthYear.Add("gsw-FR", "mmm-aa");
			FullDateTime.Add("gsw-FR", "jj/mm/aaaa hh:mm");
			ShortDate.Add("am-ET", "d/m/yyyy");
			DayMonthYear.Add("am-ET", "d-mmm-yy");
			DayMonth.Add("am-ET", "d-mmm");
			MonthYear.Add("am-ET", "mmm-yy");
			FullDateTime.Add("am-ET", "d/m/yyyy h:mm");
			ShortDate.Add("ar-DZ", "dd-mm-yyyy");
			DayMonthYear.Add("ar-DZ", "dd-mmm-yy");
			DayMonth.Add("ar-DZ", "dd-mmm");
			MonthYear.Add("ar-DZ", "mmm-yy");
			FullDateTime.Add("ar-DZ", "dd-mm-yyyy h:mm");
			ShortDate.Add("ar-BH", "dd/mm/yyyy");
			DayMonthYear.Add("ar-BH", "dd-mmm-yy");
			DayMonth.Add("ar-BH", "dd-mmm");
			MonthYear.Add("ar-BH", "mmm-yy");
			FullDateTime.Add("ar-BH", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-EG", "dd/mm/yyyy");
			DayMonthYear.Add("ar-EG", "dd-mmm-yy");
			DayMonth.Add("ar-EG", "dd-mmm");
			MonthYear.Add("ar-EG", "mmm-yy");
			FullDateTime.Add("ar-EG", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-IQ", "dd/mm/yyyy");
			DayMonthYear.Add("ar-IQ", "dd-mmm-yy");
			DayMonth.Add("ar-IQ", "dd-mmm");
			MonthYear.Add("ar-IQ", "mmm-yy");
			FullDateTime.Add("ar-IQ", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-JO", "dd/mm/yyyy");
			DayMonthYear.Add("ar-JO", "dd-mmm-yy");
			DayMonth.Add("ar-JO", "dd-mmm");
			MonthYear.Add("ar-JO", "mmm-yy");
			FullDateTime.Add("ar-JO", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-KW", "dd/mm/yyyy");
			DayMonthYear.Add("ar-KW", "dd-mmm-yy");
			DayMonth.Add("ar-KW", "dd-mmm");
			MonthYear.Add("ar-KW", "mmm-yy");
			FullDateTime.Add("ar-KW", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-LB", "dd/mm/yyyy");
			DayMonthYear.Add("ar-LB", "dd-mmm-yy");
			DayMonth.Add("ar-LB", "dd-mmm");
			MonthYear.Add("ar-LB", "mmm-yy");
			FullDateTime.Add("ar-LB", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-LY", "dd/mm/yyyy");
			DayMonthYear.Add("ar-LY", "dd-mmm-yy");
			DayMonth.Add("ar-LY", "dd-mmm");
			MonthYear.Add("ar-LY", "mmm-yy");
			FullDateTime.Add("ar-LY", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-MA", "dd-mm-yyyy");
			DayMonthYear.Add("ar-MA", "dd-mmm-yy");
			DayMonth.Add("ar-MA", "dd-mmm");
			MonthYear.Add("ar-MA", "mmm-yy");
			FullDateTime.Add("ar-MA", "dd-mm-yyyy h:mm");
			ShortDate.Add("ar-OM", "dd/mm/yyyy");
			DayMonthYear.Add("ar-OM", "dd-mmm-yy");
			DayMonth.Add("ar-OM", "dd-mmm");
			MonthYear.Add("ar-OM", "mmm-yy");
			FullDateTime.Add("ar-OM", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-QA", "dd/mm/yyyy");
			DayMonthYear.Add("ar-QA", "dd-mmm-yy");
			DayMonth.Add("ar-QA", "dd-mmm");
			MonthYear.Add("ar-QA", "mmm-yy");
			FullDateTime.Add("ar-QA", "dd/mm/yyyy hh:mm");
			// This block differs from most others in the group because its ShortDate and
			// FullDateTime use a two-letter year. Each table's string is chosen on its own, so
			// blocks that look alike still need checking entry by entry.
			ShortDate.Add("ar-SA", "dd/mm/yy");
			DayMonthYear.Add("ar-SA", "dd-mmm-yy");
			DayMonth.Add("ar-SA", "dd-mmm");
			MonthYear.Add("ar-SA", "mmm-yy");
			FullDateTime.Add("ar-SA", "dd/mm/yy hh:mm");
			ShortDate.Add("ar-SY", "dd/mm/yyyy");
			DayMonthYear.Add("ar-SY", "dd-mmm-yy");
			DayMonth.Add("ar-SY", "dd-mmm");
			MonthYear.Add("ar-SY", "mmm-yy");
			FullDateTime.Add("ar-SY", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-TN", "dd-mm-yyyy");
			DayMonthYear.Add("ar-TN", "dd-mmm-yy");
			DayMonth.Add("ar-TN", "dd-mmm");
			MonthYear.Add("ar-TN", "mmm-yy");
			FullDateTime.Add("ar-TN", "dd-mm-yyyy h:mm");
			ShortDate.Add("ar-AE", "dd/mm/yyyy");
			DayMonthYear.Add("ar-AE", "dd-mmm-yy");
			DayMonth.Add("ar-AE", "dd-mmm");
			MonthYear.Add("ar-AE", "mmm-yy");
			FullDateTime.Add("ar-AE", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ar-YE", "dd/mm/yyyy");
			DayMonthYear.Add("ar-YE", "dd-mmm-yy");
			DayMonth.Add("ar-YE", "dd-mmm");
			MonthYear.Add("ar-YE", "mmm-yy");
			FullDateTime.Add("ar-YE", "dd/mm/yyyy hh:mm");
			ShortDate.Add("hy-AM", "dd.mm.yyyy");
			DayMonthYear.Add("hy-AM", "dd.mmm.yy");
			DayMonth.Add("hy-AM", "dd.mmm");
			MonthYear.Add("hy-AM", "mmm.yy");
			FullDateTime.Add("hy-AM", "dd.mm.yyyy hh:mm");
			ShortDate.Add("as-IN", "dd-mm-yyyy");
			DayMonthYear.Add("as-IN", "dd-mmm-yy");
			DayMonth.Add("as-IN", "dd-mmm");
			MonthYear.Add("as-IN", "mmm-yy");
			FullDateTime.Add("as-IN", "dd-mm-yyyy h:mm");
			// The Cyrillic and Latin variants carry identical strings. Lookup is by the exact full
			// name with script, so each variant needs its own block, and the bare language name
			// would not match either of them.
			ShortDate.Add("az-Cyrl-AZ", "dd.mm.yyyy");
			DayMonthYear.Add("az-Cyrl-AZ", "dd.mmm.yy");
			DayMonth.Add("az-Cyrl-AZ", "dd.mmm");
			MonthYear.Add("az-Cyrl-AZ", "mmm.yy");
			FullDateTime.Add("az-Cyrl-AZ", "dd.mm.yyyy hh:mm");
			ShortDate.Add("az-Latn-AZ", "dd.mm.yyyy");
			DayMonthYear.Add("az-Latn-AZ", "dd.mmm.yy");
			DayMonth.Add("az-Latn-AZ", "dd.mmm");
			MonthYear.Add("az-Latn-AZ", "mmm.yy");
			FullDateTime.Add("az-Latn-AZ", "dd.mm.yyyy hh:mm");
			ShortDate.Add("bn-BD", "dd-mm-yy");
			DayMonthYear.Add("bn-BD", "dd-mmm-yy");
			DayMonth.Add("bn-BD", "dd-mmm");
			MonthYear.Add("bn-BD", "mmm-yy");
			FullDateTime.Add("bn-BD", "dd-mm-yy hh.mm");
			ShortDate.Add("bn-IN", "dd-mm-yy");
			DayMonthYear.Add("bn-IN", "dd-mmm-yy");
			DayMonth.Add("bn-IN", "dd-mmm");
			MonthYear.Add("bn-IN", "mmm-yy");
			FullDateTime.Add("bn-IN", "dd-mm-yy hh.mm");
			// Strings for this block are written in Cyrillic letters. They reach the parser
			// unchanged, with this culture attached.
			ShortDate.Add("ba-RU", "ДД.ММ.ГГ");
			DayMonthYear.Add("ba-RU", "ДД.МММ.ГГ");
			DayMonth.Add("ba-RU", "ДД.МММ");
			MonthYear.Add("ba-RU", "МММ.ГГ");
			FullDateTime.Add("ba-RU", "ДД.ММ.ГГ ч:мм");
			ShortDate.Add("eu-ES", "aaaa/mm/dd");
			DayMonthYear.Add("eu-ES", "dd-mmm-aa");
			DayMonth.Add("eu-ES", "dd-mmm");
			MonthYear.Add("eu-ES", "mmm-aa");
			FullDateTime.Add("eu-ES", "aaaa/mm/dd h:mm");
			ShortDate.Add("be-BY", "ДД.ММ.ГГ");
			DayMonthYear.Add("be-BY", "ДД.МММ.ГГ");
			DayMonth.Add("be-BY", "ДД.МММ");
			MonthYear.Add("be-BY", "МММ.ГГ");
			FullDateTime.Add("be-BY", "ДД.ММ.ГГ чч:мм");
			ShortDate.Add("bs-Cyrl-BA", "d.m.yyyy");
			DayMonthYear.Add("bs-Cyrl-BA", "d.mmm.yy");
			DayMonth.Add("bs-Cyrl-BA", "d.mmm");
			MonthYear.Add("bs-Cyrl-BA", "mmm.yy");
			FullDateTime.Add("bs-Cyrl-BA", "d.m.yyyy h:mm");
			ShortDate.Add("bs-Latn-BA", "d.m.yyyy");
			DayMonthYear.Add("bs-Latn-BA", "d.mmm.yy");
			DayMonth.Add("bs-Latn-BA", "d.mmm");
			MonthYear.Add("bs-Latn-BA", "mmm.yy");
			FullDateTime.Add("bs-Latn-BA", "d.m.yyyy h:mm");
			ShortDate.Add("br-FR", "jj/mm/aaaa");
			DayMonthYear.Add("br-FR", "jj-mmm-aa");
			DayMonth.Add("br-FR", "jj-mmm");
			MonthYear.Add("br-FR", "mmm-aa");
			FullDateTime.Add("br-FR", "jj/mm/aaaa hh:mm");
			ShortDate.Add("bg-BG", "d.m.yyyy");
			DayMonthYear.Add("bg-BG", "d.mmm.yy");
			DayMonth.Add("bg-BG", "d.mmm");
			MonthYear.Add("bg-BG", "mmm.yy");
			FullDateTime.Add("bg-BG", "d.m.yyyy h:mm");
			ShortDate.Add("ca-ES", "dd/mm/aaaa");
			DayMonthYear.Add("ca-ES", "dd-mmm-aa");
			DayMonth.Add("ca-ES", "dd-mmm");
			MonthYear.Add("ca-ES", "mmm-aa");
			FullDateTime.Add("ca-ES", "dd/mm/aaaa h:mm");
			ShortDate.Add("tzm-Latn-DZ", "dd-mm-yyyy");
			DayMonthYear.Add("tzm-Latn-DZ", "dd-mmm-yy");
			DayMonth.Add("tzm-Latn-DZ", "dd-mmm");
			MonthYear.Add("tzm-Latn-DZ", "mmm-yy");
			FullDateTime.Add("tzm-Latn-DZ", "dd-mm-yyyy h:mm");
			ShortDate.Add("tzm-Tfng-MA", "dd-mm-yyyy");
			DayMonthYear.Add("tzm-Tfng-MA", "dd-mmm-yy");
			DayMonth.Add("tzm-Tfng-MA", "dd-mmm");
			MonthYear.Add("tzm-Tfng-MA", "mmm-yy");
			FullDateTime.Add("tzm-Tfng-MA", "dd-mm-yyyy h:mm");
			ShortDate.Add("ku-Arab-IQ", "yyyy/mm/dd");
			DayMonthYear.Add("ku-Arab-IQ", "dd-mmm-yy");
			DayMonth.Add("ku-Arab-IQ", "dd-mmm");
			MonthYear.Add("ku-Arab-IQ", "mmm-yy");
			FullDateTime.Add("ku-Arab-IQ", "yyyy/mm/dd hh:mm");
			ShortDate.Add("chr-Cher-US", "m/d/yyyy");
			DayMonthYear.Add("chr-Cher-US", "d-mmm-yy");
			DayMonth.Add("chr-Cher-US", "d-mmm");
			MonthYear.Add("chr-Cher-US", "mmm-yy");
			FullDateTime.Add("chr-Cher-US", "m/d/yyyy h:mm");
			// zh-CN and zh-TW share the same ShortDate, but their FullDateTime entries differ:
			// h:mm here against hh:mm for zh-TW. Editing one culture's entries never affects
			// another key.
			ShortDate.Add("zh-CN", "yyyy/m/d");
			DayMonthYear.Add("zh-CN", "d-mmm-yy");
			DayMonth.Add("zh-CN", "d-mmm");
			MonthYear.Add("zh-CN", "mmm-yy");
			FullDateTime.Add("zh-CN", "yyyy/m/d h:mm");
			ShortDate.Add("zh-SG", "d/m/yyyy");
			DayMonthYear.Add("zh-SG", "d-mmm-yy");
			DayMonth.Add("zh-SG", "d-mmm");
			MonthYear.Add("zh-SG", "mmm-yy");
			FullDateTime.Add("zh-SG", "d/m/yyyy h:mm");
			ShortDate.Add("zh-HK", "d/m/yyyy");
			DayMonthYear.Add("zh-HK", "d-mmm-yy");
			DayMonth.Add("zh-HK", "d-mmm");
			MonthYear.Add("zh-HK", "mmm-yy");
			FullDateTime.Add("zh-HK", "d/m/yyyy h:mm");
			ShortDate.Add("zh-MO", "d/m/yyyy");
			DayMonthYear.Add("zh-MO", "d-mmm-yy");
			DayMonth.Add("zh-MO", "d-mmm");
			MonthYear.Add("zh-MO", "mmm-yy");
			FullDateTime.Add("zh-MO", "d/m/yyyy h:mm");
			ShortDate.Add("zh-TW", "yyyy/m/d");
			DayMonthYear.Add("zh-TW", "d-mmm-yy");
			DayMonth.Add("zh-TW", "d-mmm");
			MonthYear.Add("zh-TW", "mmm-yy");
			FullDateTime.Add("zh-TW", "yyyy/m/d hh:mm");
			ShortDate.Add("co-FR", "jj/mm/aaaa");
			DayMonthYear.Add("co-FR", "jj-mmm-aa");
			DayMonth.Add("co-FR", "jj-mmm");
			MonthYear.Add("co-FR", "mmm-aa");
			FullDateTime.Add("co-FR", "jj/mm/aaaa h:mm");
			ShortDate.Add("hr-HR", "d.m.yyyy");
			DayMonthYear.Add("hr-HR", "d.mmm.yy");
			DayMonth.Add("hr-HR", "d.mmm");
			MonthYear.Add("hr-HR", "mmm.yy");
			FullDateTime.Add("hr-HR", "d.m.yyyy h:mm");
			ShortDate.Add("hr-BA", "d.m.yyyy");
			DayMonthYear.Add("hr-BA", "d.mmm.yy");
			DayMonth.Add("hr-BA", "d.mmm");
			MonthYear.Add("hr-BA", "mmm.yy");
			FullDateTime.Add("hr-BA", "d.m.yyyy h:mm");
			// Year letters in this block differ from both the empty-key entry and the neighbouring
			// hr blocks. The parse step receives the cs-CZ culture along with them.
			ShortDate.Add("cs-CZ", "d.m.rrrr");
			DayMonthYear.Add("cs-CZ", "d.mmm.rr");
			DayMonth.Add("cs-CZ", "d.mmm");
			MonthYear.Add("cs-CZ", "mmm.rr");
			FullDateTime.Add("cs-CZ", "d.m.rrrr h:mm");
			ShortDate.Add("da-DK", "dd-mm-åååå");
			DayMonthYear.Add("da-DK", "dd-mmm-åå");
			DayMonth.Add("da-DK", "dd-mmm");
			MonthYear.Add("da-DK", "mmm-åå");
			FullDateTime.Add("da-DK", "dd-mm-åååå tt:mm");
			ShortDate.Add("prs-AF", "yyyy/m/d");
			DayMonthYear.Add("prs-AF", "d-mmm-yy");
			DayMonth.Add("prs-AF", "d-mmm");
			MonthYear.Add("prs-AF", "mmm-yy");
			FullDateTime.Add("prs-AF", "yyyy/m/d h:mm");
			ShortDate.Add("nl-BE", "d/mm/jjjj");
			DayMonthYear.Add("nl-BE", "d/mmm/jj");
			DayMonth.Add("nl-BE", "d/mmm");
			MonthYear.Add("nl-BE", "mmm/jj");
			FullDateTime.Add("nl-BE", "d/mm/jjjj u:mm");
			ShortDate.Add("nl-NL", "d-m-jjjj");
			DayMonthYear.Add("nl-NL", "d-mmm-jj");
			DayMonth.Add("nl-NL", "d-mmm");
			MonthYear.Add("nl-NL", "mmm-jj");
			FullDateTime.Add("nl-NL", "d-m-jjjj uu:mm");
			ShortDate.Add("en-AU", "d/mm/yyyy");
			DayMonthYear.Add("en-AU", "d-mmm-yy");
			DayMonth.Add("en-AU", "d-mmm");
			MonthYear.Add("en-AU", "mmm-yy");
			FullDateTime.Add("en-AU", "d/mm/yyyy h:mm");
			ShortDate.Add("en-BZ", "dd/mm/yyyy");
			DayMonthYear.Add("en-BZ", "dd-mmm-yy");
			DayMonth.Add("en-BZ", "dd-mmm");
			MonthYear.Add("en-BZ", "mmm-yy");
			FullDateTime.Add("en-BZ", "dd/mm/yyyy hh:mm");
			ShortDate.Add("en-CA", "yyyy-mm-dd");
			DayMonthYear.Add("en-CA", "dd-mmm-yy");
			DayMonth.Add("en-CA", "dd-mmm");
			MonthYear.Add("en-CA", "mmm-yy");
			FullDateTime.Add("en-CA", "yyyy-mm-dd h:mm");
			// The key is matched against CultureInfo.Name, so it must be spelled exactly as that
			// property reports it. This includes region parts that are numbers rather than
			// letters, as here.
			ShortDate.Add("en-029", "dd/mm/yyyy");
			DayMonthYear.Add("en-029", "dd-mmm-yy");
			DayMonth.Add("en-029", "dd-mmm");
			MonthYear.Add("en-029", "mmm-yy");
			FullDateTime.Add("en-029", "dd/mm/yyyy hh:mm");
			ShortDate.Add("en-IN", "dd-mm-yyyy");
			DayMonthYear.Add("en-IN", "dd-mmm-yy");
			DayMonth.Add("en-IN", "dd-mmm");
			MonthYear.Add("en-IN", "mmm-yy");
			FullDateTime.Add("en-IN", "dd-mm-yyyy hh:mm");
			ShortDate.Add("en-IE", "dd/mm/yyyy");
			DayMonthYear.Add("en-IE", "dd-mmm-yy");
			DayMonth.Add("en-IE", "dd-mmm");
			MonthYear.Add("en-IE", "mmm-yy");
			FullDateTime.Add("en-IE", "dd/mm/yyyy hh:mm");
			ShortDate.Add("en-JM", "dd/mm/yyyy");
			DayMonthYear.Add("en-JM", "dd-mmm-yy");
			DayMonth.Add("en-JM", "dd-mmm");
			MonthYear.Add("en-JM", "mmm-yy");
			FullDateTime.Add("en-JM", "dd/mm/yyyy hh:mm");
			ShortDate.Add("en-MY", "d/m/yyyy");
			DayMonthYear.Add("en-MY", "d-mmm-yy");
			DayMonth.Add("en-MY", "d-mmm");
			MonthYear.Add("en-MY", "mmm-yy");
			FullDateTime.Add("en-MY", "d/m/yyyy h:mm");
			ShortDate.Add("en-NZ", "d/mm/yyyy");
			DayMonthYear.Add("en-NZ", "d-mmm-yy");
			DayMonth.Add("en-NZ", "d-mmm");
			MonthYear.Add("en-NZ", "mmm-yy");
			FullDateTime.Add("en-NZ", "d/mm/yyyy h:mm");
			ShortDate.Add("en-PH", "m/d/yyyy");
			DayMonthYear.Add("en-PH", "d-mmm-yy");
			DayMonth.Add("en-PH", "d-mmm");
			MonthYear.Add("en-PH", "mmm-yy");
			FullDateTime.Add("en-PH", "m/d/yyyy h:mm");
			ShortDate.Add("en-SG", "d/m/yyyy");
			DayMonthYear.Add("en-SG", "d-mmm-yy");
			DayMonth.Add("en-SG", "d-mmm");
			MonthYear.Add("en-SG", "mmm-yy");
			FullDateTime.Add("en-SG", "d/m/yyyy h:mm");
			ShortDate.Add("en-ZA", "yyyy-mm-dd");
			DayMonthYear.Add("en-ZA", "dd-mmm-yy");
			DayMonth.Add("en-ZA", "dd-mmm");
			MonthYear.Add("en-ZA", "mmm-yy");
			FullDateTime.Add("en-ZA", "yyyy-mm-dd hh:mm");
			ShortDate.Add("en-TT", "dd/mm/yyyy");
			DayMonthYear.Add("en-TT", "dd-mmm-yy");
			DayMonth.Add("en-TT", "dd-mmm");
			MonthYear.Add("en-TT", "mmm-yy");
			FullDateTime.Add("en-TT", "dd/mm/yyyy hh:mm");
			ShortDate.Add("en-GB", "dd/mm/yyyy");
			DayMonthYear.Add("en-GB", "dd-mmm-yy");
			DayMonth.Add("en-GB", "dd-mmm");
			MonthYear.Add("en-GB", "mmm-yy");
			FullDateTime.Add("en-GB", "dd/mm/yyyy hh:mm");
			// en-US has its own entry, so it never uses the empty-key strings. For example, its
			// ShortDate is m/d/yyyy rather than the fallback mm-dd-yy. A culture without a block
			// gets mm-dd-yy from ShortDate under the same subclass.
			ShortDate.Add("en-US", "m/d/yyyy");
			DayMonthYear.Add("en-US", "d-mmm-yy");
			DayMonth.Add("en-US", "d-mmm");
			MonthYear.Add("en-US", "mmm-yy");
			FullDateTime.Add("en-US", "m/d/yyyy h:mm");
			ShortDate.Add("en-ZW", "dd/mm/yyyy");
			DayMonthYear.Add("en-ZW", "dd-mmm-yy");
			DayMonth.Add("en-ZW", "dd-mmm");
			MonthYear.Add("en-ZW", "mmm-yy");
			FullDateTime.Add("en-ZW", "dd/mm/yyyy h:mm");
			ShortDate.Add("et-EE", "d.mm.yyyy");
			DayMonthYear.Add("et-EE", "d.mmm.yy");
			DayMonth.Add("et-EE", "d.mmm");
			MonthYear.Add("et-EE", "mmm.yy");
			FullDateTime.Add("et-EE", "d.mm.yyyy h:mm");
			ShortDate.Add("fo-FO", "dd-mm-yyyy");
			DayMonthYear.Add("fo-FO", "dd-mmm-yy");
			DayMonth.Add("fo-FO", "dd-mmm");
			MonthYear.Add("fo-FO", "mmm-yy");
			FullDateTime.Add("fo-FO", "dd-mm-yyyy hh:mm");
			ShortDate.Add("fil-PH", "m/d/yyyy");
			DayMonthYear.Add("fil-PH", "d-mmm-yy");
			DayMonth.Add("fil-PH", "d-mmm");
			MonthYear.Add("fil-PH", "mmm-yy");
			FullDateTime.Add("fil-PH", "m/d/yyyy h:mm");
			// The fi-FI strings are repeated unchanged for smn-FI, se-FI and sms-FI further down.
			// A change here does not reach those keys, and each copy must be edited on its own.
			ShortDate.Add("fi-FI", "p.k.vvvv");
			DayMonthYear.Add("fi-FI", "p.kkk.vv");
			DayMonth.Add("fi-FI", "p.kkk");
			MonthYear.Add("fi-FI", "kkk.vv");
			FullDateTime.Add("fi-FI", "p.k.vvvv t:mm");
			ShortDate.Add("fr-BE", "jj-mm-aa");
			DayMonthYear.Add("fr-BE", "jj-mmm-aa");
			DayMonth.Add("fr-BE", "jj-mmm");
			MonthYear.Add("fr-BE", "mmm-aa");
			FullDateTime.Add("fr-BE", "jj-mm-aa hh:mm");
			ShortDate.Add("fr-CA", "aaaa-mm-jj");
			DayMonthYear.Add("fr-CA", "jj-mmm-aa");
			DayMonth.Add("fr-CA", "jj-mmm");
			MonthYear.Add("fr-CA", "mmm-aa");
			FullDateTime.Add("fr-CA", "aaaa-mm-jj hh:mm");
			ShortDate.Add("fr-FR", "jj/mm/aaaa");
			DayMonthYear.Add("fr-FR", "jj-mmm-aa");
			DayMonth.Add("fr-FR", "jj-mmm");
			MonthYear.Add("fr-FR", "mmm-aa");
			FullDateTime.Add("fr-FR", "jj/mm/aaaa hh:mm");
			ShortDate.Add("fr-LU", "dd/mm/yyyy");
			DayMonthYear.Add("fr-LU", "dd-mmm-yy");
			DayMonth.Add("fr-LU", "dd-mmm");
			MonthYear.Add("fr-LU", "mmm-yy");
			FullDateTime.Add("fr-LU", "dd/mm/yyyy hh:mm");
			ShortDate.Add("fr-MC", "dd/mm/yyyy");
			DayMonthYear.Add("fr-MC", "dd-mmm-yy");
			DayMonth.Add("fr-MC", "dd-mmm");
			MonthYear.Add("fr-MC", "mmm-yy");
			FullDateTime.Add("fr-MC", "dd/mm/yyyy hh:mm");
			ShortDate.Add("fr-CH", "jj.mm.aaaa");
			DayMonthYear.Add("fr-CH", "jj.mmm.aa");
			DayMonth.Add("fr-CH", "jj.mmm");
			MonthYear.Add("fr-CH", "mmm.aa");
			FullDateTime.Add("fr-CH", "jj.mm.aaaa hh:mm");
			ShortDate.Add("fy-NL", "d-m-jjjj");
			DayMonthYear.Add("fy-NL", "d-mmm-jj");
			DayMonth.Add("fy-NL", "d-mmm");
			MonthYear.Add("fy-NL", "mmm-jj");
			FullDateTime.Add("fy-NL", "d-m-jjjj u:mm");
			ShortDate.Add("ff-Latn-SN", "dd/mm/yyyy");
			DayMonthYear.Add("ff-Latn-SN", "dd-mmm-yy");
			DayMonth.Add("ff-Latn-SN", "dd-mmm");
			MonthYear.Add("ff-Latn-SN", "mmm-yy");
			FullDateTime.Add("ff-Latn-SN", "dd/mm/yyyy hh:mm");
			ShortDate.Add("gl-ES", "dd/mm/aaaa");
			DayMonthYear.Add("gl-ES", "dd-mmm-aa");
			DayMonth.Add("gl-ES", "dd-mmm");
			MonthYear.Add("gl-ES", "mmm-aa");
			FullDateTime.Add("gl-ES", "dd/mm/aaaa h:mm");
			ShortDate.Add("ka-GE", "dd.mm.yyyy");
			DayMonthYear.Add("ka-GE", "dd.mmm.yy");
			DayMonth.Add("ka-GE", "dd.mmm");
			MonthYear.Add("ka-GE", "mmm.yy");
			FullDateTime.Add("ka-GE", "dd.mm.yyyy h:mm");
			// de-AT and de-DE share ShortDate and FullDateTime but differ in the three shorter
			// tables. Here DayMonthYear is TT.MMM.JJ, while de-DE uses TT. MMM JJ with spaces.
			// de-LI and de-CH repeat the de-DE strings.
			ShortDate.Add("de-AT", "TT.MM.JJJJ");
			DayMonthYear.Add("de-AT", "TT.MMM.JJ");
			DayMonth.Add("de-AT", "TT.MMM");
			MonthYear.Add("de-AT", "MMM.JJ");
			FullDateTime.Add("de-AT", "TT.MM.JJJJ hh:mm");
			ShortDate.Add("de-DE", "TT.MM.JJJJ");
			DayMonthYear.Add("de-DE", "TT. MMM JJ");
			DayMonth.Add("de-DE", "TT. MMM");
			MonthYear.Add("de-DE", "MMM JJ");
			FullDateTime.Add("de-DE", "TT.MM.JJJJ hh:mm");
			ShortDate.Add("de-LI", "TT.MM.JJJJ");
			DayMonthYear.Add("de-LI", "TT. MMM JJ");
			DayMonth.Add("de-LI", "TT. MMM");
			MonthYear.Add("de-LI", "MMM JJ");
			FullDateTime.Add("de-LI", "TT.MM.JJJJ hh:mm");
			// de-LU uses the d, m and y letters while the other German blocks use T, M and J. This
			// shows the letters follow each key's own entry, not the language part of the name.
			ShortDate.Add("de-LU", "dd.mm.yyyy");
			DayMonthYear.Add("de-LU", "dd.mmm.yy");
			DayMonth.Add("de-LU", "dd.mmm");
			MonthYear.Add("de-LU", "mmm.yy");
			FullDateTime.Add("de-LU", "dd.mm.yyyy hh:mm");
			ShortDate.Add("de-CH", "TT.MM.JJJJ");
			DayMonthYear.Add("de-CH", "TT. MMM JJ");
			DayMonth.Add("de-CH", "TT. MMM");
			MonthYear.Add("de-CH", "MMM JJ");
			FullDateTime.Add("de-CH", "TT.MM.JJJJ hh:mm");
			// These strings are written in Greek letters, including the time part of FullDateTime,
			// and are parsed with el-GR.
			ShortDate.Add("el-GR", "η/μ/εεεε");
			DayMonthYear.Add("el-GR", "η-μμμ-εε");
			DayMonth.Add("el-GR", "η-μμμ");
			MonthYear.Add("el-GR", "μμμ-εε");
			FullDateTime.Add("el-GR", "η/μ/εεεε ω:λλ");
			ShortDate.Add("kl-GL", "dd-mm-yyyy");
			DayMonthYear.Add("kl-GL", "dd-mmm-yy");
			DayMonth.Add("kl-GL", "dd-mmm");
			MonthYear.Add("kl-GL", "mmm-yy");
			FullDateTime.Add("kl-GL", "dd-mm-yyyy hh:mm");
			ShortDate.Add("gu-IN", "dd-mm-yy");
			DayMonthYear.Add("gu-IN", "dd-mmm-yy");
			DayMonth.Add("gu-IN", "dd-mmm");
			MonthYear.Add("gu-IN", "mmm-yy");
			FullDateTime.Add("gu-IN", "dd-mm-yy hh:mm");
			ShortDate.Add("ha-Latn-NG", "d/m/yyyy");
			DayMonthYear.Add("ha-Latn-NG", "d-mmm-yy");
			DayMonth.Add("ha-Latn-NG", "d-mmm");
			MonthYear.Add("ha-Latn-NG", "mmm-yy");
			FullDateTime.Add("ha-Latn-NG", "d/m/yyyy h:mm");
			ShortDate.Add("haw-US", "m/d/yyyy");
			DayMonthYear.Add("haw-US", "d-mmm-yy");
			DayMonth.Add("haw-US", "d-mmm");
			MonthYear.Add("haw-US", "mmm-yy");
			FullDateTime.Add("haw-US", "m/d/yyyy h:mm");
			ShortDate.Add("he-IL", "dd/mm/yyyy");
			DayMonthYear.Add("he-IL", "dd-mmm-yy");
			DayMonth.Add("he-IL", "dd-mmm");
			MonthYear.Add("he-IL", "mmm-yy");
			FullDateTime.Add("he-IL", "dd/mm/yyyy hh:mm");
			ShortDate.Add("hi-IN", "dd-mm-yyyy");
			DayMonthYear.Add("hi-IN", "dd-mmm-yy");
			DayMonth.Add("hi-IN", "dd-mmm");
			MonthYear.Add("hi-IN", "mmm-yy");
			FullDateTime.Add("hi-IN", "dd-mm-yyyy hh:mm");
			// Within this one culture, the field order differs between tables. ShortDate and
			// FullDateTime start with the year, while DayMonthYear starts with the day. Each of
			// the five tables is read on its own, so no table can be derived from another.
			ShortDate.Add("hu-HU", "éééé.hh.nn");
			DayMonthYear.Add("hu-HU", "nn.hhh.éé");
			DayMonth.Add("hu-HU", "nn.hhh");
			MonthYear.Add("hu-HU", "hhh.éé");
			FullDateTime.Add("hu-HU", "éééé.hh.nn ó:pp");
			ShortDate.Add("is-IS", "d.m.yyyy");
			DayMonthYear.Add("is-IS", "d.mmm.yy");
			DayMonth.Add("is-IS", "d.mmm");
			MonthYear.Add("is-IS", "mmm.yy");
			FullDateTime.Add("is-IS", "d.m.yyyy hh:mm");
			ShortDate.Add("ig-NG", "d/m/yyyy");
			DayMonthYear.Add("ig-NG", "d-mmm-yy");
			DayMonth.Add("ig-NG", "d-mmm");
			MonthYear.Add("ig-NG", "mmm-yy");
			FullDateTime.Add("ig-NG", "d/m/yyyy h.mm");
			ShortDate.Add("id-ID", "dd/mm/yyyy");
			DayMonthYear.Add("id-ID", "dd-mmm-yy");
			DayMonth.Add("id-ID", "dd-mmm");
			MonthYear.Add("id-ID", "mmm-yy");
			FullDateTime.Add("id-ID", "dd/mm/yyyy h:mm");
			ShortDate.Add("iu-Latn-CA", "d/mm/yyyy");
			DayMonthYear.Add("iu-Latn-CA", "d-mmm-yy");
			DayMonth.Add("iu-Latn-CA", "d-mmm");
			MonthYear.Add("iu-Latn-CA", "mmm-yy");
			FullDateTime.Add("iu-Latn-CA", "d/mm/yyyy h:mm");
			ShortDate.Add("iu-Cans-CA", "d/m/yyyy");
			DayMonthYear.Add("iu-Cans-CA", "d-mmm-yy");
			DayMonth.Add("iu-Cans-CA", "d-mmm");
			MonthYear.Add("iu-Cans-CA", "mmm-yy");
			FullDateTime.Add("iu-Cans-CA", "d/m/yyyy h:mm");
			ShortDate.Add("ga-IE", "dd/mm/yyyy");
			DayMonthYear.Add("ga-IE", "dd-mmm-yy");
			DayMonth.Add("ga-IE", "dd-mmm");
			MonthYear.Add("ga-IE", "mmm-yy");
			FullDateTime.Add("ga-IE", "dd/mm/yyyy hh:mm");
			ShortDate.Add("xh-ZA", "yyyy/mm/dd");
			DayMonthYear.Add("xh-ZA", "dd-mmm-yy");
			DayMonth.Add("xh-ZA", "dd-mmm");
			MonthYear.Add("xh-ZA", "mmm-yy");
			FullDateTime.Add("xh-ZA", "yyyy/mm/dd hh:mm");
			ShortDate.Add("zu-ZA", "dd-mm-yyyy");
			DayMonthYear.Add("zu-ZA", "dd-mmm-yy");
			DayMonth.Add("zu-ZA", "dd-mmm");
			MonthYear.Add("zu-ZA", "mmm-yy");
			FullDateTime.Add("zu-ZA", "dd-mm-yyyy hh:mm");
			ShortDate.Add("it-IT", "gg/mm/aaaa");
			DayMonthYear.Add("it-IT", "gg-mmm-aa");
			DayMonth.Add("it-IT", "gg-mmm");
			MonthYear.Add("it-IT", "mmm-aa");
			FullDateTime.Add("it-IT", "gg/mm/aaaa hh.mm");
			ShortDate.Add("it-CH", "gg.mm.aaaa");
			DayMonthYear.Add("it-CH", "gg.mmm.aa");
			DayMonth.Add("it-CH", "gg.mmm");
			MonthYear.Add("it-CH", "mmm.aa");
			FullDateTime.Add("it-CH", "gg.mm.aaaa hh:mm");
			ShortDate.Add("ja-JP", "yyyy/m/d");
			DayMonthYear.Add("ja-JP", "d-mmm-yy");
			DayMonth.Add("ja-JP", "d-mmm");
			MonthYear.Add("ja-JP", "mmm-yy");
			FullDateTime.Add("ja-JP", "yyyy/m/d h:mm");
			ShortDate.Add("kn-IN", "dd-mm-yy");
			DayMonthYear.Add("kn-IN", "dd-mmm-yy");
			DayMonth.Add("kn-IN", "dd-mmm");
			MonthYear.Add("kn-IN", "mmm-yy");
			FullDateTime.Add("kn-IN", "dd-mm-yy hh:mm");
			ShortDate.Add("kk-KZ", "Д-ММ-ГГ");
			DayMonthYear.Add("kk-KZ", "Д-МММ-ГГ");
			DayMonth.Add("kk-KZ", "Д-МММ");
			MonthYear.Add("kk-KZ", "МММ-ГГ");
			FullDateTime.Add("kk-KZ", "Д-ММ-ГГ чч:мм");
			ShortDate.Add("km-KH", "yyyy-mm-dd");
			DayMonthYear.Add("km-KH", "dd-mmm-yy");
			DayMonth.Add("km-KH", "dd-mmm");
			MonthYear.Add("km-KH", "mmm-yy");
			FullDateTime.Add("km-KH", "yyyy-mm-dd hh:mm");
			ShortDate.Add("qut-GT", "dd/mm/yyyy");
			DayMonthYear.Add("qut-GT", "dd-mmm-yy");
			DayMonth.Add("qut-GT", "dd-mmm");
			MonthYear.Add("qut-GT", "mmm-yy");
			FullDateTime.Add("qut-GT", "dd/mm/yyyy h:mm");
			ShortDate.Add("rw-RW", "d/mm/yyyy");
			DayMonthYear.Add("rw-RW", "d-mmm-yy");
			DayMonth.Add("rw-RW", "d-mmm");
			MonthYear.Add("rw-RW", "mmm-yy");
			FullDateTime.Add("rw-RW", "d/mm/yyyy h:mm");
			ShortDate.Add("sw-KE", "m/d/yyyy");
			DayMonthYear.Add("sw-KE", "d-mmm-yy");
			DayMonth.Add("sw-KE", "d-mmm");
			MonthYear.Add("sw-KE", "mmm-yy");
			FullDateTime.Add("sw-KE", "m/d/yyyy h:mm");
			ShortDate.Add("kok-IN", "dd-mm-yyyy");
			DayMonthYear.Add("kok-IN", "dd-mmm-yy");
			DayMonth.Add("kok-IN", "dd-mmm");
			MonthYear.Add("kok-IN", "mmm-yy");
			FullDateTime.Add("kok-IN", "dd-mm-yyyy hh:mm");
			ShortDate.Add("ko-KR", "yyyy-mm-dd");
			DayMonthYear.Add("ko-KR", "dd-mmm-yy");
			DayMonth.Add("ko-KR", "dd-mmm");
			MonthYear.Add("ko-KR", "mmm-yy");
			FullDateTime.Add("ko-KR", "yyyy-mm-dd h:mm");
			ShortDate.Add("ky-KG", "d-mm-yy");
			DayMonthYear.Add("ky-KG", "d-mmm-yy");
			DayMonth.Add("ky-KG", "d-mmm");
			MonthYear.Add("ky-KG", "mmm-yy");
			FullDateTime.Add("ky-KG", "d-mm-yy hh:mm");
			ShortDate.Add("lo-LA", "dd/mm/yyyy");
			DayMonthYear.Add("lo-LA", "dd-mmm-yy");
			DayMonth.Add("lo-LA", "dd-mmm");
			MonthYear.Add("lo-LA", "mmm-yy");
			FullDateTime.Add("lo-LA", "dd/mm/yyyy hh:mm");
			ShortDate.Add("lv-LV", "dd.mm.yyyy");
			DayMonthYear.Add("lv-LV", "dd.mmm.yy");
			DayMonth.Add("lv-LV", "dd.mmm");
			MonthYear.Add("lv-LV", "mmm.yy");
			FullDateTime.Add("lv-LV", "dd.mm.yyyy h:mm");
			ShortDate.Add("lt-LT", "yyyy-mm-dd");
			DayMonthYear.Add("lt-LT", "dd-mmm-yy");
			DayMonth.Add("lt-LT", "dd-mmm");
			MonthYear.Add("lt-LT", "mmm-yy");
			FullDateTime.Add("lt-LT", "yyyy-mm-dd hh:mm");
			// dsb-DE and hsb-DE share these strings. They use single-letter day and month in
			// ShortDate, where de-DE uses doubled letters.
			ShortDate.Add("dsb-DE", "T.M.JJJJ");
			DayMonthYear.Add("dsb-DE", "T. MMM JJ");
			DayMonth.Add("dsb-DE", "T. MMM");
			MonthYear.Add("dsb-DE", "MMM JJ");
			FullDateTime.Add("dsb-DE", "T.M.JJJJ h:mm");
			ShortDate.Add("lb-LU", "dd.mm.yy");
			DayMonthYear.Add("lb-LU", "dd.mmm.yy");
			DayMonth.Add("lb-LU", "dd.mmm");
			MonthYear.Add("lb-LU", "mmm.yy");
			FullDateTime.Add("lb-LU", "dd.mm.yy hh:mm");
			ShortDate.Add("mk-MK", "dd.mm.yyyy");
			DayMonthYear.Add("mk-MK", "dd.mmm.yy");
			DayMonth.Add("mk-MK", "dd.mmm");
			MonthYear.Add("mk-MK", "mmm.yy");
			FullDateTime.Add("mk-MK", "dd.mm.yyyy hh:mm");
			ShortDate.Add("ml-IN", "dd-mm-yy");
			DayMonthYear.Add("ml-IN", "dd-mmm-yy");
			DayMonth.Add("ml-IN", "dd-mmm");
			MonthYear.Add("ml-IN", "mmm-yy");
			FullDateTime.Add("ml-IN", "dd-mm-yy hh.mm");
			ShortDate.Add("ms-BN", "dd/mm/yyyy");
			DayMonthYear.Add("ms-BN", "dd-mmm-yy");
			DayMonth.Add("ms-BN", "dd-mmm");
			MonthYear.Add("ms-BN", "mmm-yy");
			FullDateTime.Add("ms-BN", "dd/mm/yyyy h:mm");
			ShortDate.Add("ms-MY", "dd/mm/yyyy");
			DayMonthYear.Add("ms-MY", "dd-mmm-yy");
			DayMonth.Add("ms-MY", "dd-mmm");
			MonthYear.Add("ms-MY", "mmm-yy");
			FullDateTime.Add("ms-MY", "dd/mm/yyyy h:mm");
			ShortDate.Add("mt-MT", "dd/mm/yyyy");
			DayMonthYear.Add("mt-MT", "dd-mmm-yy");
			DayMonth.Add("mt-MT", "dd-mmm");
			MonthYear.Add("mt-MT", "mmm-yy");
			FullDateTime.Add("mt-MT", "dd/mm/yyyy hh:mm");
			ShortDate.Add("mi-NZ", "dd/mm/yyyy");
			DayMonthYear.Add("mi-NZ", "dd-mmm-yy");
			DayMonth.Add("mi-NZ", "dd-mmm");
			MonthYear.Add("mi-NZ", "mmm-yy");
			FullDateTime.Add("mi-NZ", "dd/mm/yyyy h:mm");
			ShortDate.Add("arn-CL", "dd-mm-yyyy");
			DayMonthYear.Add("arn-CL", "dd-mmm-yy");
			DayMonth.Add("arn-CL", "dd-mmm");
			MonthYear.Add("arn-CL", "mmm-yy");
			FullDateTime.Add("arn-CL", "dd-mm-yyyy h:mm");
			ShortDate.Add("mr-IN", "dd-mm-yyyy");
			DayMonthYear.Add("mr-IN", "dd-mmm-yy");
			DayMonth.Add("mr-IN", "dd-mmm");
			MonthYear.Add("mr-IN", "mmm-yy");
			FullDateTime.Add("mr-IN", "dd-mm-yyyy hh:mm");
			ShortDate.Add("moh-CA", "m/d/yyyy");
			DayMonthYear.Add("moh-CA", "d-mmm-yy");
			DayMonth.Add("moh-CA", "d-mmm");
			MonthYear.Add("moh-CA", "mmm-yy");
			FullDateTime.Add("moh-CA", "m/d/yyyy h:mm");
			ShortDate.Add("mn-MN", "yyyy-mm-dd");
			DayMonthYear.Add("mn-MN", "dd-mmm-yy");
			DayMonth.Add("mn-MN", "dd-mmm");
			MonthYear.Add("mn-MN", "mmm-yy");
			FullDateTime.Add("mn-MN", "yyyy-mm-dd hh:mm");
			ShortDate.Add("mn-Mong-CN", "yyyy/m/d");
			DayMonthYear.Add("mn-Mong-CN", "d-mmm-yy");
			DayMonth.Add("mn-Mong-CN", "d-mmm");
			MonthYear.Add("mn-Mong-CN", "mmm-yy");
			FullDateTime.Add("mn-Mong-CN", "yyyy/m/d h:mm");
			ShortDate.Add("ne-NP", "m/d/yyyy");
			DayMonthYear.Add("ne-NP", "d-mmm-yy");
			DayMonth.Add("ne-NP", "d-mmm");
			MonthYear.Add("ne-NP", "mmm-yy");
			FullDateTime.Add("ne-NP", "m/d/yyyy h:mm");
			ShortDate.Add("nb-NO", "dd.mm.åååå");
			DayMonthYear.Add("nb-NO", "dd.mmm.åå");
			DayMonth.Add("nb-NO", "dd.mmm");
			MonthYear.Add("nb-NO", "mmm.åå");
			FullDateTime.Add("nb-NO", "dd.mm.åååå tt:mm");
			ShortDate.Add("nn-NO", "dd.mm.åååå");
			DayMonthYear.Add("nn-NO", "dd.mmm.åå");
			DayMonth.Add("nn-NO", "dd.mmm");
			MonthYear.Add("nn-NO", "mmm.åå");
			FullDateTime.Add("nn-NO", "dd.mm.åååå tt:mm");
			ShortDate.Add("oc-FR", "jj/mm/aaaa");
			DayMonthYear.Add("oc-FR", "jj-mmm-aa");
			DayMonth.Add("oc-FR", "jj-mmm");
			MonthYear.Add("oc-FR", "mmm-aa");
			FullDateTime.Add("oc-FR", "jj/mm/aaaa hh.mm");
			ShortDate.Add("or-IN", "dd-mm-yy");
			DayMonthYear.Add("or-IN", "dd-mmm-yy");
			DayMonth.Add("or-IN", "dd-mmm");
			MonthYear.Add("or-IN", "mmm-yy");
			FullDateTime.Add("or-IN", "dd-mm-yy hh:mm");
			ShortDate.Add("ps-AF", "yyyy/m/d");
			DayMonthYear.Add("ps-AF", "d-mmm-yy");
			DayMonth.Add("ps-AF", "d-mmm");
			MonthYear.Add("ps-AF", "mmm-yy");
			FullDateTime.Add("ps-AF", "yyyy/m/d h:mm");
			ShortDate.Add("fa-IR", "dd/mm/yyyy");
			DayMonthYear.Add("fa-IR", "dd-mmm-yy");
			DayMonth.Add("fa-IR", "dd-mmm");
			MonthYear.Add("fa-IR", "mmm-yy");
			FullDateTime.Add("fa-IR", "dd/mm/yyyy hh:mm");
			// The pl-PL time part starts with gg where most blocks have h or hh. Each FullDateTime
			// string is kept whole, date and time together, under one key.
			ShortDate.Add("pl-PL", "rrrr-mm-dd");
			DayMonthYear.Add("pl-PL", "dd-mmm-rr");
			DayMonth.Add("pl-PL", "dd-mmm");
			MonthYear.Add("pl-PL", "mmm-rr");
			FullDateTime.Add("pl-PL", "rrrr-mm-dd gg:mm");
			ShortDate.Add("pt-BR", "dd/mm/aaaa");
			DayMonthYear.Add("pt-BR", "dd/mmm/aa");
			DayMonth.Add("pt-BR", "dd/mmm");
			MonthYear.Add("pt-BR", "mmm/aa");
			FullDateTime.Add("pt-BR", "dd/mm/aaaa hh:mm");
			ShortDate.Add("pt-PT", "dd/mm/aaaa");
			DayMonthYear.Add("pt-PT", "dd/mmm/aa");
			DayMonth.Add("pt-PT", "dd/mmm");
			MonthYear.Add("pt-PT", "mmm/aa");
			FullDateTime.Add("pt-PT", "dd/mm/aaaa hh:mm");
			ShortDate.Add("pa-IN", "dd-mm-yy");
			DayMonthYear.Add("pa-IN", "dd-mmm-yy");
			DayMonth.Add("pa-IN", "dd-mmm");
			MonthYear.Add("pa-IN", "mmm-yy");
			FullDateTime.Add("pa-IN", "dd-mm-yy hh:mm");
			ShortDate.Add("pa-Arab-PK", "dd-mm-yy");
			DayMonthYear.Add("pa-Arab-PK", "dd-mmm-yy");
			DayMonth.Add("pa-Arab-PK", "dd-mmm");
			MonthYear.Add("pa-Arab-PK", "mmm-yy");
			FullDateTime.Add("pa-Arab-PK", "dd-mm-yy h.mm");
			ShortDate.Add("quz-BO", "dd/mm/yyyy");
			DayMonthYear.Add("quz-BO", "dd-mmm-yy");
			DayMonth.Add("quz-BO", "dd-mmm");
			MonthYear.Add("quz-BO", "mmm-yy");
			FullDateTime.Add("quz-BO", "dd/mm/yyyy hh:mm");
			ShortDate.Add("quz-PE", "dd/mm/yyyy");
			DayMonthYear.Add("quz-PE", "dd-mmm-yy");
			DayMonth.Add("quz-PE", "dd-mmm");
			MonthYear.Add("quz-PE", "mmm-yy");
			FullDateTime.Add("quz-PE", "dd/mm/yyyy hh:mm");
			ShortDate.Add("quz-EC", "dd/mm/yyyy");
			DayMonthYear.Add("quz-EC", "dd-mmm-yy");
			DayMonth.Add("quz-EC", "dd-mmm");
			MonthYear.Add("quz-EC", "mmm-yy");
			FullDateTime.Add("quz-EC", "dd/mm/yyyy h:mm");
			ShortDate.Add("ro-RO", "dd.mm.yyyy");
			DayMonthYear.Add("ro-RO", "dd.mmm.yy");
			DayMonth.Add("ro-RO", "dd.mmm");
			MonthYear.Add("ro-RO", "mmm.yy");
			FullDateTime.Add("ro-RO", "dd.mm.yyyy h:mm");
			ShortDate.Add("rm-CH", "dd-mm-yyyy");
			DayMonthYear.Add("rm-CH", "dd-mmm-yy");
			DayMonth.Add("rm-CH", "dd-mmm");
			MonthYear.Add("rm-CH", "mmm-yy");
			FullDateTime.Add("rm-CH", "dd-mm-yyyy hh:mm");
			// ru-RU, sah-RU and tt-RU share the same ShortDate. Their FullDateTime time parts
			// differ: ч:мм here against чч:мм for tt-RU.
			ShortDate.Add("ru-RU", "ДД.ММ.ГГГГ");
			DayMonthYear.Add("ru-RU", "ДД.МММ.ГГ");
			DayMonth.Add("ru-RU", "ДД.МММ");
			MonthYear.Add("ru-RU", "МММ.ГГ");
			FullDateTime.Add("ru-RU", "ДД.ММ.ГГГГ ч:мм");
			ShortDate.Add("sah-RU", "ДД.ММ.ГГГГ");
			DayMonthYear.Add("sah-RU", "ДД.МММ.ГГ");
			DayMonth.Add("sah-RU", "ДД.МММ");
			MonthYear.Add("sah-RU", "МММ.ГГ");
			FullDateTime.Add("sah-RU", "ДД.ММ.ГГГГ ч:мм");
			ShortDate.Add("smn-FI", "p.k.vvvv");
			DayMonthYear.Add("smn-FI", "p.kkk.vv");
			DayMonth.Add("smn-FI", "p.kkk");
			MonthYear.Add("smn-FI", "kkk.vv");
			FullDateTime.Add("smn-FI", "p.k.vvvv t:mm");
			ShortDate.Add("smj-NO", "dd.mm.åååå");
			DayMonthYear.Add("smj-NO", "dd.mmm.åå");
			DayMonth.Add("smj-NO", "dd.mmm");
			MonthYear.Add("smj-NO", "mmm.åå");
			FullDateTime.Add("smj-NO", "dd.mm.åååå tt:mm");
			// The Swedish-region blocks smj-SE, se-SE, sma-SE and sv-SE use upper-case letters
			// throughout. The Norwegian-region blocks of the same languages use lower-case å
			// strings.
			ShortDate.Add("smj-SE", "ÅÅÅÅ-MM-DD");
			DayMonthYear.Add("smj-SE", "DD-MMM-ÅÅ");
			DayMonth.Add("smj-SE", "DD-MMM");
			MonthYear.Add("smj-SE", "MMM-ÅÅ");
			FullDateTime.Add("smj-SE", "ÅÅÅÅ-MM-DD tt:mm");
			ShortDate.Add("se-FI", "p.k.vvvv");
			DayMonthYear.Add("se-FI", "p.kkk.vv");
			DayMonth.Add("se-FI", "p.kkk");
			MonthYear.Add("se-FI", "kkk.vv");
			FullDateTime.Add("se-FI", "p.k.vvvv t:mm");
			ShortDate.Add("se-NO", "dd.mm.åååå");
			DayMonthYear.Add("se-NO", "dd.mmm.åå");
			DayMonth.Add("se-NO", "dd.mmm");
			MonthYear.Add("se-NO", "mmm.åå");
			FullDateTime.Add("se-NO", "dd.mm.åååå tt:mm");
			ShortDate.Add("se-SE", "ÅÅÅÅ-MM-DD");
			DayMonthYear.Add("se-SE", "DD-MMM-ÅÅ");
			DayMonth.Add("se-SE", "DD-MMM");
			MonthYear.Add("se-SE", "MMM-ÅÅ");
			FullDateTime.Add("se-SE", "ÅÅÅÅ-MM-DD tt:mm");
			ShortDate.Add("sms-FI", "p.k.vvvv");
			DayMonthYear.Add("sms-FI", "p.kkk.vv");
			DayMonth.Add("sms-FI", "p.kkk");
			MonthYear.Add("sms-FI", "kkk.vv");
			FullDateTime.Add("sms-FI", "p.k.vvvv t:mm");
			ShortDate.Add("sma-NO", "dd.mm.åååå");
			DayMonthYear.Add("sma-NO", "dd.mmm.åå");
			DayMonth.Add("sma-NO", "dd.mmm");
			MonthYear.Add("sma-NO", "mmm.åå");
			FullDateTime.Add("sma-NO", "dd.mm.åååå tt:mm");
			ShortDate.Add("sma-SE", "ÅÅÅÅ-MM-DD");
			DayMonthYear.Add("sma-SE", "DD-MMM-ÅÅ");
			DayMonth.Add("sma-SE", "DD-MMM");
			MonthYear.Add("sma-SE", "MMM-ÅÅ");
			FullDateTime.Add("sma-SE", "ÅÅÅÅ-MM-DD tt:mm");
			ShortDate.Add("sa-IN", "dd-mm-yyyy");
			DayMonthYear.Add("sa-IN", "dd-mmm-yy");
			DayMonth.Add("sa-IN", "dd-mmm");
			MonthYear.Add("sa-IN", "mmm-yy");
			FullDateTime.Add("sa-IN", "dd-mm-yyyy hh:mm");
			ShortDate.Add("gd-GB", "dd/mm/yyyy");
			DayMonthYear.Add("gd-GB", "dd-mmm-yy");
			DayMonth.Add("gd-GB", "dd-mmm");
			MonthYear.Add("gd-GB", "mmm-yy");
			FullDateTime.Add("gd-GB", "dd/mm/yyyy hh:mm");
			ShortDate.Add("sr-Cyrl-BA", "d.m.yyyy");
			DayMonthYear.Add("sr-Cyrl-BA", "d.mmm.yy");
			DayMonth.Add("sr-Cyrl-BA", "d.mmm");
			MonthYear.Add("sr-Cyrl-BA", "mmm.yy");
			FullDateTime.Add("sr-Cyrl-BA", "d.m.yyyy h:mm");
			ShortDate.Add("sr-Cyrl-ME", "d.m.yyyy");
			DayMonthYear.Add("sr-Cyrl-ME", "d.mmm.yy");
			DayMonth.Add("sr-Cyrl-ME", "d.mmm");
			MonthYear.Add("sr-Cyrl-ME", "mmm.yy");
			FullDateTime.Add("sr-Cyrl-ME", "d.m.yyyy h:mm");
			ShortDate.Add("sr-Cyrl-RS", "d.m.yyyy");
			DayMonthYear.Add("sr-Cyrl-RS", "d.mmm.yy");
			DayMonth.Add("sr-Cyrl-RS", "d.mmm");
			MonthYear.Add("sr-Cyrl-RS", "mmm.yy");
			FullDateTime.Add("sr-Cyrl-RS", "d.m.yyyy h:mm");
			ShortDate.Add("sr-Cyrl-CS", "d.m.yyyy");
			DayMonthYear.Add("sr-Cyrl-CS", "d.mmm.yy");
			DayMonth.Add("sr-Cyrl-CS", "d.mmm");
			MonthYear.Add("sr-Cyrl-CS", "mmm.yy");
			FullDateTime.Add("sr-Cyrl-CS", "d.m.yyyy h:mm");
			ShortDate.Add("sr-Latn-BA", "d.m.yyyy");
			DayMonthYear.Add("sr-Latn-BA", "d.mmm.yy");
			DayMonth.Add("sr-Latn-BA", "d.mmm");
			MonthYear.Add("sr-Latn-BA", "mmm.yy");
			FullDateTime.Add("sr-Latn-BA", "d.m.yyyy h:mm");
			ShortDate.Add("sr-Latn-ME", "d.m.yyyy");
			DayMonthYear.Add("sr-Latn-ME", "d.mmm.yy");
			DayMonth.Add("sr-Latn-ME", "d.mmm");
			MonthYear.Add("sr-Latn-ME", "mmm.yy");
			FullDateTime.Add("sr-Latn-ME", "d.m.yyyy h:mm");
			ShortDate.Add("sr-Latn-RS", "d.m.yyyy");
			DayMonthYear.Add("sr-Latn-RS", "d.mmm.yy");
			DayMonth.Add("sr-Latn-RS", "d.mmm");
			MonthYear.Add("sr-Latn-RS", "mmm.yy");
			FullDateTime.Add("sr-Latn-RS", "d.m.yyyy h:mm");
			ShortDate.Add("sr-Latn-CS", "d.m.yyyy");
			DayMonthYear.Add("sr-Latn-CS", "d.mmm.yy");
			DayMonth.Add("sr-Latn-CS", "d.mmm");
			MonthYear.Add("sr-Latn-CS", "mmm.yy");
			FullDateTime.Add("sr-Latn-CS", "d.m.yyyy h:mm");
			ShortDate.Add("nso-ZA", "dd/mm/yy");
			DayMonthYear.Add("nso-ZA", "dd-mmm-yy");
			DayMonth.Add("nso-ZA", "dd-mmm");
			MonthYear.Add("nso-ZA", "mmm-yy");
			FullDateTime.Add("nso-ZA", "dd/mm/yy hh:mm");
			ShortDate.Add("tn-BW", "dd/mm/yy");
			DayMonthYear.Add("tn-BW", "dd-mmm-yy");
			DayMonth.Add("tn-BW", "dd-mmm");
			MonthYear.Add("tn-BW", "mmm-yy");
			FullDateTime.Add("tn-BW", "dd/mm/yy hh:mm");
			ShortDate.Add("tn-ZA", "dd/mm/yy");
			DayMonthYear.Add("tn-ZA", "dd-mmm-yy");
			DayMonth.Add("tn-ZA", "dd-mmm");
			MonthYear.Add("tn-ZA", "mmm-yy");
			FullDateTime.Add("tn-ZA", "dd/mm/yy hh:mm");
			ShortDate.Add("sd-Arab-PK", "dd/mm/yyyy");
			DayMonthYear.Add("sd-Arab-PK", "dd-mmm-yy");
			DayMonth.Add("sd-Arab-PK", "dd-mmm");
			MonthYear.Add("sd-Arab-PK", "mmm-yy");
			FullDateTime.Add("sd-Arab-PK", "dd/mm/yyyy h:mm");
			ShortDate.Add("si-LK", "yyyy-mm-dd");
			DayMonthYear.Add("si-LK", "dd-mmm-yy");
			DayMonth.Add("si-LK", "dd-mmm");
			MonthYear.Add("si-LK", "mmm-yy");
			FullDateTime.Add("si-LK", "yyyy-mm-dd h:mm");
			ShortDate.Add("sk-SK", "d.m.yyyy");
			DayMonthYear.Add("sk-SK", "d.mmm.yy");
			DayMonth.Add("sk-SK", "d.mmm");
			MonthYear.Add("sk-SK", "mmm.yy");
			FullDateTime.Add("sk-SK", "d.m.yyyy h:mm");
			ShortDate.Add("sl-SI", "d.m.yyyy");
			DayMonthYear.Add("sl-SI", "d.mmm.yy");
			DayMonth.Add("sl-SI", "d.mmm");
			MonthYear.Add("sl-SI", "mmm.yy");
			FullDateTime.Add("sl-SI", "d.m.yyyy h:mm");
			ShortDate.Add("es-AR", "dd/mm/yyyy");
			DayMonthYear.Add("es-AR", "dd-mmm-yy");
			DayMonth.Add("es-AR", "dd-mmm");
			MonthYear.Add("es-AR", "mmm-yy");
			FullDateTime.Add("es-AR", "dd/mm/yyyy hh:mm");
			ShortDate.Add("es-VE", "dd-mm-yyyy");
			DayMonthYear.Add("es-VE", "dd-mmm-yy");
			DayMonth.Add("es-VE", "dd-mmm");
			MonthYear.Add("es-VE", "mmm-yy");
			FullDateTime.Add("es-VE", "dd-mm-yyyy hh:mm");
			ShortDate.Add("es-BO", "dd/mm/yyyy");
			DayMonthYear.Add("es-BO", "dd-mmm-yy");
			DayMonth.Add("es-BO", "dd-mmm");
			MonthYear.Add("es-BO", "mmm-yy");
			FullDateTime.Add("es-BO", "dd/mm/yyyy hh:mm");
			ShortDate.Add("es-CL", "dd-mm-yyyy");
			DayMonthYear.Add("es-CL", "dd-mmm-yy");
			DayMonth.Add("es-CL", "dd-mmm");
			MonthYear.Add("es-CL", "mmm-yy");
			FullDateTime.Add("es-CL", "dd-mm-yyyy h:mm");
			ShortDate.Add("es-CO", "dd/mm/yyyy");
			DayMonthYear.Add("es-CO", "dd-mmm-yy");
			DayMonth.Add("es-CO", "dd-mmm");
			MonthYear.Add("es-CO", "mmm-yy");
			FullDateTime.Add("es-CO", "dd/mm/yyyy h:mm");
			ShortDate.Add("es-CR", "dd/mm/yyyy");
			DayMonthYear.Add("es-CR", "dd-mmm-yy");
			DayMonth.Add("es-CR", "dd-mmm");
			MonthYear.Add("es-CR", "mmm-yy");
			FullDateTime.Add("es-CR", "dd/mm/yyyy hh:mm");
			ShortDate.Add("es-DO", "d/m/yy");
			DayMonthYear.Add("es-DO", "d-mmm-yy");
			DayMonth.Add("es-DO", "d-mmm");
			MonthYear.Add("es-DO", "mmm-yy");
			FullDateTime.Add("es-DO", "d/m/yy h:mm");
			ShortDate.Add("es-EC", "dd/mm/yyyy");
			DayMonthYear.Add("es-EC", "dd-mmm-yy");
			DayMonth.Add("es-EC", "dd-mmm");
			MonthYear.Add("es-EC", "mmm-yy");
			FullDateTime.Add("es-EC", "dd/mm/yyyy h:mm");
			ShortDate.Add("es-SV", "dd/mm/yyyy");
			DayMonthYear.Add("es-SV", "dd-mmm-yy");
			DayMonth.Add("es-SV", "dd-mmm");
			MonthYear.Add("es-SV", "mmm-yy");
			FullDateTime.Add("es-SV", "dd/mm/yyyy hh:mm");
			ShortDate.Add("es-GT", "dd/mm/yyyy");
			DayMonthYear.Add("es-GT", "dd-mmm-yy");
			DayMonth.Add("es-GT", "dd-mmm");
			MonthYear.Add("es-GT", "mmm-yy");
			FullDateTime.Add("es-GT", "dd/mm/yyyy h:mm");
			ShortDate.Add("es-HN", "dd/mm/yyyy");
			DayMonthYear.Add("es-HN", "dd-mmm-yy");
			DayMonth.Add("es-HN", "dd-mmm");
			MonthYear.Add("es-HN", "mmm-yy");
			FullDateTime.Add("es-HN", "dd/mm/yyyy hh:mm");
			ShortDate.Add("es-MX", "dd/mm/aaaa");
			DayMonthYear.Add("es-MX", "dd-mmm-aa");
			DayMonth.Add("es-MX", "dd-mmm");
			MonthYear.Add("es-MX", "mmm-aa");
			FullDateTime.Add("es-MX", "dd/mm/aaaa hh:mm");
			ShortDate.Add("es-NI", "dd/mm/yyyy");
			DayMonthYear.Add("es-NI", "dd-mmm-yy");
			DayMonth.Add("es-NI", "dd-mmm");
			MonthYear.Add("es-NI", "mmm-yy");
			FullDateTime.Add("es-NI", "dd/mm/yyyy hh:mm");
			ShortDate.Add("es-PA", "d/m/yy");
			DayMonthYear.Add("es-PA", "d-mmm-yy");
			DayMonth.Add("es-PA", "d-mmm");
			MonthYear.Add("es-PA", "mmm-yy");
			FullDateTime.Add("es-PA", "d/m/yy h:mm");
			ShortDate.Add("es-PY", "dd/mm/yyyy");
			DayMonthYear.Add("es-PY", "dd-mmm-yy");
			DayMonth.Add("es-PY", "dd-mmm");
			MonthYear.Add("es-PY", "mmm-yy");
			FullDateTime.Add("es-PY", "dd/mm/yyyy hh:mm");
			ShortDate.Add("es-PE", "dd/mm/yyyy");
			DayMonthYear.Add("es-PE", "dd-mmm-yy");
			DayMonth.Add("es-PE", "dd-mmm");
			MonthYear.Add("es-PE", "mmm-yy");
			FullDateTime.Add("es-PE", "dd/mm/yyyy hh:mm");
			ShortDate.Add("es-PR", "dd/mm/yyyy");
			DayMonthYear.Add("es-PR", "dd-mmm-yy");
			DayMonth.Add("es-PR", "dd-mmm");
			MonthYear.Add("es-PR", "mmm-yy");
			FullDateTime.Add("es-PR", "dd/mm/yyyy hh:mm");
			ShortDate.Add("es-ES", "dd/mm/aaaa");
			DayMonthYear.Add("es-ES", "dd-mmm-aa");
			DayMonth.Add("es-ES", "dd-mmm");
			MonthYear.Add("es-ES", "mmm-aa");
			FullDateTime.Add("es-ES", "dd/mm/aaaa h:mm");
			ShortDate.Add("es-US", "m/d/yyyy");
			DayMonthYear.Add("es-US", "d-mmm-yy");
			DayMonth.Add("es-US", "d-mmm");
			MonthYear.Add("es-US", "mmm-yy");
			FullDateTime.Add("es-US", "m/d/yyyy h:mm");
			ShortDate.Add("es-UY", "dd/mm/yyyy");
			DayMonthYear.Add("es-UY", "dd-mmm-yy");
			DayMonth.Add("es-UY", "dd-mmm");
			MonthYear.Add("es-UY", "mmm-yy");
			FullDateTime.Add("es-UY", "dd/mm/yyyy h:mm");
			// sv-FI copies the fi-FI strings except FullDateTime, which has tt:mm where fi-FI has
			// t:mm. A shared change to the Finnish-region blocks must be made in each of them.
			ShortDate.Add("sv-FI", "p.k.vvvv");
			DayMonthYear.Add("sv-FI", "p.kkk.vv");
			DayMonth.Add("sv-FI", "p.kkk");
			MonthYear.Add("sv-FI", "kkk.vv");
			FullDateTime.Add("sv-FI", "p.k.vvvv tt:mm");
			ShortDate.Add("sv-SE", "ÅÅÅÅ-MM-DD");
			DayMonthYear.Add("sv-SE", "DD-MMM-ÅÅ");
			DayMonth.Add("sv-SE", "DD-MMM");
			MonthYear.Add("sv-SE", "MMM-ÅÅ");
			FullDateTime.Add("sv-SE", "ÅÅÅÅ-MM-DD tt:mm");
			ShortDate.Add("syr-SY", "dd/mm/yyyy");
			DayMonthYear.Add("syr-SY", "dd-mmm-yy");
			DayMonth.Add("syr-SY", "dd-mmm");
			MonthYear.Add("syr-SY", "mmm-yy");
			FullDateTime.Add("syr-SY", "dd/mm/yyyy hh:mm");
			ShortDate.Add("tg-Cyrl-TJ", "dd.mm.yyyy");
			DayMonthYear.Add("tg-Cyrl-TJ", "dd.mmm.yy");
			DayMonth.Add("tg-Cyrl-TJ", "dd.mmm");
			MonthYear.Add("tg-Cyrl-TJ", "mmm.yy");
			FullDateTime.Add("tg-Cyrl-TJ", "dd.mm.yyyy hh:mm");
			ShortDate.Add("ta-IN", "dd-mm-yyyy");
			DayMonthYear.Add("ta-IN", "dd-mmm-yy");
			DayMonth.Add("ta-IN", "dd-mmm");
			MonthYear.Add("ta-IN", "mmm-yy");
			FullDateTime.Add("ta-IN", "dd-mm-yyyy hh:mm");
			ShortDate.Add("ta-LK", "dd-mm-yyyy");
			DayMonthYear.Add("ta-LK", "dd-mmm-yy");
			DayMonth.Add("ta-LK", "dd-mmm");
			MonthYear.Add("ta-LK", "mmm-yy");
			FullDateTime.Add("ta-LK", "dd-mm-yyyy hh:mm");
			ShortDate.Add("tt-RU", "ДД.ММ.ГГГГ");
			DayMonthYear.Add("tt-RU", "ДД.МММ.ГГ");
			DayMonth.Add("tt-RU", "ДД.МММ");
			MonthYear.Add("tt-RU", "МММ.ГГ");
			FullDateTime.Add("tt-RU", "ДД.ММ.ГГГГ чч:мм");
			ShortDate.Add("te-IN", "dd-mm-yy");
			DayMonthYear.Add("te-IN", "dd-mmm-yy");
			DayMonth.Add("te-IN", "dd-mmm");
			MonthYear.Add("te-IN", "mmm-yy");
			FullDateTime.Add("te-IN", "dd-mm-yy hh:mm");
			ShortDate.Add("th-TH", "d/m/yyyy");
			DayMonthYear.Add("th-TH", "d-mmm-yy");
			DayMonth.Add("th-TH", "d-mmm");
			MonthYear.Add("th-TH", "mmm-yy");
			FullDateTime.Add("th-TH", "d/m/yyyy h:mm");
			ShortDate.Add("bo-CN", "yyyy/m/d");
			DayMonthYear.Add("bo-CN", "d-mmm-yy");
			DayMonth.Add("bo-CN", "d-mmm");
			MonthYear.Add("bo-CN", "mmm-yy");
			FullDateTime.Add("bo-CN", "yyyy/m/d hh:mm");
			ShortDate.Add("ti-ER", "d/m/yyyy");
			DayMonthYear.Add("ti-ER", "d-mmm-yy");
			DayMonth.Add("ti-ER", "d-mmm");
			MonthYear.Add("ti-ER", "mmm-yy");
			FullDateTime.Add("ti-ER", "d/m/yyyy h:mm");
			ShortDate.Add("ti-ET", "d/m/yyyy");
			DayMonthYear.Add("ti-ET", "d-mmm-yy");
			DayMonth.Add("ti-ET", "d-mmm");
			MonthYear.Add("ti-ET", "mmm-yy");
			FullDateTime.Add("ti-ET", "d/m/yyyy h:mm");
			// The tr-TR FullDateTime time part is ss:dd, unlike the h/hh:mm pattern of most
			// blocks. It is stored as given and handed to the parser with tr-TR.
			ShortDate.Add("tr-TR", "g.a.yyyy");
			DayMonthYear.Add("tr-TR", "g.aaa.yy");
			DayMonth.Add("tr-TR", "g.aaa");
			MonthYear.Add("tr-TR", "aaa.yy");
			FullDateTime.Add("tr-TR", "g.a.yyyy ss:dd");
			ShortDate.Add("tk-TM", "dd.mm.yy");
			DayMonthYear.Add("tk-TM", "dd.mmm.yy");
			DayMonth.Add("tk-TM", "dd.mmm");
			MonthYear.Add("tk-TM", "mmm.yy");
			FullDateTime.Add("tk-TM", "dd.mm.yy hh:mm");
			ShortDate.Add("uk-UA", "dd.mm.yyyy");
			DayMonthYear.Add("uk-UA", "dd.mmm.yy");
			DayMonth.Add("uk-UA", "dd.mmm");
			MonthYear.Add("uk-UA", "mmm.yy");
			FullDateTime.Add("uk-UA", "dd.mm.yyyy h:mm");
			ShortDate.Add("hsb-DE", "T.M.JJJJ");
			DayMonthYear.Add("hsb-DE", "T. MMM JJ");
			DayMonth.Add("hsb-DE", "T. MMM");
			MonthYear.Add("hsb-DE", "MMM JJ");
			FullDateTime.Add("hsb-DE", "T.M.JJJJ h:mm");
			ShortDate.Add("ur-PK", "dd/mm/yyyy");
			DayMonthYear.Add("ur-PK", "dd-mmm-yy");
			DayMonth.Add("ur-PK", "dd-mmm");
			MonthYear.Add("ur-PK", "mmm-yy");
			FullDateTime.Add("ur-PK", "dd/mm/yyyy h:mm");
			ShortDate.Add("ug-CN", "yyyy-m-d");
			DayMonthYear.Add("ug-CN", "d-mmm-yy");
			DayMonth.Add("ug-CN", "d-mmm");
			MonthYear.Add("ug-CN", "mmm-yy");
			FullDateTime.Add("ug-CN", "yyyy-m-d h:mm");
			ShortDate.Add("uz-Cyrl-UZ", "ДД.ММ.ГГГГ");
			DayMonthYear.Add("uz-Cyrl-UZ", "ДД.МММ.ГГ");
			DayMonth.Add("uz-Cyrl-UZ", "ДД.МММ");
			MonthYear.Add("uz-Cyrl-UZ", "МММ.ГГ");
			FullDateTime.Add("uz-Cyrl-UZ", "ДД.ММ.ГГГГ чч:мм");
			// uz-Latn-UZ carries the same Cyrillic-letter strings as uz-Cyrl-UZ. They are kept as
			// given because lookup uses only the exact name.
			ShortDate.Add("uz-Latn-UZ", "ДД.ММ.ГГГГ");
			DayMonthYear.Add("uz-Latn-UZ", "ДД.МММ.ГГ");
			DayMonth.Add("uz-Latn-UZ", "ДД.МММ");
			MonthYear.Add("uz-Latn-UZ", "МММ.ГГ");
			FullDateTime.Add("uz-Latn-UZ", "ДД.ММ.ГГГГ чч:мм");
			// The key has three parts. Name matching is whole-string, so ca-ES does not fall
			// through to this entry or the reverse.
			ShortDate.Add("ca-ES-valencia", "dd/mm/aa");
			DayMonthYear.Add("ca-ES-valencia", "dd-mmm-aa");
			DayMonth.Add("ca-ES-valencia", "dd-mmm");
			MonthYear.Add("ca-ES-valencia", "mmm-aa");
			FullDateTime.Add("ca-ES-valencia", "dd/mm/aa h:mm");
			ShortDate.Add("vi-VN", "dd/mm/yyyy");
			DayMonthYear.Add("vi-VN", "dd-mmm-yy");
			DayMonth.Add("vi-VN", "dd-mmm");
			MonthYear.Add("vi-VN", "mmm-yy");
			FullDateTime.Add("vi-VN", "dd/mm/yyyy h:mm");
			ShortDate.Add("cy-GB", "dd/mm/yy");
			DayMonthYear.Add("cy-GB", "dd-mmm-yy");
			DayMonth.Add("cy-GB", "dd-mmm");
			MonthYear.Add("cy-GB", "mmm-yy");
			FullDateTime.Add("cy-GB", "dd/mm/yy hh:mm");
			ShortDate.Add("wo-SN", "dd/mm/yyyy");
			DayMonthYear.Add("wo-SN", "dd-mmm-yy");
			DayMonth.Add("wo-SN", "dd-mmm");
			MonthYear.Add("wo-SN", "mmm-yy");
			FullDateTime.Add("wo-SN", "dd/mm/yyyy hh:mm");
			ShortDate.Add("ii-CN", "yyyy/m/d");
			DayMonthYear.Add("ii-CN", "d-mmm-yy");
			DayMonth.Add("ii-CN", "d-mmm");
			MonthYear.Add("ii-CN", "mmm-yy");
			FullDateTime.Add("ii-CN", "yyyy/m/d h:mm");
			// This is the last block, making 221 culture blocks plus the empty key. That is 222
			// entries per table, the capacity given to each dictionary.
			ShortDate.Add("yo-NG", "d/m/yyyy");
			DayMonthYear.Add("yo-NG", "d-mmm-yy");
			DayMonth.Add("yo-NG", "d-mmm");
			MonthYear.Add("yo-NG", "mmm-yy");
			FullDateTime.Add("yo-NG", "d/m/yyyy h:mm");
		}
		/// <summary>
		/// Protected so that only subclasses, which supply FormatStringTable, can create instances.
		/// </summary>
		protected CultureDependentDateTimeNumberFormat() {
		}
		#region Properties
		/// <summary>
		/// Each subclass returns one of the five static tables. GetActualFormat reads it by culture
		/// name and then by string.Empty, so the returned dictionary must hold an empty-string key.
		/// Otherwise an unknown culture throws KeyNotFoundException.
		/// </summary>
		protected abstract Dictionary<string, string> FormatStringTable { get; }
		/// <summary>
		/// This is reported as DateTime for every subclass, whichever table it reads.
		/// </summary>
		public NumberFormatType Type { get { return NumberFormatType.DateTime; } }
		/// <summary>
		/// Returns false for every subclass, including one that reads FullDateTime.
		/// </summary>
		public bool IsTimeFormat { get { return false; } }
		#endregion
		#region AreSame
		/// <summary>
		/// Checks whether the format this instance resolves to under culture has the same elements
		/// as value. It first resolves through GetActualFormat, so a call can parse and cache. It
		/// returns false without comparing when the thread's suppression flag is set.
		/// </summary>
		public bool AreSame(SimpleNumberFormat value, CultureInfo culture) {
			// While GetActualFormat is parsing on this thread, this returns before calling
			// GetActualFormat again. An AreSame call reached during that parse therefore cannot
			// re-enter parsing and always gets false.
			if (SupressAreSameChecks)
				return false;
			// Resolves through the per-culture cache. The first call for a culture parses its
			// string, and later calls reuse the stored NumberFormat.
			NumberFormat format = GetActualFormat(culture);
			SimpleNumberFormat innerFormat = format.InnerFormat as SimpleNumberFormat;
			// Differing element counts settle the answer without a loop. For example, a cached
			// format of 5 elements against a value of 4 gives false.
			if(innerFormat.Count != value.Count)
				return false;
			// Elements are compared pairwise by index with Equals, so the same elements in another
			// order count as different. The first mismatch, for example at index 2 of 5, returns
			// false without checking the rest.
			for (int i = 0; i < innerFormat.Count; i++) {
				if (!innerFormat[i].Equals(value[i]))
					return false;
			}
			// This is reached only when the counts match and every index compared equal.
			return true;
		}
		#endregion
		#region AppendFormat
		/// <summary>
		/// Writes the text of this format into builder, choosing the culture from
		/// NumberFormatParser.Localizer rather than taking one as an argument. The same instance
		/// can therefore write different text when that culture changes.
		/// </summary>
		public void AppendFormat(StringBuilder builder) {
			NumberFormat format = GetActualFormat(NumberFormatParser.Localizer.Culture);
			// Only the inner format's text is appended, and the builder is not cleared first.
			format.InnerFormat.AppendFormat(builder);
		}
		#endregion
		#region Format
		/// <summary>
		/// Formats value with the string chosen for context.Culture. Lookup, fallback and caching
		/// happen in GetActualFormat, and the formatting itself is delegated to the parsed
		/// NumberFormat.
		/// </summary>
		public NumberFormatResult Format(VariantValue value, WorkbookDataContext context, NumberFormatParameters parameters) {
			NumberFormat format = GetActualFormat(context.Culture);
			return format.Format(value, context, parameters);
		}
		/// <summary>
		/// Maps a culture to its parsed format. A cache hit returns the stored object. On a miss,
		/// the culture name is looked up in FormatStringTable, falling back to the empty key. The
		/// string is parsed with that culture and stored. For example, de-DE under a ShortDate
		/// subclass parses TT.MM.JJJJ with de-DE. A culture with no block parses that table's
		/// empty-key string, still with its own CultureInfo.
		/// </summary>
		public NumberFormat GetActualFormat(CultureInfo culture) {
			NumberFormat format;
			// Only the miss path parses. Every later call for the same culture on this instance
			// returns the same NumberFormat object.
			if (!formatTable.TryGetValue(culture, out format)) {
				// Raised for the duration of the parse, so any AreSame call reached on this thread
				// in the meantime returns false instead of calling back into GetActualFormat.
				SupressAreSameChecks = true;
				string formatString;
				// The key is culture.Name. On a miss, the indexer on the next line throws
				// KeyNotFoundException if the table has no empty-string entry.
				if (!FormatStringTable.TryGetValue(culture.Name, out formatString))
					formatString = FormatStringTable[string.Empty];
				// The culture passed here is the requested one, even when the string came from the
				// empty-key fallback. The same fallback string can therefore parse differently for
				// different cultures.
				format = NumberFormatParser.Parse(formatString, culture);
				// The cache is keyed by the CultureInfo, not by the string. Two cultures that both
				// fell back to the empty key each get their own parsed entry.
				formatTable.Add(culture, format);
				// The flag is lowered only after the Add, so the whole miss path runs with AreSame
				// suppressed.
				SupressAreSameChecks = false;
			}
			return format;
		}
		#endregion
		/// <summary>
		/// Returns value unchanged, with no rounding, for every culture and context.
		/// </summary>
		public VariantValue Round(VariantValue value, WorkbookDataContext context) {
			return value;
		}
		/// <summary>
		/// This does nothing, so the decimal count never changes for this format.
		/// </summary>
		public void IncreaseDecimal() {
		}
		/// <summary>
		/// This does nothing, matching IncreaseDecimal.
		/// </summary>
		public void DecreaseDecimal() {
		}
		/// <summary>
		/// Always false; no colour choice is made here for positive or negative values.
		/// </summary>
		public bool HasColorForPositiveOrNegative() {
			return false;
		}
		/// <summary>
		/// Always false; positive values are never put in parentheses by this format.
		/// </summary>
		public bool EnclosedInParenthesesForPositive() {
			return false;
		}
		#region Hash code
		/// <summary>
		/// A constant 0 matches reference-based Equals, since equal objects must share a hash. For
		/// example, two distinct instances both hash to 0 but still compare unequal. All instances
		/// fall into one bucket of any hash table.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}
		#endregion
		#region Equals
		/// <summary>
		/// Equality is identity. Two instances of the same subclass reading the same table are
		/// still unequal unless they are the same object.
		/// </summary>
		public override bool Equals(object obj) {
			return object.ReferenceEquals(this, obj);
		}
		#endregion
		/// <summary>
		/// Returns the same constant 0 as GetHashCode.
		/// </summary>
		public int CategoriesGetHashCode() {
			return GetHashCode();
		}
		#region Categories
		/// <summary>
		/// Category equality reduces to reference identity, as in Equals.
		/// </summary>
		public bool CategoriesEquals(INumberFormat obj) {
			return Equals(obj);
		}
		#endregion
		#region ICloneable<INumberFormat>
		/// <summary>
		/// This does nothing. The instance keeps its own table and cache whatever value is passed,
		/// which is consistent with Clone handing out the same object.
		/// </summary>
		public void CopyFrom(INumberFormat value) {
		}
		/// <summary>
		/// Returns the same instance, so a clone shares the formatTable cache and is Equals to the
		/// original.
		/// </summary>
		public INumberFormat Clone() {
			return this;
		}
		#endregion
	}
	#endregion
}
