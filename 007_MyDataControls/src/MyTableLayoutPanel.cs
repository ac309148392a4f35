/*
 * Adds no behavior and is a plain TableLayoutPanel under its own type name.
 */
using System.Windows.Forms;

namespace MyData.Controls
{
    public class MyTableLayoutPanel : TableLayoutPanel
    {

    }
}
