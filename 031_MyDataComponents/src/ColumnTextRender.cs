using System;
using System.Collections;

namespace MyData.Components 
{
    /// <summary>
    /// Render and computer text for displaying purpose and sorting
    /// </summary>
	public abstract class ColumnTextRender : IComparer
	{
        /// <summary>
        /// render the input object that currently stored in cell record.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public abstract string Render(object input);

        /// <summary>
        /// sorting method that compare two obejct.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public virtual int Compare(object x, object y)
        {
            // Both arguments go to CaseInsensitiveComparer as objects, so strings compare ignoring
            // case and other comparable types compare by their own ordering; the comparer throws
            // when the types cannot be compared.
            return CaseInsensitiveComparer.Default.Compare(x, y);
        }
	}

    /// <summary>
    /// Default render for text column.
    /// </summary>
    public sealed class DefaultColumnTextRender : ColumnTextRender
    {
        /// <summary>
        /// One shared instance serves every column of this kind; Render and Compare keep no state,
        /// so sharing it across grids is harmless.
        /// </summary>
        private static DefaultColumnTextRender instance = new DefaultColumnTextRender();

        /// <summary>
        /// Get this singleton instance.
        /// </summary>
        /// <returns></returns>
        public static DefaultColumnTextRender GetInstance()
        {
            return instance;
        }
        /// <summary>
        /// render the input object that currently stored in cell record.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public override string Render(object input)
        {
            //because we are treat everthing as text, so it may be normal to replace the carriage return string with a space.
            return Convert.ToString(input).Replace(Environment.NewLine, " ").Replace("\r\n", " ");
        }
    }

    /// <summary>
    /// Render for auto id column.
    /// </summary>
    public sealed class AutoIdColumnTextRender : ColumnTextRender
    {
        private static AutoIdColumnTextRender instance = new AutoIdColumnTextRender();

        /// <summary>
        /// Get this singleton instance.
        /// </summary>
        /// <returns></returns>
        public static AutoIdColumnTextRender GetInstance()
        {
            return instance;
        }
        /// <summary>
        /// render the input object that currently stored in cell record.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public override string Render(object input)
        {
            // A new formatter is built on every call, so a large grid creates one per rendered
            // cell. Format gets null for the format string and provider and only the cell value.
            MyData.Controls.AutoIdTextBox.AutoIdTextboxFormatter formatter = new MyData.Controls.AutoIdTextBox.AutoIdTextboxFormatter();
            return formatter.Format(null, input, null);
        }
    }

    /// <summary>
    /// Date column text Render.
    /// </summary>
    public sealed class DateColumnTextRender : ColumnTextRender
    {
        private static DateColumnTextRender instance = new DateColumnTextRender();

        /// <summary>
        /// Get this singleton instance.
        /// </summary>
        /// <returns></returns>
        public static DateColumnTextRender GetInstance()
        {
            return instance;
        }
        /// <summary>
        /// render the input object that currently stored in cell record.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public override string Render(object input)
        {
            // Only a real DateTime gets the short date form; a string that merely looks like a
            // date falls through and is shown as stored.
            if(input is DateTime) 
            {
                // ToShortDateString follows the current culture, so the same date reads 03/04/2020
                // in one locale and 04/03/2020 in another.
                return ((DateTime)input).ToShortDateString();
            }
            else 
            {
                return Convert.ToString(input);
            }
        }
        /// <summary>
        /// Compare two object.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override int Compare(object x, object y) 
        {
            // Values are parsed from their text rather than cast, so DateTime cells and date
            // strings sort together.
            DateTime xvalue;
            DateTime yvalue;

            try 
            {
                xvalue = DateTime.Parse(x.ToString());
            } 
            catch  
            {
                // Anything that does not parse, including a null cell whose ToString throws, sorts
                // as DateTime.MinValue, so all such cells land before every real date and tie with
                // each other.
                xvalue = DateTime.MinValue;
            }
            try 
            {
                yvalue = DateTime.Parse(y.ToString());
            } 
            catch  
            {
                yvalue = DateTime.MinValue;
            }

            // Parsing uses the current culture, so a string that parses in one locale may fall
            // back to MinValue in another.
            return DateTime.Compare(xvalue, yvalue);
        }
    }


