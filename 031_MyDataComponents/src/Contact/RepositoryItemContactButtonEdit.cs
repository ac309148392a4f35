/*
 * Defines the DevExpress repository item for a contact button editor. It registers the item under
 * the name "ContactButtonEdit", pairing it with the standard button-edit view info, painter and
 * accessibility classes.
 */
using DevExpress.Accessibility;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace MyData.Components.Contact
{
    [UserRepositoryItem("Register")]
    public class RepositoryItemContactButtonEdit : RepositoryItemButtonEdit
    {
        /// <summary>
        /// The static constructor runs Register the first time the type is used, and the
        /// UserRepositoryItem attribute points at the same method.
        /// </summary>
        static RepositoryItemContactButtonEdit() { Register(); }

        public RepositoryItemContactButtonEdit()
        {
        }

        public static void Register()
        {

            EditorRegistrationInfo.Default.Editors.Add(
                new EditorClassInfo("ContactButtonEdit",
                    typeof(ContactButtonEdit),
                    typeof(RepositoryItemContactButtonEdit),
                    typeof(ButtonEditViewInfo),
                    new ButtonEditPainter(), true, null, typeof(ButtonEditAccessible)));
        }


        /// <summary>
        /// Must match the name passed to EditorClassInfo in Register.
        /// </summary>
        public override string EditorTypeName
        {
            get
            {
                return "ContactButtonEdit";
            }
        }

    }

}
