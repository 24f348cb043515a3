/*
 * Tests the salary-detail dialog, which is opened from a selected staff row or from the module's
 * MD_05_05 function for the signed-in user. Each test runs the opening step inside Host.OnDialog
 * and makes its checks in the callback while the dialog is open. They cover the employee shown,
 * the numbering and sorting of entries, and the month-range search with its show-all switch.
 * EmployeeWithElevenEntries and Column build the data and read the list.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EmployeeManager.Functions.Forms;
using Entities;
using ExControls;
using Xunit;

namespace EmployeeManager.Tests
{
    public class SalaryDetailTests
    {
        /// <summary>
        /// Gives one entry for each month from January to November 2014, at a million times the
        /// month, so month 4 holds 4,000,000.
        /// </summary>
        private static EmployeeEntity EmployeeWithElevenEntries(Host host)
        {
            EmployeeEntity employee = host.AddEmployee("Nguyễn Văn", "An");
            for (int month = 1; month <= 11; month++)
                host.AddSalary(employee, 1000000 * month, month, 2014);
            return employee;
        }

        private static string[] Column(ListView list, int column)
        {
            // Returns the text of one column from every row, in list order.
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void DetailShowsTheEmployeeAndTheEntriesInNumberOrderAndSortsThemByMonth()
        {
            using (Host host = new Host())
            {
                EmployeeEntity employee = EmployeeWithElevenEntries(host);
                EmployeeManagerForm staff = (EmployeeManagerForm)host.Shown;
                Host.Select(Host.Get<ListView>(staff, "lv_Employee"), item => item.SubItems[1].Text == "Nguyễn Văn An");

                Host.OnDialog<ChiTietMucLuongForm>(() => host.Click(staff, "bt_SalaryDetail"), dialog =>
                {
                    Assert.Equal(employee.Id, Convert.ToInt32(Host.Get<TextBox>(dialog, "txt_EmployeeID").Text));
                    Assert.Equal("Nguyễn Văn An", Host.Get<TextBox>(dialog, "txt_Name").Text);
                    ListView list = Host.Get<ListView>(dialog, "lv_Salary");
                    // Column 0 numbers the entries 1 to 11 in order.
                    Assert.Equal(Enumerable.Range(1, 11).Select(i => i.ToString()), Column(list, 0));
                    // A click on the month's header sorts by month.
                    typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new ColumnClickEventArgs(2) });
                    // The sort is by month as a number, so "10 - 2014" comes after "9 - 2014". A
                    // plain text sort would put it before "2 - 2014".
                    Assert.Equal(Enumerable.Range(1, 11).Select(i => i + " - 2014"), Column(list, 2));
                });
            }
        }

        [Fact]
        public void MenuEntryShowsTheSignedInUsersOwnEntries()
        {
            using (Host host = new Host())
            {
                // The admin is the employee behind the signed-in user, so the dialog opened for
                // that user should list these two entries.
                EmployeeEntity admin = host.Window.getUser().Employee;
                host.AddSalary(admin, 5000000, 1, 2020);
                host.AddSalary(admin, 6000000, 7, 2021);

                Host.OnDialog<ChiTietMucLuongForm>(() => host.Window.Module.activeWithFunction("MD_05_05"), dialog =>
                {
                    // The id box is expected to read "00001", five digits with leading zeros.
                    Assert.Equal("00001", Host.Get<TextBox>(dialog, "txt_EmployeeID").Text);
                    Assert.Equal("Quản trị viên", Host.Get<TextBox>(dialog, "txt_Name").Text);
                    // The numbering starts again at 1 for this employee, and the months show as
                    // month, a dash and year.
                    Assert.Equal(new[] { "1", "2" }, Column(Host.Get<ListView>(dialog, "lv_Salary"), 0));
                    Assert.Equal(new[] { "1 - 2020", "7 - 2021" }, Column(Host.Get<ListView>(dialog, "lv_Salary"), 2));
                });
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void SearchByMonthsListsTheRangeRefusesAReversedOneAndShowAllListsEveryEntry()
        {
            using (Host host = new Host())
            {
                EmployeeWithElevenEntries(host);
                EmployeeManagerForm staff = (EmployeeManagerForm)host.Shown;
                Host.Select(Host.Get<ListView>(staff, "lv_Employee"), item => item.SubItems[1].Text == "Nguyễn Văn An");

                Host.OnDialog<ChiTietMucLuongForm>(() => host.Click(staff, "bt_SalaryDetail"), dialog =>
                {
                    ListView list = Host.Get<ListView>(dialog, "lv_Salary");
                    // Ticking cb_Time is what makes the search use the two date pickers.
                    Host.Get<CheckBox>(dialog, "cb_Time").Checked = true;
                    Host.Get<ExDateTimePicker>(dialog, "dTP_StartDate").Value = new DateTime(2014, 3, 20);
                    Host.Get<ExDateTimePicker>(dialog, "dTP_EndDate").Value = new DateTime(2014, 5, 2);
                    host.Click(dialog, "bt_Search");
                    // Only month and year count: 20 March to 2 May gives March, April and May,
                    // while the days are ignored.
                    Assert.Equal(new[] { "3 - 2014", "4 - 2014", "5 - 2014" }, Column(list, 2));

                    Host.Get<ExDateTimePicker>(dialog, "dTP_StartDate").Value = new DateTime(2014, 6, 1);
                    host.Click(dialog, "bt_Search");
                    // A start in June after an end in May is refused, and the list keeps the
                    // previous result.
                    Assert.Equal("Bạn hãy điều chỉnh lại ngày tháng!", host.Messages.Last());
                    Assert.Equal(new[] { "3 - 2014", "4 - 2014", "5 - 2014" }, Column(list, 2));

                    Host.Get<CheckBox>(dialog, "cb_Show").Checked = true;
                    // Ticking cb_Show alone lists all 11 entries again, with no search click.
                    Assert.Equal(11, list.Items.Count);
                });
            }
        }
    }
}
