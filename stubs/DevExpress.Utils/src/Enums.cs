// Stand-in for the enumerations of DevExpress.Utils (DevExpress's WinForms utility library):
// the values the code sets and compares.
namespace DevExpress.Utils
{
    /// <summary>A three-state flag: set on, set off, or left to the default.</summary>
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public enum HKeyPrefix { Default, None, Show, Hide }

    public enum Locations { Default, Left, Top, Right, Bottom }

    public enum GroupElementLocation { Default, BeforeText, AfterText }

    /// <summary>How a value is turned into display text.</summary>
    public enum FormatType { None, Numeric, DateTime, Custom }
}
