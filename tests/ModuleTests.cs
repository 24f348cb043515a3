/*
 * Checks the screen the module opens on: the staff list holding a single row, the admin, filed
 * under the group "Quản trị", with the staff-list menu link marked active and the salary link not.
 */
using System.Linq;
using System.Windows.Forms;
using EmployeeManager.Functions.Forms;
using GenericCommandLink;
using Xunit;

namespace EmployeeManager.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void ModuleStartsOnTheStaffListWithTheAdminUnderItsGroup()
        {
            using (Host host = new Host())
            {
                EmployeeManagerForm form = Assert.IsType<EmployeeManagerForm>(host.Shown);
                ListView list = Host.Get<ListView>(form, "lv_Employee");
                // Assert.Single fails unless exactly one row exists, and it returns that row for
                // the checks below.
                ListViewItem admin = Assert.Single(list.Items.Cast<ListViewItem>());
                Assert.Equal("Quản trị viên", admin.SubItems[1].Text);
                Assert.Equal("Quản trị", admin.Group.Header);
                Assert.True(Host.Get<CommandLink>(host.Window.Module.FormSpaceHolder, "bt_EmployeeManager").Active);
                Assert.False(Host.Get<CommandLink>(host.Window.Module.FormSpaceHolder, "bt_SalaryManager").Active);
            }
        }
    }
}
