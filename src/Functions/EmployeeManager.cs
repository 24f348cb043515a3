/*
 * Defines the employee-list function. It reports EMPLOYEEMANAGER_ID, needs no extra initialization
 * and has no shortcut of its own. When started, it asks its module to show EmployeeManagerForm.
 */
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using BaseImplementModule.Commons.Functions;
using EmployeeManager.Functions.Forms;
using SupportLibrary.Forms;

namespace EmployeeManager.Functions
{
    public class EmployeeManager:AbsFunction
    {
        protected override void Init()
        {
        }

        public override string Description
        {
            get
            {
                return "Quản lý các nhân viên trong phòng khám";
            }
        }

        public override string FunctionID
        {
            get
            {
                return Commons.Constants.EMPLOYEEMANAGER_ID;
            }
        }

        public override string FunctionName
        {
            get
            {
                return "Danh sách nhân viên";
            }
        }
        public override void start()
        {
            // Passes the form type rather than an instance, so creating the form is left to
            // Module.Show.
            Module.Show(typeof(EmployeeManagerForm));
        }

        public override Shortcut ShortCutKey
        {
            get
            {
                return Shortcut.None;
            }
        }
    }
}
