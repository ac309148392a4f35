using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Common.Util;
using log4net;

namespace MyData.Components.AssetRegister
{
    public interface IHeaderView
    {
        void ShowAssetIdHint(string lastAssetId);
    }

    /// <summary>
    /// Header presenter that carries the archive controls, so the header and child entries share
    /// one archive state.
    /// </summary>
    internal interface IHeaderViewPresenter : IArchiveControlPresenter
    {
        /// <summary>
        /// If user save and revision is present it will be activate the revision.
        /// </summary>
        /// <returns>It will return true, if there are any revison present in table otherwise false.</returns>
        bool ReviveAsset();

        /// <summary>
        /// Set by the view after creation, so the presenter must not use it before it is assigned.
        /// </summary>
        IHeaderView View { get; set; }

        /// <summary>
        /// Because of the archive works at a presenter level, we need
        /// to inform the view and the child entries. This also allows
        /// the children to listen to archive changes without being
        /// physically tied.
        /// </summary>
        bool ReadOnly { get; set; }
        /// <summary>
        /// Children subscribe here to follow read-only changes without holding a reference to the
        /// view.
        /// </summary>
        event EventHandler<SimplePropertyChangedEventArgs<bool>> ReadOnlyChanged;

        /// <summary>
        /// Gets the Category's logo
        /// </summary>
        /// <returns>Category's logo if logo is present in table otherwise null</returns>
        Bitmap GetLogo();

        /// <summary>
        /// Binding Source of asset register.
        /// </summary>
        BindingSource BindingSource { get; }

        /// <summary>
        /// Separate from ReadOnly so permission and archive state can be checked apart.
        /// </summary>
        bool CanEdit { get; }
    }
}
