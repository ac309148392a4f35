/*
 * Name and numeric id pair for list items. ToString returns the name, so list controls display it
 * while the id identifies the record.
 */
namespace MyData.MyWork.Template.ViewModel
{
    public class TemplateCheckListItem
    {
        private string _name;
        private int _id;


        public TemplateCheckListItem(string Name, int Id)
        {
            _name = Name;
            _id = Id;
        }

        public string Name { get { return _name; } set { _name = value; } }
        public int Id { get { return _id; } set { _id = value; } }

        public override string ToString()
        {
            return Name;
        }
    }
}
