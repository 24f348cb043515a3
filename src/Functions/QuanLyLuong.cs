/*
 * Provides a function that, when started, asks its module to show QuanLyMucLuongForm. It is
 * identified by the QUANLYLUONG_ID constant, carries Vietnamese name and description labels, and
 * declares no keyboard shortcut.
 */
using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Commons.Forms;
using EmployeeManager.Functions.Forms;


namespace EmployeeManager.Functions
{
    public class QuanLyLuong : AbsFunction
    {
        protected override void Init()
        {
            
        }

        public override string Description
        {
            get { return "Quản lý lương cho từng nhân viên"; }
        }

        public override string FunctionID
        {
            get { return Commons.Constants.QUANLYLUONG_ID; }
        }

        public override string FunctionName
        {
            get { return "Lương"; }
        }

        public override void start()
        {
            // The form is shown by type through the owning module, the same way
            // PaymentSalaryManager opens its form.
            Module.Show(typeof(QuanLyMucLuongForm));
        }

        public override Shortcut ShortCutKey
        {
            // Shortcut.None leaves this function without any key combination bound to it.
            get { return Shortcut.None; }
        }
    }
}
