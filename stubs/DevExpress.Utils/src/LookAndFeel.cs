// Stand-in for DevExpress.LookAndFeel (UserLookAndFeel, DefaultLookAndFeel) and DevExpress.Skins
// (SkinManager): the look-and-feel settings the code sets. No skins are drawn: the controls keep
// the native WinForms look.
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

        public string ActiveSkinName
        {
            get { return UseDefaultLookAndFeel && this != Default ? Default.SkinName : SkinName; }
        }

        public LookAndFeelStyle ActiveStyle
        {
            get { return UseDefaultLookAndFeel && this != Default ? Default.Style : Style; }
        }

        public event EventHandler StyleChanged;

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
            OnStyleChanged();
        }

        public void SetFlatStyle() { Style = LookAndFeelStyle.Flat; OnStyleChanged(); }
        public void SetUltraFlatStyle() { Style = LookAndFeelStyle.UltraFlat; OnStyleChanged(); }
        public void SetStyle3D() { Style = LookAndFeelStyle.Style3D; OnStyleChanged(); }
        public void SetOffice2003Style() { Style = LookAndFeelStyle.Office2003; OnStyleChanged(); }
        public void SetDefaultStyle() { UseDefaultLookAndFeel = true; OnStyleChanged(); }

        public void Assign(UserLookAndFeel source)
        {
            if (source == null) return;
            Style = source.Style;
            SkinName = source.SkinName;
            UseDefaultLookAndFeel = source.UseDefaultLookAndFeel;
            UseWindowsXPTheme = source.UseWindowsXPTheme;
        }

        protected virtual void OnStyleChanged()
        {
            var handler = StyleChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    /// <summary>The component a form drops in to set the application's default look and feel.</summary>
    [ToolboxItem(true)]
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }

        public DefaultLookAndFeel(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel
        {
            get { return UserLookAndFeel.Default; }
        }
    }
}

namespace DevExpress.Skins
{
    /// <summary>Skin registration; the stand-in draws no skins.</summary>
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }

        public static void EnableFormSkins() { AllowFormSkins = true; }

        public static void DisableFormSkins() { AllowFormSkins = false; }

        public static void EnableMdiFormSkins() { }
    }
}
