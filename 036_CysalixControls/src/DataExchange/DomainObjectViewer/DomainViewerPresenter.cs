/*
 * Passes domain viewer requests to its view. Adding builds or reuses the grid control for the type
 * and puts it on a tab page; removing finds the type's control and takes its page away.
 */
using System.Collections.Generic;
using Cysalix.DataExchange.Core.Util;
using System;

namespace Cysalix.Controls.DataExchange.DomainObjectViewer
{
    public class DomainViewerPresenter
    {
        readonly DomainViewerUserControl view;

        public DomainViewerPresenter(DomainViewerUserControl view)
        {
            this.view = view;
        }

        public void AddObject(Type  objectType, string title, Dictionary<object, bool> objects, IEnumerable<KeyValuePair<DisplayDescriptor, bool>> displayDescriptors)
        {
            object control = view.CreateUIControl(objectType, objects, displayDescriptors);
            view.AddTabPage(control, title);
        }

        public void RemoveObject(Type objectType)
        {
            // Null when no control exists for the type, and RemoveTabPage then does nothing.
            object control = view.GetUIControl(objectType);
            view.RemoveTabPage(control);
        }
    }
}
