#region

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Cysalix.Controls.Toolkit;
using Cysalix.Controls.Validation.ValidationProvider.Designer;

#endregion

namespace Cysalix.Controls.Validation.ValidationProvider
{
    /// <summary>
    /// <para>
    /// XtraErrorProvider specified to work with CysalixDomainModel <see cref="Controls"/>.
    /// </para>
    /// <para>
    /// Note that <see cref="ValidationUtilities"/> can create validation rules
    /// for <see cref="CysalixDomainModel"/>.
    /// </para>
    /// </summary>
    [Designer(typeof(ValidationProviderDesigner))]
    public class ValidationProvider : DXValidationProvider, IErrorProvider
    {
        private ErrorMessageForm errorMessageForm;
        private ContainerControl parentContainer;
        private EventHandler ParentContainerChangedEvent;

        [Browsable(false)]
        internal FocusableControlDescriptorList FocusableControlDescriptors
        {
            get { return focusableControlDescriptors; }
        }

        
        [DefaultValue(null)]
        [Category("Property")]
        [Description("The top level container responsible for containing this validation provider.")]
        public ContainerControl ParentContainer
        {
            get
            {
                return parentContainer;
            }

            set
            {
                // Null is ignored, so once set the container can be changed but never cleared
                // through this setter.
                if (parentContainer == value || value == null)
                {
                    return;
                }

                parentContainer = value;
                OnParentContainerChanged();
            }
        }

        protected void OnParentContainerChanged()
        {
            if (ParentContainerChangedEvent != null)
            {
                ParentContainerChangedEvent(this, new EventArgs());
            }
        }

        public event EventHandler ParentContainerChanged
        {
            add
            {
                EventHandler original;
                EventHandler saved;
                do
                {
                    original = ParentContainerChangedEvent;
                    saved = (EventHandler)Delegate.Combine(original, value);
                }
                while (original != System.Threading.Interlocked.CompareExchange(ref ParentContainerChangedEvent, saved, original));
            }
            remove
            {
                EventHandler original;
                EventHandler saved;
                do
                {
                    original = ParentContainerChangedEvent;
                    saved = (EventHandler)Delegate.Remove(original, value);
                }
                while (original != System.Threading.Interlocked.CompareExchange(ref ParentContainerChangedEvent, saved, original));
            }
        }

        /// <summary>
        /// Manual mode means rules run only when Validate is called, not as focus leaves each
        /// control.
        /// </summary>
        const ValidationMode DEFAULT_VALIDATION_MODE = ValidationMode.Manual;
        
        /// <summary>
        /// Gets or sets the type of validation to execute for this rule. 
        /// </summary>
        [DefaultValue(DEFAULT_VALIDATION_MODE)]
        public new ValidationMode ValidationMode
        {
            get
            {
                return base.ValidationMode;
            }

            set
            {
                base.ValidationMode = value;
            }
        }

        #region Fields

        private readonly FocusableControlDescriptorList focusableControlDescriptors = new FocusableControlDescriptorList();

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ValidationProvider()
        {
            init();
        }

        /// <summary>
        /// Specilized constructor.
        /// </summary>
        /// <param name="container"/>
        public ValidationProvider(IContainer container)
            : base(container)
        {
            init();
        }

        /// <summary>
        /// Specilized constructor.
        /// </summary>
        /// <param name="parentControl"></param>
        public ValidationProvider(ContainerControl parentControl)
            : base(parentControl)
        {
            init();
        }

        private void init()
        {
            // Runs in every constructor so all three share the Manual default declared by
            // DefaultValue.
            ValidationMode = DEFAULT_VALIDATION_MODE;

            // The error form shares the descriptor list, so it reflects additions and removals
            // live.
            errorMessageForm = new ErrorMessageForm(focusableControlDescriptors);
        }
        
        #endregion


        #region ErrorManager Members

        FocusableControlDescriptorList IErrorProvider.ErrorList
        {
            get { return focusableControlDescriptors; }
        }

        void IErrorProvider.ShowErrorWindow(Form parent)
        {
            ShowErrorWindow(parent);
        }

        #endregion

        #region Overriden behavior

        protected override void SetControlError(Control control, string errorText, ErrorType errorType)
        {
            // Disabled or read-only controls have their error cleared instead of set, so they
            // never count as failures.
            if (!requireValidation(control))
            {
                RemoveControlError(control);
                return;
            }
            
            base.SetControlError(control, errorText, errorType);
            // Assumes every validated control has a ValidationRules rule; any other rule type
            // makes the cast throw.
            var desc = new FocusableControlDescriptor(control, ((ValidationRules)GetValidationRule(control)).ControlDescription);
            // Checked by equality, so an existing descriptor for the control is not added a second
            // time.
            if (!FocusableControlDescriptors.Contains(desc))
            {
                FocusableControlDescriptors.Add(desc);
            }
        }

        
        public override void RemoveControlError(Control control)
        {
            base.RemoveControlError(control);
            var desc = FocusableControlDescriptors[control];
            // The indexer already returned null for unknown controls; the Contains check is an
            // extra guard before Remove.
            if (desc != null && FocusableControlDescriptors.Contains(desc))
            {
                FocusableControlDescriptors.Remove(desc);
            }
        }

        #endregion

        #region Validation logic

        /// <summary>
        /// Validate the controls managed by the current validation provider.
        /// </summary>
        /// <returns>Returns false if invalid controls found. Otherwise, true.</returns>
        /// <remarks>
        /// The same as doing Validate(false).
        /// </remarks>
        public bool Validate()
        {
            return Validate(false);
        }

        /// <summary>
        /// Validates the controls managed by the current validation provider.
        /// </summary>
        /// <param name="showErrorWindow">If the logic should show error window when validation fails.</param>
        /// <returns>Returns false if invalid controls found. Otherwise, true.</returns>
        /// <remarks>
        /// It calls the DXValidationProvider.Validate() method for standard validation.
        /// </remarks>
        public virtual bool Validate(bool showErrorWindow)
        {
            // Base validation reports each failure through SetControlError, which fills the
            // descriptor list read next.
            base.Validate();
            
            // The result is judged from the descriptor list, not from the base method's return
            // value.
            bool result = FocusableControlDescriptors.Count == 0;
            
            if (!result)
            {
                if (showErrorWindow)
                {
                    // Needs ParentContainer to be set, or this throws when showErrorWindow is
                    // true.
                    ShowErrorWindow(ParentContainer.FindForm());
                }
            }

            return result;
        }

        private static bool requireValidation(Control control)
        {
            if (!control.Enabled)
            {
                return false;
            }

            if (control is BaseEdit && (control as BaseEdit).Properties.ReadOnly)
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Show the error window.
        /// </summary>
        /// <param name="owner">The form owner of the error window.</param>
        public void ShowErrorWindow(IWin32Window owner)
        {
            // Showing only when hidden avoids calling Show again on a form already on screen.
            if (!errorMessageForm.Visible)
            {
                errorMessageForm.Show(owner);
            }
        }

        /// <summary>
        /// Clear all controls with error from both this control validator as well as the error list.
        /// </summary>
        public void ClearErrors()
        {
            // Always removes the first entry, because RemoveControlError shrinks the list; a
            // control whose descriptor is not found would loop forever.
            while (focusableControlDescriptors.Count != 0)
            {
                RemoveControlError(focusableControlDescriptors[0].Control);
            }
        }
    }
}
