/*
 * Keeps a described control together with a way to give it focus, and chooses how to focus it
 * once, when the descriptor is built. The constructor asks the inner factory for a helper based on
 * the control's runtime type. Grid controls get a helper that also moves to the first visible cell
 * with an error, and every other control gets one that only focuses the control. FocusControl then
 * routes through the stored helper. Equality and hashing defer to the base descriptor, so two
 * descriptors of this type compare however the base class decides.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace Cysalix.Controls.Toolkit
{
    /// <summary>
    /// <para>
    /// Represents a <see cref="ControlDescriptor"/> that is focusable.
    /// </para>
    /// </summary>
    public class FocusableControlDescriptor : ControlDescriptor, IEquatable<FocusableControlDescriptor>
    {
        #region Construction

        /// <summary>
        /// <para>
        /// Constructor
        /// </para>
        /// </summary>
        public FocusableControlDescriptor(Control control, string description) : base(control, description)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "Control can not be null");
            }
            // Reads the base's Control property rather than the parameter, and fixes the helper
            // kind for the life of the descriptor.
            focusHelper = ErrorControlFocusHelperFactory.GetHelper(Control);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Goes through the helper chosen at construction, so a grid lands on its first error cell
        /// while other controls simply receive focus.
        /// </summary>
        public void FocusControl()
        {
            focusHelper.Focus(Control);
        }

        #endregion
        #region Overriden behavior

        /// <summary>
        /// The equal's method to compare two FocusableControlDescriptor objects for equality.
        /// </summary>
        /// <param name="other">The FocusableControlDescriptor to compare with the current instance.</param>
        /// <returns>Returns <c>true</c> if the specified FocusableControlDescriptor
        /// is equal to the curent instance.</returns>
        public bool Equals(FocusableControlDescriptor other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// The equal's method to compare two FocusableControlDescriptor objects or FocusableControlDescriptor and an object for equality.
        /// </summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns>Returns <c>true</c> if the specified object
        /// is equal to the curent instance.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An object of any other type becomes null here and is handed on to the typed
            // overload.
            return Equals(obj as FocusableControlDescriptor);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>The returned hash code.</returns>
        public override int GetHashCode()
        {
            // Defers to the base, just as Equals does, so both members use the same comparison.
            return base.GetHashCode();
        }
        #endregion

        #region Inner classes

        /// <summary>
        /// Private focusing strategy; each implementation is one shared instance created on first
        /// use.
        /// </summary>
        private interface IFocusHelper
        {
            void Focus(Control control);
        }

        private class ErrorControlFocusHelperFactory
        {
            /// <summary>
            /// Dispatches on runtime type: a GridControl or any subclass gets the grid helper, and
            /// anything else gets the standard one.
            /// </summary>
            public static IFocusHelper GetHelper(Control control)
            {
                if (control is GridControl)
                {
                    return GridControlErrorFocusHelper.Instance;
                }
                else
                {
                    return StandardFocusHelper.Instance;
                }
            }
        }



        private class GridControlErrorFocusHelper : IFocusHelper
        {
            private GridControlErrorFocusHelper()
            {
                
            }

            /// <summary>
            /// Created on first read and reused afterwards; the private constructor leaves this
            /// property as the only way to get an instance.
            /// </summary>
            public static IFocusHelper Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new GridControlErrorFocusHelper();
                    }
                    return instance;
                }
            }

            /// <summary>
            /// Focuses the grid control itself first. If its main view is a column view, it then
            /// searches the focused view for error cells among visible columns and focuses the
            /// first one found. A null grid returns without doing anything.
            /// </summary>
            public void Focus(GridControl gridControl)
            {
                if (gridControl == null)
                {
                    return;
                }

                UIHelper.FocusControl(gridControl);

                if (gridControl.MainView is ColumnView)
                {
                    ColumnView view = gridControl.FocusedView as ColumnView;
                    var errorCells = GridControlHelper.GetErrorCells(view, GridControlHelper.ColumnSelection.VisibleOnly);

                    // With no error cells, only the grid control itself has been focused and its
                    // current cell stays as it was.
                    if (errorCells.Any())
                    {
                        var cell = errorCells.FirstOrDefault();
                        GridControlHelper.FocusCell(view, cell.RowHandle, cell.ColumnIndex, true);
                    }
                }
            }

            /// <summary>
            /// The as-cast turns a non-grid control into null, which the typed overload above
            /// ignores.
            /// </summary>
            void IFocusHelper.Focus(Control control)
            {
                Focus(control as GridControl);
            }

            private static GridControlErrorFocusHelper instance;
        }

        private class StandardFocusHelper : IFocusHelper
        {
            private StandardFocusHelper()
            {
                
            }

            /// <summary>
            /// Focuses the control as a whole, with no cell or child selection.
            /// </summary>
            public void Focus(Control control)
            {
                UIHelper.FocusControl(control);
            }

            public static IFocusHelper Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new StandardFocusHelper();
                    }
                    return instance;
                }
            }

            private static StandardFocusHelper instance;
        }
        #endregion

        #region Fields

        /// <summary>
        /// Set once in the constructor; since both helpers are single shared instances, many
        /// descriptors hold the same object.
        /// </summary>
        private readonly IFocusHelper focusHelper;

        #endregion

        #region Constant

        internal static class Properties
        {
            #region Constant

            public const string CONTROL = "Control";
            public const string DESCRIPTION = "Description";

            #endregion
        }

        #endregion
    }
}
