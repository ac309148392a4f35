// Stand-in for DevExpress.XtraEditors.Registrator (the table that pairs an editor name with its
// editor and repository item types, through which an editor creates its Properties and a
// repository item its editor), with the view-info (DevExpress.XtraEditors.ViewInfo), painter
// (DevExpress.XtraEditors.Drawing) and accessibility (DevExpress.Accessibility) classes that a
// registration names. Nothing is painted by them: the editors are WinForms controls.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, null, null) { }

        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, image, null) { }

        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image, Type accessibleType)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
            Image = image;
            AccessibleType = accessibleType;
        }

        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public BaseEditPainter Painter { get; private set; }
        public bool DesignTimeVisible { get; private set; }
        public Image Image { get; private set; }
        public Type AccessibleType { get; private set; }

        public RepositoryItem CreateRepositoryItem()
        {
            return (RepositoryItem)Activator.CreateInstance(PropertiesType);
        }

        public BaseEdit CreateEditor()
        {
            return (BaseEdit)Activator.CreateInstance(EditorType);
        }
    }

    public class EditorClassInfoCollection : CollectionBase
    {
        public EditorClassInfo this[int index]
        {
            get { return (EditorClassInfo)List[index]; }
        }

        public EditorClassInfo this[string name]
        {
            get
            {
                foreach (EditorClassInfo info in List)
                    if (info.Name == name) return info;
                return null;
            }
        }

        /// <summary>Registers an editor; a later registration under the same name replaces the earlier one.</summary>
        public int Add(EditorClassInfo info)
        {
            for (int i = 0; i < List.Count; i++)
            {
                if (this[i].Name != info.Name) continue;
                List[i] = info;
                return i;
            }
            return List.Add(info);
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        public void Remove(EditorClassInfo info)
        {
            List.Remove(info);
        }
    }

    public class EditorRegistrationInfo
    {
        private static readonly EditorRegistrationInfo defaultInfo = new EditorRegistrationInfo();

        public EditorRegistrationInfo()
        {
            Editors = new EditorClassInfoCollection();
            RegisterEditors();
        }

        public static EditorRegistrationInfo Default
        {
            get { return defaultInfo; }
        }

        public EditorClassInfoCollection Editors { get; private set; }

        /// <summary>The built-in editors.</summary>
        protected virtual void RegisterEditors()
        {
            // The public DevExpress registration table holds more editors than this list
            // (ColorEdit, TrackBarControl and CheckedComboBoxEdit among them). Here only these
            // names are known, so for any other name Editors[name] gives null,
            // RepositoryItemCollection.Add(string) returns null, and RepositoryItem.CreateEditor
            // falls back to a TextEdit.
            var painter = new ButtonEditPainter();
            Register("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit), typeof(TextEditViewInfo), new TextEditPainter());
            Register("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit), typeof(MemoEditViewInfo), new TextEditPainter());
            Register("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit), typeof(ButtonEditViewInfo), painter);
            Register("HyperLinkEdit", typeof(HyperLinkEdit), typeof(RepositoryItemHyperLinkEdit), typeof(ButtonEditViewInfo), painter);
            Register("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit), typeof(ButtonEditViewInfo), painter);
            Register("TimeEdit", typeof(TimeEdit), typeof(RepositoryItemTimeEdit), typeof(ButtonEditViewInfo), painter);
            Register("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit), typeof(DateEditViewInfo), painter);
            Register("CalcEdit", typeof(CalcEdit), typeof(RepositoryItemCalcEdit), typeof(PopupBaseEditViewInfo), painter);
            Register("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox), typeof(ComboBoxViewInfo), painter);
            Register("ImageComboBoxEdit", typeof(ImageComboBoxEdit), typeof(RepositoryItemImageComboBox), typeof(ComboBoxViewInfo), painter);
            Register("MRUEdit", typeof(MRUEdit), typeof(RepositoryItemMRUEdit), typeof(ComboBoxViewInfo), painter);
            Register("LookUpEdit", typeof(LookUpEdit), typeof(RepositoryItemLookUpEdit), typeof(LookUpEditViewInfo), painter);
            Register("PopupContainerEdit", typeof(PopupContainerEdit), typeof(RepositoryItemPopupContainerEdit), typeof(PopupContainerEditViewInfo), painter);
            Register("ImageEdit", typeof(ImageEdit), typeof(RepositoryItemImageEdit), typeof(PopupBaseEditViewInfo), painter);
            Register("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit), typeof(CheckEditViewInfo), new BaseEditPainter());
            Register("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup), typeof(BaseEditViewInfo), new BaseEditPainter());
            Register("PictureEdit", typeof(PictureEdit), typeof(RepositoryItemPictureEdit), typeof(BaseEditViewInfo), new BaseEditPainter());
            Register("ProgressBarControl", typeof(ProgressBarControl), typeof(RepositoryItemProgressBar), typeof(BaseEditViewInfo), new BaseEditPainter());
            Register("MarqueeProgressBarControl", typeof(MarqueeProgressBarControl), typeof(RepositoryItemMarqueeProgressBar), typeof(BaseEditViewInfo), new BaseEditPainter());
        }

        private void Register(string name, Type editor, Type properties, Type viewInfo, BaseEditPainter painter)
        {
            Editors.Add(new EditorClassInfo(name, editor, properties, viewInfo, painter, true));
        }
    }

    /// <summary>Names the static method that registers a custom repository item.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registrationMethodName)
        {
            RegistrationMethodName = registrationMethodName;
        }

        public string RegistrationMethodName { get; private set; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Layout information of an editor; the stand-in lays editors out as WinForms controls.</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item)
        {
            Item = item;
        }

        public RepositoryItem Item { get; private set; }
        public object EditValue { get; set; }
        public Rectangle Bounds { get; set; }
    }

    public class CheckEditViewInfo : BaseEditViewInfo
    {
        public CheckEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class MemoEditViewInfo : TextEditViewInfo
    {
        public MemoEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class ButtonEditViewInfo : TextEditViewInfo
    {
        public ButtonEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class PopupBaseEditViewInfo : ButtonEditViewInfo
    {
        public PopupBaseEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class DateEditViewInfo : PopupBaseEditViewInfo
    {
        public DateEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class ComboBoxViewInfo : PopupBaseEditViewInfo
    {
        public ComboBoxViewInfo(RepositoryItem item) : base(item) { }
    }

    public class LookUpEditViewInfo : PopupBaseEditViewInfo
    {
        public LookUpEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class PopupContainerEditViewInfo : PopupBaseEditViewInfo
    {
        public PopupContainerEditViewInfo(RepositoryItem item) : base(item) { }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Draws an editor; the stand-in leaves drawing to the WinForms controls it is built of.</summary>
    public class BaseEditPainter
    {
    }

    public class TextEditPainter : BaseEditPainter
    {
    }

    public class ButtonEditPainter : TextEditPainter
    {
    }
}

namespace DevExpress.Accessibility
{
    /// <summary>Accessibility information of an editor: its WinForms control's accessible object.</summary>
    public class BaseAccessible
    {
    }

    public class BaseEditAccessible : BaseAccessible
    {
        public BaseEditAccessible() { }

        public BaseEditAccessible(RepositoryItem item)
        {
            Item = item;
        }

        public RepositoryItem Item { get; private set; }

        public AccessibleObject Accessible
        {
            get { return Item != null && Item.OwnerEdit != null ? Item.OwnerEdit.AccessibilityObject : null; }
        }
    }

    public class TextEditAccessible : BaseEditAccessible
    {
        public TextEditAccessible() { }

        public TextEditAccessible(RepositoryItem item) : base(item) { }
    }

    public class ButtonEditAccessible : TextEditAccessible
    {
        public ButtonEditAccessible() { }

        public ButtonEditAccessible(RepositoryItem item) : base(item) { }
    }

    public class PopupEditAccessible : ButtonEditAccessible
    {
        public PopupEditAccessible() { }

        public PopupEditAccessible(RepositoryItem item) : base(item) { }
    }
}
