/*
 * Declares an internal class that has only an empty constructor; it holds no members or validation
 * logic.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.MyWork;
using Cysalix.Controls;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Util;

namespace MyData.MyWork.Entity.XPO
{
    internal class MyWorkEntityValidationUtility
    {
        public MyWorkEntityValidationUtility()
            : base()
        { }
    }
}
