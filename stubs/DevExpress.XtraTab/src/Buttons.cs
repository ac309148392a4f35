// Stand-in for DevExpress.XtraTab.Buttons: the extra buttons a tab control shows at the end of its
// header row, and the data of their click event.
using System;
using System.Collections.ObjectModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab.Buttons
{
    public class CustomHeaderButton : EditorButton
    {
        public CustomHeaderButton(ButtonPredefines kind) : base(kind) { }
    }

    public class CustomHeaderButtonCollection : Collection<CustomHeaderButton>
    {
        public void AddRange(CustomHeaderButton[] buttons)
        {
            foreach (var button in buttons) Add(button);
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(Buttons.CustomHeaderButton button) { Button = button; }
        public Buttons.CustomHeaderButton Button { get; private set; }
    }

    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
}
