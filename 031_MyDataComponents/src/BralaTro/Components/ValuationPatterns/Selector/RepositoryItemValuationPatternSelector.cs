/*
 * Supplies the repository item behind the ValuationPatternSelector lookup editor. Its static
 * constructor registers the editor with the DevExpress editor registry, and each instance
 * subscribes to the shared ValuationPatternManager's code-changed and deleted notifications. Those
 * notifications are re-raised through the item's own PatternCodeChanged and PatternDeleted events,
 * with the owning editor as sender. Disposing the item detaches it from the manager again.
 */
using System;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.Data;
using DevExpress.XtraEditors;
using Cysalix.Controls.Toolkit;

namespace MyData.Components.ValuationPatterns.Selector
{
    [UserRepositoryItem("Register")]
    public class RepositoryItemValuationPatternSelector : RepositoryItemLookUpEdit
    {
        #region Variables

        /// <summary>
        /// Backing delegate for PatternCodeChanged; it stays null until a handler is added, and the
        /// forwarding handler checks for that before invoking it.
        /// </summary>
        private EventHandler<PatternCodeChangedEventArgs> _patternCodeChangedEvent;
        private EventHandler<PatternCodeDeletedEventArgs> _patternCodeDeletedEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// The runtime calls this once, before the first instance is created or a static member is
        /// used, so the editor is registered before any item exists.
        /// </summary>
        static RepositoryItemValuationPatternSelector() { Register(); }



        /// <summary>
        /// Must match the name given to EditorClassInfo in Register, so the registry can pair this
        /// item with its editor.
        /// </summary>
        public override string EditorTypeName { get { return "ValuationPatternSelector"; } }
        /// <summary>
        /// Adds one entry that links the editor name to the ValuationPatternSelector control, this
        /// repository item, the lookup view info, a button-edit painter and popup accessibility, so
        /// DevExpress can build the editor from the item.
        /// </summary>
        public static void Register()
        {
            //Register this edit in the global list.
            EditorRegistrationInfo.Default.Editors.Add(
                        new EditorClassInfo("ValuationPatternSelector", typeof(ValuationPatternSelector),
                        typeof(RepositoryItemValuationPatternSelector),
                        typeof(DevExpress.XtraEditors.ViewInfo.LookUpEditViewInfo),
                        new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true, null,
                        typeof(DevExpress.Accessibility.PopupEditAccessible))
             );
        }

        public RepositoryItemValuationPatternSelector()
            : base()
        {
            // Subscribing to the shared manager keeps this item reachable from it until Dispose
            // removes the handlers.
            ValuationPatternManager.Manager.PatternCodeChanged += valuationPatternManager_PatternCodeChanged;
            ValuationPatternManager.Manager.PatternDeleted += valuationPatternManager_PatternCodeDeleted;

            #region <-- Initialize the default values for the RepositoryItemLookUpEdit -->
            initProperties();

            #endregion
        }

        /// <summary>
        /// Null input is allowed and shown with the placeholder text, and the popup has a footer,
        /// no header or lines, and a user-resizable size.
        /// </summary>
        private void initProperties()
        {
            this.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.NullText = "[Select Valuation Matrix]";

            this.ShowFooter = true;
            this.ShowHeader = false;
            this.ShowLines = false;

            this.AutoHeight = true;

            this.PopupSizeable = true;
        }

        #endregion

        public ValuationPatternSelector OwnerEdit
        {
            // Casts the base owner to the registered editor type; an owner of any other type would
            // make the cast throw InvalidCastException.
            get { return (ValuationPatternSelector)base.OwnerEdit; }
        }


        /// <summary>
        /// The explicit accessors keep handlers in the private delegate, so the forwarding method
        /// can test for subscribers and invoke them directly.
        /// </summary>
        public event EventHandler<PatternCodeChangedEventArgs> PatternCodeChanged
        {
            add { _patternCodeChangedEvent += value; }
            remove { _patternCodeChangedEvent -= value; }
        }

        public event EventHandler<PatternCodeDeletedEventArgs> PatternDeleted
        {
            add { _patternCodeDeletedEvent += value; }
            remove { _patternCodeDeletedEvent -= value; }
        }

        #region <-- Event Handlers -->
        /// <summary>
        /// Event handler for the code value changing for one of the valuation patterns.
        /// </summary>
        private void valuationPatternManager_PatternCodeChanged(object sender, PatternCodeChangedEventArgs e)
        {
            if (_patternCodeChangedEvent == null) return;

            // The owning editor, not the manager, is passed as sender, so handlers can tell which
            // selector was affected; the event args pass through unchanged.
            _patternCodeChangedEvent(OwnerEdit, e);
        }

        /// <summary>
        /// Event handler for a valuation pattern being deleted.
        /// </summary>
        private void valuationPatternManager_PatternCodeDeleted(object sender, PatternCodeDeletedEventArgs e)
        {
            if (_patternCodeDeletedEvent == null) return;

            _patternCodeDeletedEvent(OwnerEdit, e);
        }

        #endregion

        /// <summary>
        /// Clean up on disposal of item.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handlers are removed only when disposing explicitly and while the manager is
                // still present.
                if (ValuationPatternManager.Manager != null)
                {
                    ValuationPatternManager.Manager.PatternCodeChanged -= valuationPatternManager_PatternCodeChanged;
                    ValuationPatternManager.Manager.PatternDeleted -= valuationPatternManager_PatternCodeDeleted;
                }
            }

            base.Dispose(disposing);
        }
    }
}
