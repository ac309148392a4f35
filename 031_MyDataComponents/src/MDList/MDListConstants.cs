/*
 * Declares an empty public class with only an empty constructor.
 */
using Cysalix.Data;

namespace MyData.Components.MDList
{
    public class MDListConstants
    {
        public MDListConstants()
        {
        }
    }
}