    /// <summary>
    /// Date time column text Render.
    /// </summary>
    public sealed class DateTimeColumnTextRender : ColumnTextRender
    {
        private static DateTimeColumnTextRender instance = new DateTimeColumnTextRender();

        /// <summary>
        /// Get this singleton instance.
        /// </summary>
        /// <returns></returns>
        public static DateTimeColumnTextRender GetInstance()
        {
            return instance;
        }
        /// <summary>
        /// render the input object that currently stored in cell record.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public override string Render(object input)
        {
            if (input is DateTime)
            {
                // A fixed 24-hour, year-first format keeps display independent of culture, e.g.
                // 2020-03-04 15:07:09. Sorting still uses the base case-insensitive comparison,
                // not a date comparison.
                return ((DateTime)input).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                return input.ToString();
            }
        }
    }
    
    /// <summary>
    /// Boolean column text Render.
    /// </summary>
    public sealed class BooleanColumnTextRender : ColumnTextRender
    {
        private static BooleanColumnTextRender instance = new BooleanColumnTextRender();

        /// <summary>
        /// Get this singleton instance.
        /// </summary>
        /// <returns></returns>
        public static BooleanColumnTextRender GetInstance()
        {
            return instance;
        }
        /// <summary>
        /// render the input object that currently stored in cell record.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public override string Render(object input)
        {
            if (input is bool)
            {
                // A bool shows as "Yes" or "No"; any other value, such as a stored 0 or 1, is
                // shown unchanged.
                return (bool)input ? "Yes" : "No";
            }
            return input.ToString();
        }
    }
    
    /// <summary>
    /// Currency column text Render.
    /// </summary>
    public sealed class CurrencyColumnTextRender : ColumnTextRender
    {
        private static CurrencyColumnTextRender instance = new CurrencyColumnTextRender();

        /// <summary>
        /// Get this singleton instance.
        /// </summary>
        /// <returns></returns>
        public static CurrencyColumnTextRender GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// render the input object that currently stored in cell record.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public override string Render(object input)
        {
            try
            {
                // "{0:C}" formats numbers with the current culture's currency symbol and decimals;
                // non-numeric values such as strings are written unchanged rather than throwing,
                // so the catch mainly guards formatting failures.
                return String.Format("{0:C}", input);
            }
            catch (Exception)
            {
                //Default to "as is" if the input can't be interpreted
                return input.ToString();
            }
        }
    }
    
    /// <summary>
    /// Render Contact Id column with it's name
    /// </summary>
    public sealed class MyDataContactColumnTextRender : ColumnTextRender
    {
        private static MyDataContactColumnTextRender instance = new MyDataContactColumnTextRender();

        /// <summary>
        /// Get this singleton instance.
        /// </summary>
        /// <returns></returns>
        public static MyDataContactColumnTextRender GetInstance()
        {
            return instance;
        }
        /// <summary>
        /// render the input object that currently stored in cell record.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public override string Render(object input)
        {
            // A null or blank id means no contact was chosen, which differs from an id that no
            // longer resolves.
            if (input == null || (input.ToString() == string.Empty))
            {
                return "Unassigned";
            }

            // Each render does a lookup by id through the shared locator, so the cost grows with
            // the number of visible cells.
            MyData.Components.Contact.IContactRecord cr = MyData.Components.Contact.MyDataContactLocator.Instance.FindRecordById(input.ToString());
            if (cr == null)
            {
                return "No longer exist";
            }
            else
            {
                // First name and surname are joined with one space; an empty part leaves a leading
                // or trailing space.
                return string.Format("{0} {1}", cr.Firstname, cr.Surname);
            }
        }
    }
}
