using System;

namespace MyData.Components.Patch
{
    //Use these reason code if something fails.
    public enum ReasonCode
    {
        /// <summary>
        /// Stored numbers start at 1, so a value of 0 is not a valid code.
        /// </summary>
        Mark = 1,                       // Version would've been bumped manually. 
        User = 2,                       //User say nah I've already done that patch or whatever so just mark it.
        System = 3
    }
}
