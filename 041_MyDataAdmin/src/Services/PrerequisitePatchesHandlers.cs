/*
 * Carries one caller-assigned callback that returns a bool.
 */
using System;

namespace MyData.Admin.Services
{
    public class PrerequisitePatchesHandlers
    {
        /// <summary>
        /// Stays null until a caller assigns it.
        /// </summary>
        public Func<bool> OnMyData173NotInstalled { get; set; }
    }
}
