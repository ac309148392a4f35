using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.Components.Services;
using MyData.Resource;
using MyData.Components.Preferences;
using log4net;

namespace MyData.Components.Component.ViewParser
{
    /// <summary>
    /// The interface for ControlAttribute
    /// </summary>
    /// <typeparam name="T">The control type</typeparam>
    public interface IControlAttribute<T>
    {
        /// <summary>
        /// Get the name of the attribute
        /// </summary>
        string Name { get; }

        ///<summary>
        /// Invoke Action accordding to the <paramref name="attributeValues"/> and <paramref name="control"/> provided.
        /// <para>
        ///     It is the implementation that decides what actions to perform on the control using the attribute value.
        /// </para>
        ///</summary>
        ///<param name="attributeValues">The Collection of the value the attribute to be used in this action.</param>
        /// <param name="control">The control to be invoked the action.</param>
        void InvokeAction(IDictionary<string, string> attributeValues, T control);
    }
}
