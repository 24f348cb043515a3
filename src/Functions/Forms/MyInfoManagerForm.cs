/*
 * Shows the signed-in user's employee record and account, and lets that user set a new password.
 * LoadData takes the current user from the host, fetches the employee and the account by that
 * user's id through services from the factory, fills the read-only boxes and moves the caption to
 * the host window. bt_Save_Click validates the two password boxes, reads the account again and
 * stores the new password. In both paths a CommonException is shown translated and any other
 * exception is shown as unknown.
 */
using System;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using AppcationExceptions;
using Communication.Commons.Defines;
using CommonVariables;
using SupportLibrary.Forms;
using Translator;

namespace EmployeeManager.Functions.Forms
{
    /// <summary>
    /// The signed-in user's own details, shown read-only; only the password of the user's own
    /// account can be changed here.
    /// </summary>
    public partial class MyInfoManagerForm : BaseForm
    {
        public MyInfoManagerForm()
        {
            InitializeComponent();
            this.FunctionID = Commons.Constants.MYINFO_MANAGER_ID;
        }

        public override void LoadData()
        {
            try
            {
                UserEntity currentUser = Module.Mainframe.getUser();
                // With no signed-in user, the boxes stay empty and the caption is left unchanged.
                if (currentUser == null)
                    return;

                AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
                IPermissionServices permissionServices = servicesFactory.CreatePermissionServices();

                // Both lookups use the user's id, so the employee record is found only if it has
                // the same id as the account.
                EmployeeEntity emp = businessServices.SelectEmployeeById(currentUser.Id);
                UserEntity user = permissionServices.SelectUserById(currentUser.Id);

                // A missing record leaves only its own boxes untouched; the other record is still
                // shown.
                if (emp != null)
                {
                    txt_EmployeeID.Text = FunctionCommon.IntIdToString(emp.Id);
                    txt_FullName.Text = emp.FullName;
                    // The birthday is formatted with the date format from EnvironmentVars, not the
                    // system's culture format.
                    txt_Birthday.Text = emp.Birthday.ToString(EnvironmentVars.getDateFormat());
                    txt_Phone.Text = emp.Phone;
                    txt_Mobiphone.Text = emp.MobiPhone;
                    txt_Email.Text = emp.Email;
                    txt_Address.Text = emp.Address;
                }

                if (user != null)
                {
                    txt_UserName.Text = user.UserName;
                    // An account with no group shows an empty group box.
                    txt_Group.Text = user.Group != null ? user.Group.GroupName : "";
                }

                this.Text = "";
                // The caption comes from the host's user object, not from the records just read.
                // If its Employee or Group is null, the general catch reports the error.
                Module.Mainframe.setCaptionWindow("Tài khoản: " + currentUser.Employee.FullName + "(" + currentUser.Group.GroupName + ")");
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

        private void bt_Save_Click(object sender, EventArgs e)
        {
            // The empty check uses the trimmed text, so a password made only of spaces is
            // rejected.
            if (txt_NewPassword.Text.Trim() == "")
            {
                ExMessageBox.Show("Bạn hãy nhập mật khẩu mới!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_NewPassword.Focus();
                return;
            }

            // The match is checked on the untrimmed text, while the value saved is trimmed. For
            // example, "abc " against "abc" is rejected as a mismatch.
            if (txt_NewPassword.Text != txt_RetypePassword.Text)
            {
                ExMessageBox.Show("Mật khẩu nhập lại không khớp với mật khẩu mới!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_RetypePassword.Focus();
                return;
            }

            try
            {
                AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
                IPermissionServices permissionServices = servicesFactory.CreatePermissionServices();

                // The stored account is read again so the update sends all of its current fields
                // with only the password changed.
                UserEntity user = permissionServices.SelectUserById(Module.Mainframe.getUser().Id);
                user.Password = txt_NewPassword.Text.Trim();
                permissionServices.UpdateUser(user);

                // The boxes are cleared only after UpdateUser returns. If it fails, the entered
                // text stays.
                txt_NewPassword.Text = "";
                txt_RetypePassword.Text = "";
                ExMessageBox.Show("Mật khẩu đã được thay đổi!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
