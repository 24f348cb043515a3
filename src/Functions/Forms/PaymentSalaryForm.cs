/*
 * Lists every employee's pay for the month chosen in the picker and records a payment for the
 * selected employee. LoadPayrollList rebuilds the rows from the business services when the data
 * loads and whenever the month changes. Each row's Tag holds its EmployeeEntity, which
 * bt_Payment_Click and SelectEmployee read back. A payment goes through three checks in order:
 * already paid, a salary in force, and the user's confirmation. It then inserts a payroll with the
 * amount from AmountOfMonth, reloads the list and reselects the same employee.
 */
using System;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using AppcationExceptions;
using Communication.Commons.Defines;
using SupportLibrary.Forms;
using Translator;

namespace EmployeeManager.Functions.Forms
{
    /// <summary>
    /// Pays a month's salary: every employee with the salary in force that month, the additions and
    /// deductions recorded for it, the amount to pay and whether it was paid.
    /// </summary>
    public partial class PaymentSalaryForm : BaseForm
    {
        public PaymentSalaryForm()
        {
            InitializeComponent();
            this.FunctionID = Commons.Constants.PAYMENT_SALARY_ID;
        }

        /// <summary>
        /// The sort styles are set by column index, and the indices follow the seven-value row
        /// array built in LoadPayrollList: id, name, salary, additions, deductions, net and status.
        /// </summary>
        public override void connectHandler()
        {
            Setting();
        }

        private void Setting()
        {
            lv_Payroll.setColumnStyle(0, ListViewSorter.HeaderStyles.StringNotCared);
            lv_Payroll.setColumnStyle(1, ListViewSorter.HeaderStyles.StringCaseSensitive);
            lv_Payroll.setColumnStyle(2, ListViewSorter.HeaderStyles.StringNotCared);
            lv_Payroll.setColumnStyle(3, ListViewSorter.HeaderStyles.StringNotCared);
            lv_Payroll.setColumnStyle(4, ListViewSorter.HeaderStyles.StringNotCared);
            lv_Payroll.setColumnStyle(5, ListViewSorter.HeaderStyles.StringNotCared);
            lv_Payroll.setColumnStyle(6, ListViewSorter.HeaderStyles.String);
        }

        public override void LoadData()
        {
            // The month picker starts on today, the day the form was made.
            LoadPayrollList();

            // A read-only user still sees the list; only the payment button is disabled.
            if (IsReadOnly)
                bt_Payment.Enabled = false;

            // The caption is moved to the host window only when the host has a signed-in user.
            if (Module.Mainframe.getUser() != null)
            {
                this.Text = "";
                Module.Mainframe.setCaptionWindow("Tài khoản: " + Module.Mainframe.getUser().Employee.FullName + "(" + Module.Mainframe.getUser().Group.GroupName + ")");
            }
        }

        /// <summary>
        /// What the employee is paid for the month: the salary in force plus the additions less
        /// the deductions, as ResetPayroll on the salary levels form computes it.
        /// </summary>
        private decimal AmountOfMonth(IBusinessServices businessServices, EmployeeEntity emp, int month, int year)
        {
            // For example, a salary of 5,000,000 plus 300,000 in additions less 200,000 in
            // deductions gives 5,100,000. Nothing floors the result, so deductions larger than the
            // rest give a negative amount.
            return businessServices.SalaryByDateTime(emp, month, year)
                + businessServices.SumAdditionalPayroll(emp, month, year)
                - businessServices.SumSubtractPayroll(emp, month, year);
        }

        private string Money(decimal amount)
        {
            // The string starts as "0" and is returned in whatever state ModifyNumber leaves it
            // through the ref parameter.
            string str = "0";
            FunctionCommon.ModifyNumber(amount.ToString(), ref str);
            return str;
        }

        private void LoadPayrollList()
        {
            // The factory and services are created outside the try block, so a failure here is not
            // caught by the handlers below.
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                // The picker's value is unwrapped with .Value. An empty picker throws here, before
                // the list is cleared, and the general catch reports it.
                int month = dTP_Month.Value.Value.Month;
                int year = dTP_Month.Value.Value.Year;

                lv_Payroll.Items.Clear();
                foreach (EmployeeEntity emp in businessServices.SelectAllEmployeeNotPicture())
                {
                    // The three parts are fetched separately so that each can have its own column.
                    // The net column uses the same formula as AmountOfMonth.
                    decimal salary = businessServices.SalaryByDateTime(emp, month, year);
                    decimal additional = businessServices.SumAdditionalPayroll(emp, month, year);
                    decimal subtract = businessServices.SumSubtractPayroll(emp, month, year);
                    // The status reads "Đã trả" when a payroll already exists for that employee
                    // and month, and "Chưa trả" otherwise.
                    ListViewItem lvi = new ListViewItem(new string[] {
                        FunctionCommon.IntIdToString(emp.Id), emp.FullName,
                        Money(salary), Money(additional), Money(subtract), Money(salary + additional - subtract),
                        businessServices.CheckDateTimeExistSalary(emp, month, year) ? "Đã trả" : "Chưa trả"
                    });
                    lvi.Tag = emp;
                    lv_Payroll.Items.Add(lvi);
                }
                // ReSort applies the current sort order again to the refilled rows.
                lv_Payroll.ReSort();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Selects the first row whose employee has this id. Every row's Tag must be an
        /// EmployeeEntity, as LoadPayrollList sets it. If no row matches, nothing is selected.
        /// </summary>
        private void SelectEmployee(int id)
        {
            foreach (ListViewItem item in lv_Payroll.Items)
            {
                if (((EmployeeEntity)item.Tag).Id == id)
                {
                    item.Selected = true;
                    break;
                }
            }
        }

        private void dTP_Month_ValueChanged(object sender, EventArgs e)
        {
            // Changing the month rebuilds every row for the new month.
            LoadPayrollList();
        }

        private void bt_Payment_Click(object sender, EventArgs e)
        {
            if (lv_Payroll.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn nhân viên cần trả lương!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lv_Payroll.Focus();
                return;
            }

            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                EmployeeEntity emp = lv_Payroll.SelectedItems[0].Tag as EmployeeEntity;
                int month = dTP_Month.Value.Value.Month;
                int year = dTP_Month.Value.Value.Year;
                string monthText = "tháng " + month + " năm " + year;

                // An employee already paid for the month, or with no salary in force for it, gets
                // a message and no payroll is inserted. Only a Yes answer to the confirmation
                // inserts one.
                if (businessServices.CheckDateTimeExistSalary(emp, month, year))
                {
                    ExMessageBox.Show("Nhân viên này đã được trả lương " + monthText + "!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (businessServices.SalaryOfEmployeeAboutsDateTime(emp, month, year) == null)
                {
                    ExMessageBox.Show("Nhân viên này chưa có mức lương áp dụng cho " + monthText + "!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (ExMessageBox.Show("Bạn có chắc là trả lương " + monthText + " cho nhân viên " + emp.FullName + "?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    PayrollEntity payroll = new PayrollEntity();
                    payroll.Employee = emp;
                    payroll.MonthPayroll = month;
                    payroll.YearPayroll = year;
                    // The amount is computed again from the services at the moment of payment, not
                    // taken from the displayed row.
                    payroll.Amount = AmountOfMonth(businessServices, emp, month, year);
                    businessServices.InsertPayroll(payroll);

                    // Reloading shows the new "Đã trả" status. Clearing the rows drops the
                    // selection, so the employee is found again by id among the new rows.
                    LoadPayrollList();
                    SelectEmployee(emp.Id);
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
