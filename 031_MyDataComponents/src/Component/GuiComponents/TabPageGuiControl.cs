/*
 * Builds the "tab" container as an MDTabPage. Its "group" attribute is written to MDTabPage.Group
 * and defaults to "All". Every page gets AutoScroll.
 */
using MyData.Components.Component.ViewParser;
using MyData.Controls;

namespace MyData.Components.Component.GuiComponents
{
    public class TabPageGuiControl : GuiContainerControl<MDTabPage>
    {
        public TabPageGuiControl()
        {
            // A tab with no group attribute gets the group "All".
            Attributes.Add(
                new ControlAttribute<MDTabPage, string>(
                    "group",
                    SetGroup,
                    "All",
                    DefaultValueParser<string>.ParseValue));
        }


        protected override void DecorateDefaults(IGuiComponent component, MDTabPage control)
        {
            control.AutoScroll = true;
        }


        private static void SetGroup(MDTabPage tabPage, string group)
        {
            tabPage.Group = group;
        }

        public override string ComponentTag
        {
            get { return "tab"; }
        }
    }
}
