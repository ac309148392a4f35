/*
 * Lets the user pick a rotation angle and, for angles other than zero, a left or right direction,
 * then raises PhotoRotateParametersChanged with both values. Each radio button's Tag holds its own
 * value, and each group's Tag holds the current choice. The checked-change handlers update the
 * group's Tag before raising the event. The direction group is enabled only while an angle other
 * than None is chosen.
 */
using System;
using System.Windows.Forms;

namespace MyData.Components.Attachments
{
    sealed partial class PhotoRotate : UserControl
    {
        internal event EventHandler<PhotoRotateEventArgs> PhotoRotateParametersChanged;

        internal PhotoRotate ()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, which creates the buttons whose Tags are set
            // here.
            this.SetupTags();
        }

        internal void ResetUserControl ()
        {
            this.Enabled = true;
            // Resets only the angle, so the direction keeps its last choice.
            this.radAngleNone.Checked = true;
        }

        private void SetupTags ()
        {
            // Written as double literals because OnPhotoRotateParametersChanged unboxes with
            // (Double), and a boxed int would throw InvalidCastException there.
            this.radAngleNone.Tag = 0.0;
            this.radAngle090.Tag = 90.0;
            this.radAngle180.Tag = 180.0;
            this.radAngle270.Tag = 270.0;
            this.radOrientationRight.Tag = RotationOrientation.RO_RIGHT;
            this.radOrientationLeft.Tag = RotationOrientation.RO_LEFT;
            // Seeded to match the designer defaults, None and Rotate Right, so an event raised
            // before any change still carries valid values.
            this.grpRotationAngle.Tag = this.radAngleNone.Tag;
            this.grpRotationOrientation.Tag = this.radOrientationRight.Tag;
        }

        private void OnPhotoRotateParametersChanged()
        {
            if (this.PhotoRotateParametersChanged != null)
            {
                PhotoRotateEventArgs evtArgs
                    = new PhotoRotateEventArgs((Double)this.grpRotationAngle.Tag,
                                           (RotationOrientation)this.grpRotationOrientation.Tag);
                this.PhotoRotateParametersChanged(this, evtArgs);
            }
        }

        private void ProcessCheckedChangedAngle(RadioButton radButton)
        {
            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked, and acting only on the checked one gives one event per change.
            if (radButton.Checked == true)
            {
                this.grpRotationAngle.Tag = radButton.Tag;
                this.OnPhotoRotateParametersChanged();
            }
        }

        private void ProcessCheckedChangedOrientation(RadioButton radButton)
        {
            if (radButton.Checked == true)
            {
                this.grpRotationOrientation.Tag = radButton.Tag;
                this.OnPhotoRotateParametersChanged();
            }
        }

        private void radAngleNone_CheckedChanged(Object objSender, EventArgs evtArgs)
        {
            this.ProcessCheckedChangedAngle(objSender as RadioButton);
            // Also runs when None is unchecked, so picking 90 enables the direction group.
            this.grpRotationOrientation.Enabled = !this.radAngleNone.Checked;
        }

        private void radAngle090_CheckedChanged(Object objSender, EventArgs evtArgs)
        {
            this.ProcessCheckedChangedAngle(objSender as RadioButton);
        }

        private void radAngle180_CheckedChanged(Object objSender, EventArgs evtArgs)
        {
            this.ProcessCheckedChangedAngle(objSender as RadioButton);
        }

        private void radAngle270_CheckedChanged(Object objSender, EventArgs evtArgs)
        {
            this.ProcessCheckedChangedAngle(objSender as RadioButton);
        }

        private void radOrientationRight_CheckedChanged(Object objSender, EventArgs evtArgs)
        {
            this.ProcessCheckedChangedOrientation(objSender as RadioButton);
        }

        private void radOrientationLeft_CheckedChanged(Object objSender, EventArgs evtArgs)
        {
            this.ProcessCheckedChangedOrientation(objSender as RadioButton);
        }
    }
}
