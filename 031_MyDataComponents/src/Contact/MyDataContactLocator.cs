/*
 * Holds one process-wide contact manager in a static property. Callers must assign it before
 * reading it, because reading it while it is unset or set to null throws instead of returning
 * null.
 */
using System;

namespace MyData.Components.Contact
{
    public class MyDataContactLocator
    {
        private static IMyDataContactManager _instance;

        public static IMyDataContactManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    throw new Exception("MyData ContactManager is null");
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        public MyDataContactLocator()
        {
           
        }

    }
}
