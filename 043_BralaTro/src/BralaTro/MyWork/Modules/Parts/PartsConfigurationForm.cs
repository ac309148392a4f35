/*
 * Form derived from MyDataBaseForm whose constructor only builds the designer layout.
 */
using MyData.Components.Control;
namespace MyData.MyWork.Modules.Parts
{
    public partial class PartsConfigurationForm : MyDataBaseForm
    {
        public PartsConfigurationForm()
        {
            InitializeComponent();
        }
    }
}
