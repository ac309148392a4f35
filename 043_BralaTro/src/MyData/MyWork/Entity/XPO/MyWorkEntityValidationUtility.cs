using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.MyWork;
using MyData.MyWork.Util;
using MyData.MyWork.Forms.Views;
using MyData.MyWork.Forms.Validations;
using Cysalix.Controls;
using Cysalix.Controls.UIRepository.FormEditors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.MyWork.Schedule.Core;
using MyData.Util;

namespace MyData.MyWork.Entity.XPO
{
    /// <summary>
    /// Holds no members; only the default constructor is declared.
    /// </summary>
    internal class MyWorkEntityValidationUtility
    {
        public MyWorkEntityValidationUtility()
            : base()
        { }
    }
}
