/*
 * Collects ErrorProvider components and mirrors their errors into the
 * FocusableControlDescriptorList shared with ErrorManager. Adding a provider subscribes to its
 * ControlErrorChanged event and copies the descriptors it already holds; removing it unsubscribes
 * and takes those descriptors out again. In between, the event handler adds or removes one
 * descriptor per control as errors come and go, so the shared list follows the providers without
 * polling. ManagerAllErrorProviders searches from ParentContainer, which must be set first.
 */
namespace Cysalix.Controls.Validation.ErrorManager
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Windows.Forms.Design;

    using Utilities;
    using Toolkit;
    using ErrorProvider;

    internal class ErrorProviderManager : Component
    {
        private readonly IList<ErrorProvider.ErrorProvider> innerList;
        private readonly FocusableControlDescriptorList focusableControlDescriptorList;

        private ContainerControl parentContainer; // Don't call this directly.

        internal ErrorProviderManager(FocusableControlDescriptorList focusableControlDescriptorList)
        {
            this.innerList = new List<ErrorProvider.ErrorProvider>();
            this.focusableControlDescriptorList = focusableControlDescriptorList;
        }

        #region Properties

        /// <summary>
        /// Gets whether or not there are validation errors.
        /// </summary>
        [Browsable(false)]
        public bool HasErrors 
            => this.focusableControlDescriptorList.Count != 0;

        /// <summary>
        /// Gets or sets the top level container responsible for containing this
        /// validation provider.
        /// </summary>
        [DefaultValue(null)]
        [Category("Property")]
        [Description("The top level container responsible for containing this validation provider.")]
        public ContainerControl ParentContainer
        {
            get { return this.parentContainer; }
            set
            {
                // Ignores null and repeated values, so ParentContainerChanged fires only on a real
                // change.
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
            this.ParentContainerChanged?.Invoke(this, new EventArgs());
        }

        public event EventHandler ParentContainerChanged;

        #endregion

        #region IComponent members

        public override ISite Site
        {
            set
            {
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

        #region Methods

        public void ManagerAllErrorProviders()
        {
            // Scans the components of ParentContainer itself and then those of each
            // ContainerControl that UIHelper.GetControls returns from its Controls; providers
            // already managed are skipped by AddErrorProvider.
            this.addErrorProviders(this.ParentContainer);
            var containers = UIHelper.GetControls<ContainerControl>(this.ParentContainer.Controls);
            foreach (var container in containers)
                this.addErrorProviders(container);
        }

        public void UnManagerAllErrorProviders()
        {
            // Copies the list first, because RemoveErrorProvider removes from innerList, and
            // changing a List<T> while enumerating it throws InvalidOperationException.
            var errorProviders = new List<ErrorProvider.ErrorProvider>();
            foreach (var errorProvider in this.innerList)
                errorProviders.Add(errorProvider);

            foreach (var errorProvider in errorProviders)
                this.RemoveErrorProvider(errorProvider);
        }

        public void UpdateErrors()
        {
            // Any errors this sets or clears pass through the provider's SetErrorInfo override and
            // so reach the shared list through ControlErrorChanged.
            foreach (var errorProvider in this.innerList)
                errorProvider.UpdateBinding();
        }

        public void AddErrorProvider(ErrorProvider.ErrorProvider errorProvider)
        {
            if (this.innerList.Contains(errorProvider))
                return;

            this.innerList.Add(errorProvider);
            this.hookErrorProvider(errorProvider);
        }

        public void RemoveErrorProvider(ErrorProvider.ErrorProvider errorProvider)
        {
            if (!this.innerList.Contains(errorProvider))
                return;

            this.innerList.Remove(errorProvider);
            this.unhookErrorProvider(errorProvider);
        }

        private void addErrorProviders(ContainerControl containerControl)
        {
            // A container without a components field, or whose field is not an IContainer,
            // contributes no providers.
            var container = getComponentProperty(containerControl);
            if (container != null)
                this.addErrorProviders(container);
        }

        private void addErrorProviders(IContainer container)
        {
            foreach (var component in container.Components)
                if (component is ErrorProvider.ErrorProvider)
                    this.AddErrorProvider(component as ErrorProvider.ErrorProvider);
        }

        private static IContainer getComponentProperty(ContainerControl control)
        {
            // Reads the private instance field named components, which Windows Forms designer code
            // uses to hold non-visual components; this lookup only finds the field when it is
            // declared on the control's runtime type.
            var componentField = control.GetType().GetField("components", 
                (BindingFlags.NonPublic | BindingFlags.Instance));
            if (componentField != null)
                return componentField.GetValue(control) as IContainer;
            return null;
        }

        private void hookErrorProvider(ErrorProvider.ErrorProvider errorProvider)
        {
            // The handler is attached before the existing errors are copied in, so errors set from
            // here on arrive as events.
            errorProvider.ControlErrorChanged += this.errorProvider_ControlErrorChanged;

            // Populate with initial values.
            foreach (var invalidControlDescriptor in errorProvider.GetInvalidControlDescriptors())
                this.focusableControlDescriptorList.Add(invalidControlDescriptor);
        }

        private void unhookErrorProvider(ErrorProvider.ErrorProvider errorProvider)
        {
            // Detached first so no event re-adds a descriptor while the provider's current ones
            // are taken out of the shared list.
            errorProvider.ControlErrorChanged -= this.errorProvider_ControlErrorChanged;

            // Remove
            foreach (var invalidControlDescriptor in errorProvider.GetInvalidControlDescriptors())
                this.focusableControlDescriptorList.Remove(invalidControlDescriptor);
        }

        #endregion

        #region Event Handlers

        private void errorProvider_ControlErrorChanged(object sender, ControlErrorChangedEventArgs e)
        {
            // Only hookErrorProvider subscribes this handler, so the sender is a managed
            // ErrorProvider.
            var errorProvider = (ErrorProvider.ErrorProvider)sender;

            // On a cleared error, the shared list's own entry for the control is looked up and
            // removed, since the provider has already dropped its descriptor.
            if (e.HasError)
            {
                // The provider stores its descriptor before raising the event, so a missing one
                // throws; the same descriptor object is then added to the shared list.
                var invalidControlDescriptor = errorProvider.GetInvalidControlDescriptor(e.Control);
                if (invalidControlDescriptor == null)
                    throw new ArgumentNullException(nameof(e));

                this.focusableControlDescriptorList.Add(invalidControlDescriptor);
            }
            else this.focusableControlDescriptorList.Remove(this.focusableControlDescriptorList[e.Control]);
        }

        #endregion
    }
}
