/*
 * Coordinates validation state for one form: a single FocusableControlDescriptorList is created
 * here and handed to the error window, the error-provider manager and the grid manager. Errors
 * raised by ErrorProvider components and by DevExpress grids therefore all land in one list.
 * ParentContainer must be set before ManagerAllErrors, either directly, through the
 * ContainerControl constructor or by the designer site, because both managers search from that
 * container. After that, HasErrors, Errors, ShowErrorsWindow and FocusFirstError read the shared
 * list, while UpdateErrors asks both managers to recheck their sources.
 */
namespace Cysalix.Controls.Validation.ErrorManager
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Windows.Forms.Design;

    using Cysalix.Common.Util;
    using Toolkit;

    /// <summary>
    /// An object that manages the error states of all controls that are validated for a form.
    /// </summary>
    public class ErrorManager : Component, IErrorProvider
    {
        private readonly ErrorProviderManager errorProviderManager;
        private readonly ErrorMessageForm errorWindow;
        private readonly FocusableControlDescriptorList focusableControlDescriptorList;
        private readonly GridControlErrorManager gridControlErrorManager;

        private ContainerControl parentContainer; // Don't call this directly.

        public ErrorManager()
        {
            // Created first because the three helpers below receive this same instance and add to
            // or remove from it; the window reads it to list the errors.
            this.focusableControlDescriptorList = new FocusableControlDescriptorList();
            this.errorWindow = new ErrorMessageForm(this.focusableControlDescriptorList);
            this.gridControlErrorManager = new GridControlErrorManager(this.focusableControlDescriptorList);
            this.errorProviderManager = new ErrorProviderManager(this.focusableControlDescriptorList);
        }

        public ErrorManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public ErrorManager(ContainerControl parentControl)
            : this()
        {
            // Goes through the property setter so both managers receive the container too.
            this.ParentContainer = parentControl;
        }

        #region Properties

        /// <summary>
        /// Gets whether or not there are validation errors.
        /// </summary>
        [Browsable(false)]
        public bool HasErrors 
            => this.focusableControlDescriptorList.Count != 0;

        /// <summary>
        /// Gets the list of components that have validation errors.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<FocusableControlDescriptor> Errors
            => this.focusableControlDescriptorList;

        /// <summary>
        /// Gets or sets the top level container responsible for containing this
        /// validation provider.
        /// </summary>
        [DefaultValue(null)]
        [Category("Property")]
        [Description("The top level container responsible for containing this validation provider.")]
        public System.Windows.Forms.ContainerControl ParentContainer
        {
            get { return this.parentContainer; }
            set
            {
                // Null and unchanged values are ignored. A container, once set, can be replaced
                // but never cleared, and the managers and ParentContainerChanged are only notified
                // on a real change.
                if (this.parentContainer == value || value == null)
                    return;

                this.parentContainer = value;
                this.OnParentContainerChanged();
            }
        }

        #endregion

        #region Events

        protected void OnParentContainerChanged()
        {
            // The managers are updated before the event is raised, so handlers already see both
            // managers pointing at the new container.
            this.errorProviderManager.ParentContainer = this.ParentContainer;
            this.gridControlErrorManager.ParentContainer = this.ParentContainer;
            this.ParentContainerChanged?.Invoke(this, new EventArgs());
        }

        public event EventHandler ParentContainerChanged;

        #endregion

        #region IComponent members

        public override ISite Site
        {
            set
            {
                // At design time, the designer host's root component becomes the parent container
                // when it is a ContainerControl; otherwise ParentContainer is left as it was.
                base.Site = value;
                if (value != null)
                {
                    var host = value.GetService(typeof(IDesignerHost)) as IDesignerHost;
                    if (host != null)
                    {
                        var rootComponent = host.RootComponent;
                        if (rootComponent is ContainerControl)
                            this.ParentContainer = (ContainerControl)rootComponent;
                    }
                }
            }
        }

        #endregion

        #region IErrorProvider Members

        FocusableControlDescriptorList IErrorProvider.ErrorList
            => this.focusableControlDescriptorList;

        void IErrorProvider.ShowErrorWindow(Form parent)
            => this.ShowErrorsWindow(parent);

        #endregion

        #region Methods

        public void ManagerAllErrors()
        {
            this.errorProviderManager.ManagerAllErrorProviders();
            this.gridControlErrorManager.ManagerAllGridControls();
        }

        public void UnManageAllErrors()
        {
            this.errorProviderManager.UnManagerAllErrorProviders();
            this.gridControlErrorManager.UnManagerAllGridControls();
        }

        public void AddComponent(Component component)
        {
            // GridControl is tested before ErrorProvider; anything else, including null, fails
            // both tests and throws ArgumentOutOfRangeException.
            if (component is DevExpress.XtraGrid.GridControl)
                this.gridControlErrorManager.AddGridControl(component as DevExpress.XtraGrid.GridControl);
            else if (component is ErrorProvider.ErrorProvider)
                this.errorProviderManager.AddErrorProvider(component as ErrorProvider.ErrorProvider);
            else throw new ArgumentOutOfRangeException(nameof(component), "Not recognised type.");
        }

        public void RemoveComponent(Component component)
        {
            // Dispatches the same way as AddComponent; removing a component that was never added
            // does nothing in either manager.
            if (component is DevExpress.XtraGrid.GridControl)
                this.gridControlErrorManager.RemoveGridControl(component as DevExpress.XtraGrid.GridControl);
            else if (component is ErrorProvider.ErrorProvider)
                this.errorProviderManager.RemoveErrorProvider(component as ErrorProvider.ErrorProvider);
            else throw new ArgumentOutOfRangeException(nameof(component), "Not recognised type.");
        }

        public void CloseErrorsWindow()
        {
            if (this.errorWindow.Visible)
                this.errorWindow.Close();
        }

        public void ShowErrorsWindow(Form owner)
        {
            // Returns while the window is open so it is not shown twice, and opens it only when
            // the shared list holds at least one error.
            if (this.errorWindow.Visible)
                return;

            if (this.focusableControlDescriptorList.Count > 0)
                this.errorWindow.Show(owner);
        }

        public void UpdateErrors()
        {
            this.errorProviderManager.UpdateErrors();
            this.gridControlErrorManager.UpdateErrors();
        }

        /// <summary>
        /// Focus on the first error in the container where the document flow follow.
        /// </summary>
        public void FocusFirstError()
        {
            // Does nothing when there are no errors; otherwise focuses element 0 of the shared
            // list, so which control gets focus depends on the order that list keeps.
            if (EnumerableHelper.IsEmpty(this.Errors))
                return;

            EnumerableHelper.ElementAt(this.Errors, 0).FocusControl();
        }

        #endregion
    }
}
