/*
 * Covers paying salaries and how a paid month reacts to later changes in its salary entry. The
 * first test sets up a salary, an addition and a deduction, pays once from the payment form and
 * then tries again. The second test stores a paid month directly and works on it through the
 * salary-level form, opened with SalaryLevelTests.Open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EmployeeManager.Functions.Forms;
using Entities;
using Xunit;

namespace EmployeeManager.Tests
{
    public class PaymentSalaryTests
    {
        [Fact]
        public void PayingAMonthStoresSalaryPlusAdditionLessDeductionOnce()
        {
            using (Host host = new Host())
            {
                // The entries and the extras are all placed in the current month and year. The
                // payroll is expected for that month, so the form pays the month the test runs in.
                DateTime now = DateTime.Now;
                EmployeeEntity employee = host.AddEmployee("Trần Thị", "Bình");
                host.AddSalary(employee, 5000000, now.Month, now.Year);
                host.Services.InsertAdditionalPayroll(employee, now.Month, now.Year, 300000);
                host.Services.InsertSubtractPayroll(employee, now.Month, now.Year, 100000);

                host.Click(host.Window.Module.FormSpaceHolder, "bt_PaymentSalary");
                PaymentSalaryForm form = Assert.IsType<PaymentSalaryForm>(host.Shown);
                ListView list = Host.Get<ListView>(form, "lv_Payroll");
                // Rows are matched by the EmployeeEntity in their Tag, compared by id.
                Func<ListViewItem, bool> row = item => ((EmployeeEntity)item.Tag).Id == employee.Id;
                Host.Select(list, row);
                host.Click(form, "bt_Payment");

                PayrollEntity paid = Assert.Single(host.Services.SelectAllPayrollOfEmployee(employee));
                // 5,000,000 salary plus 300,000 added, less 100,000 taken off, gives 5,200,000.
                Assert.Equal(5200000m, paid.Amount);
                Assert.Equal(now.Month, paid.MonthPayroll);
                Assert.Equal(now.Year, paid.YearPayroll);
                // Column 6 of the paid row shows "Đã trả".
                Assert.Equal("Đã trả", list.Items.Cast<ListViewItem>().Single(row).SubItems[6].Text);

                Host.Select(list, row);
                // A second payment of the same month is refused: the store still holds one
                // payroll, and the last message says it was already paid.
                host.Click(form, "bt_Payment");
                Assert.Single(host.Services.SelectAllPayrollOfEmployee(employee));
                Assert.StartsWith("Nhân viên này đã được trả lương", host.Messages.Last());
            }
        }

        [Fact]
        public void APaidMonthIsRepricedWithItsSalaryAndKeepsItsFirstEntry()
        {
            using (Host host = new Host())
            {
                EmployeeEntity employee = host.AddEmployee("Lê Văn", "Cường");
                // January 2024 has a 4,000,000 salary, and a payroll at that amount is stored for
                // the same month.
                host.AddSalary(employee, 4000000, 1, 2024);
                PayrollEntity payroll = new PayrollEntity();
                payroll.Employee = employee;
                payroll.MonthPayroll = 1;
                payroll.YearPayroll = 2024;
                payroll.Amount = 4000000;
                host.Services.InsertPayroll(payroll);

                QuanLyMucLuongForm form = SalaryLevelTests.Open(host, employee);

                host.Click(form, "bt_Modify");
                Host.Get<TextBox>(form, "txt_Salary").Text = "4500000";
                host.Click(form, "bt_Save");
                // Raising the entry to 4,500,000 reprices the single existing payroll rather than
                // adding another.
                Assert.Equal(4500000m, Assert.Single(host.Services.SelectAllPayrollOfEmployee(employee)).Amount);

                // The only entry is also the first one, and a paid month uses it, so the delete is
                // refused and the entry stays.
                host.Click(form, "bt_Delete");
                Assert.Equal("Mức lương đầu tiên cho nhân viên này đã được dùng trả lương, do vậy không thể xóa!", host.Messages.Last());
                Assert.Single(host.Services.SelectAllSalaryOfEmployee(employee.Id));
            }
        }
    }
}
