using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.ProgrammedMaintenance
{
    /// <summary>
    /// Renames a maintenance program group. The new name is saved through a unit of work of its
    /// own, so the caller's other pending changes are not committed with it; the caller reloads the
    /// group after OK.
    /// </summary>
    public class EditProgramGroupNameForm : XtraForm
    {
        private readonly MaintenanceProgramGroup _programGroup;
        private readonly TextEdit _nameTextEdit = new TextEdit { Name = "nameTextEdit" };

        public EditProgramGroupNameForm(MaintenanceProgramGroup programGroup)
        {
            if (programGroup == null) throw new ArgumentNullException("programGroup");
            _programGroup = programGroup;
            Text = "Rename Program Group";
            ProgramGroupFormLayout.Build(this, _nameTextEdit, null, OkClick);
            Height = 130;
            _nameTextEdit.Text = programGroup.Name;
        }

        public string GroupName
        {
            get { return _nameTextEdit.Text; }
            set { _nameTextEdit.Text = value; }
        }

        /// <summary>Saves the name; false when it is empty.</summary>
        public bool Save()
        {
            string name = (GroupName ?? string.Empty).Trim();
            if (name.Length == 0) return false;
            using (var unitOfWork = new UnitOfWork())
            {
                var stored = unitOfWork.GetObjectByKey<MaintenanceProgramGroup>(_programGroup.Oid);
                if (stored == null)
                {
                    // Not saved yet: the name goes on the caller's object.
                    _programGroup.Name = name;
                    return true;
                }
                stored.Name = name;
                stored.Save();
                unitOfWork.CommitChanges();
            }
            return true;
        }

        private void OkClick(object sender, EventArgs e)
        {
            if (!Save())
            {
                XtraMessageBox.Show(this, "Please enter the group's name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
