/*
 * Provides a function that, when started, asks its module to show PaymentSalaryForm; its
 * properties give the description, display name and the PAYMENT_SALARY_ID constant that identify
 * it.
 */
using BaseImplementModule.Commons.Functions;
using EmployeeManager.Functions.Forms;

namespace EmployeeManager.Functions
{
    public class PaymentSalaryManager : AbsFunction
    {
        public override string Description
        {
            get { return "Trả lương cho nhân viên"; }
        }

        public override string FunctionID
        {
            get { return Commons.Constants.PAYMENT_SALARY_ID; }
        }

        public override string FunctionName
        {
            get { return "Lương nhân viên"; }
        }

        public override void start()
        {
            // Only the form's type is passed; creating and displaying the form is left to
            // Module.Show.
            this.Module.Show(typeof(PaymentSalaryForm));
        }

        protected override void Init()
        {
            
        }
    }
}
