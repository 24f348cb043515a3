/*
 * Opens the personal-info screen from the menu and checks that it shows the signed-in user's full
 * name, user name and group. It then tries three saves: with no new password, with two boxes that
 * differ, and with two boxes that match. The store shows the password only after the confirmed
 * one.
 */
using System.Windows.Forms;
using EmployeeManager.Functions.Forms;
using Xunit;

namespace EmployeeManager.Tests
{
    public class MyInfoTests
    {
        [Fact]
        public void PersonalInfoShowsTheUserAndChangesOnlyAConfirmedPassword()
        {
            using (Host host = new Host())
            {
                host.Click(host.Window.Module.FormSpaceHolder, "bt_MyInfoManager");
                MyInfoManagerForm form = Assert.IsType<MyInfoManagerForm>(host.Shown);
                Assert.Equal("Quản trị viên", Host.Get<TextBox>(form, "txt_FullName").Text);
                Assert.Equal("admin", Host.Get<TextBox>(form, "txt_UserName").Text);
                Assert.Equal("Quản trị", Host.Get<TextBox>(form, "txt_Group").Text);
                // The id is read once, so every later lookup reads the same stored account.
                int id = host.Window.getUser().Id;

                host.Click(form, "bt_Save");
                // A save with both boxes empty gives exactly one message and changes nothing.
                Assert.Equal("Bạn hãy nhập mật khẩu mới!", Assert.Single(host.Messages));

                Host.Get<TextBox>(form, "txt_NewPassword").Text = "matkhau1";
                Host.Get<TextBox>(form, "txt_RetypePassword").Text = "matkhau2";
                host.Click(form, "bt_Save");
                // The two boxes differ, so the stored password stays "admin", its value before the
                // test.
                Assert.Equal("admin", host.Services.SelectUserById(id).Password);

                Host.Get<TextBox>(form, "txt_RetypePassword").Text = "matkhau1";
                host.Click(form, "bt_Save");
                Assert.Equal("matkhau1", host.Services.SelectUserById(id).Password);
                // The last message confirms the change after the matching retype is saved.
                Assert.Equal("Mật khẩu đã được thay đổi!", host.Messages[host.Messages.Count - 1]);
            }
        }
    }
}
