/*
 * Drives the staff form through the test Host. Each test opens a fresh Host in a using block,
 * takes the form it shows, sets controls found by name, clicks buttons by name, and then checks
 * both the service store and what the form shows and says. Fill and Row are the shared helpers for
 * the name boxes and for finding a list row. AddWithAccount and Picture build the extra data that
 * the account, delete and picture tests start from. Messages shown to the user are collected in
 * host.Messages, so an empty list means a step passed silently.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EmployeeManager.Functions.Forms;
using Entities;
using Xunit;

namespace EmployeeManager.Tests
{
    public class EmployeeManagerTests
    {
        /// <summary>
        /// Sets only the first name, name and email boxes. Every other box keeps what the form
        /// already holds, so calling it again in one test changes just these three.
        /// </summary>
        private static void Fill(EmployeeManagerForm form, string firstName, string name, string email)
        {
            Host.Get<TextBox>(form, "txt_FirstName").Text = firstName;
            Host.Get<TextBox>(form, "txt_Name").Text = name;
            Host.Get<TextBox>(form, "txt_Email").Text = email;
        }

        /// <summary>
        /// Matches on subitem 1, the full-name column, which the tests expect to read as first
        /// name, a space and name ("Phạm Thị" and "Dung" give "Phạm Thị Dung"). FirstOrDefault
        /// returns null when no row matches, which the modify and delete tests use to prove that a
        /// row has gone.
        /// </summary>
        private static ListViewItem Row(EmployeeManagerForm form, string fullName)
        {
            return Host.Get<ListView>(form, "lv_Employee").Items.Cast<ListViewItem>().FirstOrDefault(item => item.SubItems[1].Text == fullName);
        }

        [Fact]
        public void AddingAnEmployeeWithAnAccountStoresBothAndListsItUnderTheGroup()
        {
            using (Host host = new Host())
            {
                // The cast relies on the module opening on the staff list, which ModuleTests
                // checks.
                EmployeeManagerForm form = (EmployeeManagerForm)host.Shown;
                host.Click(form, "bt_Add");
                Fill(form, "Phạm Thị", "Dung", "dung@phongkham.vn");
                // The account boxes are filled only after the box is ticked. Group index 1 is
                // expected to be "Nhân viên"; index 0 is "Quản trị" in the password test.
                Host.Get<CheckBox>(form, "cb_createAccount").Checked = true;
                Host.Get<TextBox>(form, "txt_User").Text = "dung";
                Host.Get<TextBox>(form, "txt_Password").Text = "123456";
                Host.Get<ComboBox>(form, "cbb_Group").SelectedIndex = 1;
                host.Click(form, "bt_Save");

                // A valid save is expected to show no message at all.
                Assert.Empty(host.Messages);
                EmployeeEntity stored = host.Services.SelectAllEmployeeNotPicture().Single(e => e.Name == "Dung");
                Assert.Equal("dung@phongkham.vn", stored.Email);
                // The account is looked up by the employee's id, so the form is expected to give
                // the user the same id as its employee, as AddWithAccount does by hand.
                UserEntity user = host.Services.SelectUserById(stored.Id);
                Assert.Equal("dung", user.UserName);
                Assert.Equal("Nhân viên", user.Group.GroupName);

                // The row is filed under a ListView group whose header is the account's group
                // name.
                Assert.Equal("Nhân viên", Row(form, "Phạm Thị Dung").Group.Header);
                // Selecting another row first and then Dung's row makes the form refill its detail
                // boxes from the store, so the checks below see what a selection loads rather than
                // what was just typed.
                Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => item.SubItems[1].Text == "Quản trị viên");
                Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => item.SubItems[1].Text == "Phạm Thị Dung");
                Assert.Equal("Dung", Host.Get<TextBox>(form, "txt_Name").Text);
                Assert.Equal("dung@phongkham.vn", Host.Get<TextBox>(form, "txt_Email").Text);
                Assert.Equal("dung", Host.Get<TextBox>(form, "txt_User").Text);
            }
        }

        [Fact]
        public void SavingRefusesAnEmptyNameAMalformedEmailAndAnEmailInUse()
        {
            using (Host host = new Host())
            {
                // A second employee already holds this email, so the third save below meets an
                // address in use.
                EmployeeEntity other = host.AddEmployee("Võ Thị", "Giang");
                other.Email = "giang@phongkham.vn";
                host.Services.UpdateEmployee(other);
                EmployeeManagerForm form = (EmployeeManagerForm)host.Shown;
                host.Click(form, "bt_Add");

                // The email is empty here too, so the name is checked before the email.
                Fill(form, "Phạm Thị", "", "");
                host.Click(form, "bt_Save");
                Assert.Equal("Bạn hãy nhập tên nhân viên!", host.Messages.Last());

                // The address has no "@", so this save fails on its form rather than on its use.
                Fill(form, "Phạm Thị", "Dung", "dung.phongkham");
                host.Click(form, "bt_Save");
                Assert.Equal("Địa chỉ email sai!", host.Messages.Last());

                Fill(form, "Phạm Thị", "Dung", "giang@phongkham.vn");
                host.Click(form, "bt_Save");
                Assert.Equal("Địa chỉ email đã được sử dụng, bạn nhập địa chỉ email khác!", host.Messages.Last());

                // Two employees means Giang plus the one the host starts with: none of the three
                // refused saves stored anything.
                Assert.Equal(2, host.Services.SelectAllEmployeeNotPicture().Count);
            }
        }

        [Fact]
        public void ModifyingAnEmployeeStoresTheChangesAndRenamesTheRow()
        {
            using (Host host = new Host())
            {
                EmployeeEntity employee = host.AddEmployee("Hoàng Văn", "Em");
                EmployeeManagerForm form = (EmployeeManagerForm)host.Shown;
                // bt_Modify acts on the selected row, so the row is selected first.
                Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => item.SubItems[1].Text == "Hoàng Văn Em");

                host.Click(form, "bt_Modify");
                // Only the name and phone change. The first name stays, so the full name becomes
                // "Hoàng Văn Minh".
                Host.Get<TextBox>(form, "txt_Name").Text = "Minh";
                Host.Get<TextBox>(form, "txt_Phone").Text = "0912345678";
                host.Click(form, "bt_Save");

                Assert.Empty(host.Messages);
                EmployeeEntity stored = host.Services.SelectEmployeeById(employee.Id);
                Assert.Equal("Minh", stored.Name);
                Assert.Equal("0912345678", stored.Phone);
                // The row is renamed in place: the new name is found and the old name is not.
                Assert.NotNull(Row(form, "Hoàng Văn Minh"));
                Assert.Null(Row(form, "Hoàng Văn Em"));
            }
        }

        /// <summary>
        /// Đỗ Văn Hải with the account "hai" (password 123456) in the group "Nhân viên", then the
        /// staff list opened again to show him.
        /// </summary>
        private static EmployeeEntity AddWithAccount(Host host)
        {
            // The account shares the employee's id, which is how the tests look it up. Group index
            // 1 is "Nhân viên".
            EmployeeEntity employee = host.AddEmployee("Đỗ Văn", "Hải");
            UserEntity user = new UserEntity();
            user.Id = employee.Id;
            user.UserName = "hai";
            user.Password = "123456";
            user.Group = host.Services.SelectAllGroup(true)[1];
            host.Services.InsertUser(user);
            // DataChange has no entry for accounts, so InsertUser tells no form. Opening the staff
            // list again is how the new account reaches it.
            host.Click(host.Window.Module.FormSpaceHolder, "bt_EmployeeManager");
            return employee;
        }

        /// <summary>
        /// Builds a 15 by 20 PNG filled with one colour. Different colours give different bytes, so
        /// a stored picture can be matched to the one set, since xUnit compares byte arrays element
        /// by element.
        /// </summary>
        private static byte[] Picture(Color color)
        {
            using (Bitmap bitmap = new Bitmap(15, 20))
            using (MemoryStream stream = new MemoryStream())
            {
                Graphics.FromImage(bitmap).Clear(color);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        [Fact]
        public void APictureDeletedOrBrowsedAndCancelledLeavesTheNextEmployeesPicture()
        {
            using (Host host = new Host())
            {
                EmployeeEntity first = host.AddEmployee("Hoàng Văn", "Em");
                EmployeeEntity second = host.AddEmployee("Võ Thị", "Giang");
                first.Picture = Picture(Color.Red);
                second.Picture = Picture(Color.Green);
                host.Services.UpdateEmployee(first);
                host.Services.UpdateEmployee(second);
                // A real file in the temp folder stands for the picture the user picks in the
                // browse dialog.
                string browsed = Path.Combine(Path.GetTempPath(), "anh-the.png");
                File.WriteAllBytes(browsed, Picture(Color.Blue));
                EmployeeManagerForm form = (EmployeeManagerForm)host.Shown;
                ListView list = Host.Get<ListView>(form, "lv_Employee");

                Host.Select(list, item => item.SubItems[1].Text == "Hoàng Văn Em");
                host.Click(form, "bt_Modify");
                // Deleting the picture and saving must store null for the first employee.
                host.Click(form, "bt_DeletePicture");
                host.Click(form, "bt_Save");
                Assert.Null(host.Services.SelectEmployeeById(first.Id).Picture);

                Host.Select(list, item => item.SubItems[1].Text == "Võ Thị Giang");
                host.Click(form, "bt_Modify");
                // The browse click runs with the prepared file given as the choice, and the path
                // box must then show it.
                Host.PickFile(() => host.Click(form, "bt_Browse"), browsed);
                Assert.Equal(browsed, Host.Get<TextBox>(form, "txt_Path").Text);
                // Cancel must throw away the browsed picture. The test then modifies only the
                // phone of the same employee.
                host.Click(form, "bt_Cancel");
                host.Click(form, "bt_Modify");
                Host.Get<TextBox>(form, "txt_Phone").Text = "0912345678";
                host.Click(form, "bt_Save");

                Assert.Empty(host.Messages);
                EmployeeEntity stored = host.Services.SelectEmployeeById(second.Id);
                Assert.Equal("0912345678", stored.Phone);
                // The second employee keeps her green picture. Neither the delete done on the
                // first employee nor the cancelled browse carries over.
                Assert.Equal(second.Picture, stored.Picture);
                File.Delete(browsed);
            }
        }

        [Fact]
        public void AnAccountsPasswordIsNotShownAndStaysWhenLeftEmpty()
        {
            using (Host host = new Host())
            {
                EmployeeEntity employee = AddWithAccount(host);
                EmployeeManagerForm form = (EmployeeManagerForm)host.Shown;

                // Selecting a row shows the account's user name but leaves the password box empty.
                Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => item.SubItems[1].Text == "Đỗ Văn Hải");
                Assert.Equal("hai", Host.Get<TextBox>(form, "txt_User").Text);
                Assert.Equal("", Host.Get<TextBox>(form, "txt_Password").Text);

                // The password box stays empty while only the group changes to index 0 ("Quản
                // trị").
                host.Click(form, "bt_Modify");
                Host.Get<CheckBox>(form, "cb_createAccount").Checked = true;
                Host.Get<ComboBox>(form, "cbb_Group").SelectedIndex = 0;
                host.Click(form, "bt_Save");

                Assert.Empty(host.Messages);
                UserEntity stored = host.Services.SelectUserById(employee.Id);
                Assert.Equal("Quản trị", stored.Group.GroupName);
                // The empty box keeps the old password, "123456", rather than storing an empty
                // one.
                Assert.Equal("123456", stored.Password);
            }
        }

        [Fact]
        public void DeletingRemovesAnEmployeeWithoutAccountAndRefusesOneWithAnAccount()
        {
            using (Host host = new Host())
            {
                EmployeeEntity plain = host.AddEmployee("Võ Thị", "Giang");
                EmployeeEntity withAccount = AddWithAccount(host);
                EmployeeManagerForm form = (EmployeeManagerForm)host.Shown;

                Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => item.SubItems[1].Text == "Võ Thị Giang");
                // An employee without an account goes from both the store and the list.
                host.Click(form, "bt_Delete");
                Assert.Null(host.Services.SelectEmployeeById(plain.Id));
                Assert.Null(Row(form, "Võ Thị Giang"));

                Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => item.SubItems[1].Text == "Đỗ Văn Hải");
                // An employee with an account is refused with a message and stays in the store.
                host.Click(form, "bt_Delete");
                Assert.Equal("Nhân viên này không thể xóa vì nhân viên này đã có dữ liệu liên quan!", host.Messages.Last());
                Assert.NotNull(host.Services.SelectEmployeeById(withAccount.Id));
            }
        }
    }
}
