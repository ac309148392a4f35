/*
 * Orders field items by Description with String.Compare; a null first item sorts before anything,
 * checked before the second, and a null second item sorts after.
 */
using System;
using System.Collections.Generic;
using log4net;
 
namespace MyData.Metadata
{
    public class FieldItemDescriptionComparer : IComparer<IFieldItem>
    {
        public int Compare(IFieldItem x, IFieldItem y)
        {
            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            return String.Compare(x.Description, y.Description);
        }
    }
}
