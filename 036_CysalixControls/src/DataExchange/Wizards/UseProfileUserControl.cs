/*
 * Puts a profile picker behind a two-option radio group, "create new" or "use existing", and
 * enables the picker only while the second option is selected. Assigning MappingDetails copies the
 * full type names of its Source and Target into the picker, which reloads its profile list only
 * when either name changed. FocusedProfileChanged is raised when the picker reports a newly
 * focused profile and also when the radio selection changes, so subscribers can re-read
 * SelectedProfile, which stays null unless UseProfile is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Common.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Cysalix.DataExchange.Core;
using Cysalix.Controls.DataExchange.Profile;

namespace Cysalix.Controls.DataExchange.Wizards
{
    public partial class UseProfileUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// These indices match the order of the two radio items added in the designer; reordering
        /// those items means changing these values.
        /// </summary>
        private const int NOT_USE_PROFILE_INDEX = 0;
        private const int USE_PROFILE_INDEX = 1;

        private MappingDetails mappingDetails;
        public event EventHandler FocusedProfileChanged;

        public UseProfileUserControl()
        {
            InitializeComponent();
            // Relays the inner picker's event outward and passes the inner sender on unchanged.
            selectProfileUserControl1.FocusedProfileChanged += selectProfileUserControl1_FocusedProfileChanged;
        }

        private void selectProfileUserControl1_FocusedProfileChanged(object sender, EventArgs e)
        {
            if (FocusedProfileChanged != null)
                FocusedProfileChanged(sender, e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Loading always resets the choice to "create new", which replaces any UseProfile
            // value set before the control loaded.
            radioGroup1.SelectedIndex = NOT_USE_PROFILE_INDEX;
            // The explicit disable also covers the case where the index does not change, so the
            // selection handler does not run.
            selectProfileUserControl1.Enabled = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MappingDetails MappingDetails
        {
            get { return mappingDetails; }
            set
            {
                // Assigning a value equal to the current one returns early and triggers no reload.
                if (mappingDetails == value)
                    return;

                mappingDetails = value;
                onMappindDetailsChanged();
            }
        }

        private void onMappindDetailsChanged()
        {
            // Needs a non-null MappingDetails with non-null Source and Target; profiles are
            // matched by the runtime type name, not by the declared type.
            var src = MappingDetails.Source.GetType().ToString();
            var tgt = MappingDetails.Target.GetType().ToString();

            // Nothing is reassigned or reloaded when both names already match what the picker
            // holds.
            if (!requireRefreshProfiles(src, tgt))
                return;

            selectProfileUserControl1.SourceType = src;
            selectProfileUserControl1.TargetType = tgt;
            selectProfileUserControl1.RefreshProfiles();
        }

        [DefaultValue("")]
        public string InitialDirectory
        {
            get { return selectProfileUserControl1.ProfilePath; }
            set { selectProfileUserControl1.ProfilePath = value; }
        }

        [DefaultValue(false)]
        public bool UseProfile
        {
            get { return radioGroup1.SelectedIndex == USE_PROFILE_INDEX; }
            set
            {
                if (value)
                    radioGroup1.SelectedIndex = USE_PROFILE_INDEX;
                else
                    radioGroup1.SelectedIndex = NOT_USE_PROFILE_INDEX;
            }
        }

        public Cysalix.DataExchange.Core.Profile SelectedProfile
        {
            get
            {
                // While "create new" is chosen this returns null, even if the picker still has a
                // profile focused.
                if (!UseProfile)
                    return null;
                return selectProfileUserControl1.SelectedProfile;
            }
        }

        [DefaultValue(true)]
        public bool AllowUIChangeProfilePath
        {
            get { return selectProfileUserControl1.AllowUIChangeProfilePath; }
            set { selectProfileUserControl1.AllowUIChangeProfilePath = value; }
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The picker is enabled first, so handlers of the event below see the picker in its
            // new state; the radio group is the sender and the event arguments are new.
            selectProfileUserControl1.Enabled = UseProfile;

            if (FocusedProfileChanged != null)
                FocusedProfileChanged(sender, new EventArgs());
        }

        private bool requireRefreshProfiles(string source, string target)
        {
            return !StringHelper.IsEqual(selectProfileUserControl1.SourceType, source)
                || !StringHelper.IsEqual(selectProfileUserControl1.TargetType, target);
        }
    }
}
