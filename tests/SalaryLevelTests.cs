/*
 * Tests the salary-level form, which keeps one salary entry per month for each employee. Open
 * switches to the form from the menu and selects the employee, and the other helpers fill the
 * amount and month or pick an entry by month. Each test then clicks the buttons and compares the
 * store, the lists and the messages. PaymentSalaryTests also opens the form through Open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EmployeeManager.Functions.Forms;
using Entities;
using ExControls;
using Xunit;

namespace EmployeeManager.Tests
{
    public class SalaryLevelTests
    {
        /// <summary>
        /// Internal so that PaymentSalaryTests can reuse it. The employee row is found by the
        /// EmployeeEntity in its Tag, compared by id.
        /// </summary>
        internal static QuanLyMucLuongForm Open(Host host, EmployeeEntity employee)
        {
            host.Click(host.Window.Module.FormSpaceHolder, "bt_SalaryManager");
            QuanLyMucLuongForm form = Assert.IsType<QuanLyMucLuongForm>(host.Shown);
            Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => ((EmployeeEntity)item.Tag).Id == employee.Id);
            return form;
        }

        /// <summary>
        /// Sets the amount as text, so the form's own parsing and checks run, and sets the month
        /// picker.
        /// </summary>
        private static void Enter(QuanLyMucLuongForm form, string amount, DateTime month)
        {
            Host.Get<TextBox>(form, "txt_Salary").Text = amount;
            Host.Get<ExDateTimePicker>(form, "dTP_DateSetting").Value = month;
        }

        private static void SelectMonth(QuanLyMucLuongForm form, string month)
        {
            // Entries are found by column 1, which shows the month as "MM-yyyy", such as
            // "03-2024".
            Host.Select(Host.Get<ListView>(form, "lv_SalaryOfEmployee"), item => item.SubItems[1].Text == month);
        }

        [Fact]
        public void AddingAnEntryShowsItInTheHistoryAndAsTheCurrentSalary()
        {
            using (Host host = new Host())
            {
                EmployeeEntity employee = host.AddEmployee("Bùi Văn", "Khoa");
                QuanLyMucLuongForm form = Open(host, employee);
                DateTime now = DateTime.Now;

                host.Click(form, "bt_Add");
                Enter(form, "6000000", now);
                host.Click(form, "bt_Save");

                ListViewItem entry = Assert.Single(Host.Get<ListView>(form, "lv_SalaryOfEmployee").Items.Cast<ListViewItem>());
                // The amount is shown with dots between thousands: 6000000 reads as "6.000.000".
                Assert.Equal("6.000.000", entry.SubItems[0].Text);
                Assert.Equal(now.ToString("MM-yyyy"), entry.SubItems[1].Text);
                ListViewItem row = Host.Get<ListView>(form, "lv_Employee").Items.Cast<ListViewItem>().Single(item => ((EmployeeEntity)item.Tag).Id == employee.Id);
                // Column 4 of the employee row shows the new entry as the current salary.
                Assert.Equal("6.000.000", row.SubItems[4].Text);
            }
        }

        [Fact]
        public void EntriesKeepOneAMonthRefuseNegativeOrUnreadableAmountsAndAreModifiedMovedAndDeleted()
        {
            using (Host host = new Host())
            {
                EmployeeEntity employee = host.AddEmployee("Bùi Văn", "Khoa");
                host.AddSalary(employee, 4000000, 1, 2024);
                host.AddSalary(employee, 5000000, 3, 2024);
                host.AddSalary(employee, 6000000, 5, 2024);
                QuanLyMucLuongForm form = Open(host, employee);
                // Re-reads the store on every call, so each check sees the salaries stored at that
                // moment.
                Func<decimal[]> stored = () => host.Services.SelectAllSalaryOfEmployee(employee.Id).Select(s => s.Salary).ToArray();

                host.Click(form, "bt_Add");
                Enter(form, "4500000", new DateTime(2024, 1, 1));
                // January already has an entry, so a second one for that month is refused.
                host.Click(form, "bt_Save");
                Assert.Equal("Thời gian áp dụng mức lương này đã có\r\nkhông thể tạo thêm!", host.Messages.Last());
                Enter(form, "-1000", new DateTime(2024, 2, 1));
                host.Click(form, "bt_Save");
                // A negative amount is refused.
                Assert.Equal("Mức lương phải lớn hơn hoặc bằng 0. !", host.Messages.Last());
                Enter(form, "5,000,000", new DateTime(2024, 2, 1));
                host.Click(form, "bt_Save");
                // "5,000,000" is refused with the same message as a negative amount. Skip(1)
                // leaves exactly these two after the January refusal, so the third attempt added
                // no other message.
                Assert.Equal(new[] { "Mức lương phải lớn hơn hoặc bằng 0. !", "Mức lương phải lớn hơn hoặc bằng 0. !" }, host.Messages.Skip(1));
                host.Click(form, "bt_Cancel");
                // After Cancel the store holds the three original entries unchanged.
                Assert.Equal(new[] { 4000000m, 5000000m, 6000000m }, stored());

                SelectMonth(form, "03-2024");
                host.Click(form, "bt_Modify");
                Host.Get<TextBox>(form, "txt_Salary").Text = "5500000";
                // Modifying the March entry changes its amount in place: 5,000,000 becomes
                // 5,500,000.
                host.Click(form, "bt_Save");
                Assert.Equal(new[] { 4000000m, 5500000m, 6000000m }, stored());

                SelectMonth(form, "05-2024");
                host.Click(form, "bt_Modify");
                Enter(form, "7000000", new DateTime(2024, 3, 1));
                host.Click(form, "bt_Save");
                // Moving the May entry to March asks whether to replace the salary already set for
                // that month.
                Assert.Equal("Mức lương ở thời điểm này đã có, bạn muốn thay đổi mức lương?", host.Messages.Last());
                // With the move carried out, March holds 7,000,000 and May is gone, which leaves
                // two entries.
                Assert.Equal(new[] { 4000000m, 7000000m }, stored());

                SelectMonth(form, "03-2024");
                host.Click(form, "bt_Delete");
                // Deleting the March entry leaves only January.
                Assert.Equal(new[] { 4000000m }, stored());
            }
        }
    }
}
