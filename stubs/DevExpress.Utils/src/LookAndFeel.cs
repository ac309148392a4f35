// Stand-in for DevExpress.LookAndFeel (UserLookAndFeel, DefaultLookAndFeel): the look-and-feel
// settings the code sets. No skins are drawn: the controls keep the native WinForms look.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);

        public UserLookAndFeel(object owner)
        {
            Owner = owner;
            Style = LookAndFeelStyle.Skin;
            SkinName = "DevExpress Style";
            UseDefaultLookAndFeel = true;
        }

        public static UserLookAndFeel Default
        {
            get { return defaultLookAndFeel; }
        }

        [Browsable(false)]
        public object Owner { get; private set; }

        public LookAndFeelStyle Style { get; set; }
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
        public bool UseWindowsXPTheme { get; set; }

        /// <summary>A look and feel whose settings this one follows.</summary>
        public UserLookAndFeel ParentLookAndFeel { get; set; }

        public void Assign(UserLookAndFeel source)
        {
            if (source == null) return;
            Style = source.Style;
            SkinName = source.SkinName;
            UseDefaultLookAndFeel = source.UseDefaultLookAndFeel;
            UseWindowsXPTheme = source.UseWindowsXPTheme;
        }


        public override string ToString()
        {
            return string.Empty;
        }
    }
}
