using System.Linq;
using System.Windows.Forms;
using EmployeeManager.Functions.Forms;
using Entities;
using Xunit;

namespace EmployeeManager.Tests
{
    public class EmployeeManagerTests
    {
        private static void Fill(EmployeeManagerForm form, string firstName, string name, string email)
        {
            Host.Get<TextBox>(form, "txt_FirstName").Text = firstName;
            Host.Get<TextBox>(form, "txt_Name").Text = name;
            Host.Get<TextBox>(form, "txt_Email").Text = email;
        }

        private static ListViewItem Row(EmployeeManagerForm form, string fullName)
        {
            return Host.Get<ListView>(form, "lv_Employee").Items.Cast<ListViewItem>().FirstOrDefault(item => item.SubItems[1].Text == fullName);
        }

        [Fact]
        public void AddingAnEmployeeWithAnAccountStoresBothAndListsItUnderTheGroup()
        {
            using (Host host = new Host())
            {
                EmployeeManagerForm form = (EmployeeManagerForm)host.Shown;
                host.Click(form, "bt_Add");
                Fill(form, "Phạm Thị", "Dung", "dung@phongkham.vn");
                Host.Get<CheckBox>(form, "cb_createAccount").Checked = true;
                Host.Get<TextBox>(form, "txt_User").Text = "dung";
                Host.Get<TextBox>(form, "txt_Password").Text = "123456";
                Host.Get<ComboBox>(form, "cbb_Group").SelectedIndex = 1;
                host.Click(form, "bt_Save");

                Assert.Empty(host.Messages);
                EmployeeEntity stored = host.Services.SelectAllEmployeeNotPicture().Single(e => e.Name == "Dung");
                Assert.Equal("dung@phongkham.vn", stored.Email);
                UserEntity user = host.Services.SelectUserById(stored.Id);
                Assert.Equal("dung", user.UserName);
                Assert.Equal("Nhân viên", user.Group.GroupName);

                Assert.Equal("Nhân viên", Row(form, "Phạm Thị Dung").Group.Header);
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
                EmployeeEntity other = host.AddEmployee("Võ Thị", "Giang");
                other.Email = "giang@phongkham.vn";
                host.Services.UpdateEmployee(other);
                EmployeeManagerForm form = (EmployeeManagerForm)host.Shown;
                host.Click(form, "bt_Add");

                Fill(form, "Phạm Thị", "", "");
                host.Click(form, "bt_Save");
                Assert.Equal("Bạn hãy nhập tên nhân viên!", host.Messages.Last());

                Fill(form, "Phạm Thị", "Dung", "dung.phongkham");
                host.Click(form, "bt_Save");
                Assert.Equal("Địa chỉ email sai!", host.Messages.Last());

                Fill(form, "Phạm Thị", "Dung", "giang@phongkham.vn");
                host.Click(form, "bt_Save");
                Assert.Equal("Địa chỉ email đã được sử dụng, bạn nhập địa chỉ email khác!", host.Messages.Last());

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
                Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => item.SubItems[1].Text == "Hoàng Văn Em");

                host.Click(form, "bt_Modify");
                Host.Get<TextBox>(form, "txt_Name").Text = "Minh";
                Host.Get<TextBox>(form, "txt_Phone").Text = "0912345678";
                host.Click(form, "bt_Save");

                Assert.Empty(host.Messages);
                EmployeeEntity stored = host.Services.SelectEmployeeById(employee.Id);
                Assert.Equal("Minh", stored.Name);
                Assert.Equal("0912345678", stored.Phone);
                Assert.NotNull(Row(form, "Hoàng Văn Minh"));
                Assert.Null(Row(form, "Hoàng Văn Em"));
            }
        }

        [Fact]
        public void DeletingRemovesAnEmployeeWithoutAccountAndRefusesOneWithAnAccount()
        {
            using (Host host = new Host())
            {
                EmployeeEntity plain = host.AddEmployee("Võ Thị", "Giang");
                EmployeeEntity withAccount = host.AddEmployee("Đỗ Văn", "Hải");
                UserEntity user = new UserEntity();
                user.Id = withAccount.Id;
                user.UserName = "hai";
                user.Password = "123456";
                user.Group = host.Services.SelectAllGroup(true)[1];
                host.Services.InsertUser(user);
                host.Click(host.Window.Module.FormSpaceHolder, "bt_EmployeeManager");
                EmployeeManagerForm form = (EmployeeManagerForm)host.Shown;

                Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => item.SubItems[1].Text == "Võ Thị Giang");
                host.Click(form, "bt_Delete");
                Assert.Null(host.Services.SelectEmployeeById(plain.Id));
                Assert.Null(Row(form, "Võ Thị Giang"));

                Host.Select(Host.Get<ListView>(form, "lv_Employee"), item => item.SubItems[1].Text == "Đỗ Văn Hải");
                host.Click(form, "bt_Delete");
                Assert.Equal("Nhân viên này không thể xóa vì nhân viên này đã có dữ liệu liên quan!", host.Messages.Last());
                Assert.NotNull(host.Services.SelectEmployeeById(withAccount.Id));
            }
        }
    }
}
