/*
 * A toolbar command that, when clicked, raises NotifyAddTheme so its subscribers add the theme;
 * the command does no map work itself.
 */
using System;
using System.Drawing;

namespace MyData.GIS.ArcGISEngine
{
    using ESRI.ArcGIS.ADF.BaseClasses;
    using ESRI.ArcGIS.Controls;

    public class AddThemeCommand : BaseCommand
    {
        private AxMapControl m_mapControl;

        public AddThemeCommand()
        {
            m_toolTip = "Add a Theme to the map";
            m_caption = "Add Theme";
            m_enabled = true;

            // If the embedded icon cannot be loaded, the exception is swallowed and the command
            // shows without a bitmap.
            try
            {
                Bitmap bitmap = Properties.Resources.add_theme;
                m_bitmap = bitmap;
            }
            catch (Exception)
            {
            }
        }

        public override void OnCreate(Object hook) { }

        public event EventHandler NotifyAddTheme;
        public override void OnClick()
        {
            if (NotifyAddTheme != null)
                NotifyAddTheme(this, EventArgs.Empty);
        }
    }
}
