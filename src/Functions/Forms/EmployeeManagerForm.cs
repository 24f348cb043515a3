/*
 * Lists employees in a list view grouped by user group, with a final group for employees who have
 * no login account, and shows the selected employee's details and account. It also lets the user
 * add, edit or delete employees and create or change the linked account. Data flows from the
 * service factory into three cached lists (LoadDataList), then into the list view (LoadEmployees),
 * and a selection change pulls the full record back from the service (LoadEmployeeInfor). Add and
 * Modify switch the form into edit mode and call Function.startEdit; Save or Cancel switch it back
 * and call Function.endEdit. The shared fields insertOrUpdate, e_entity, path and deletePicture
 * carry the edit state between these handlers, and Monitor events rerun the load path whenever
 * employees change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using BaseImplementModule.Commons.Forms;

using ISevicesLib;
using ISevicesLib.Factories;

using Entities;
using Entities.Commons;
using Communication.Mainframe;

using Monitors.Events;

using SupportLibrary.Forms;

using Worker;
using Worker.Delegates;
using Translator;
using AccessPermissionManager;
using System.Drawing.Drawing2D;

namespace EmployeeManager.Functions.Forms
{
    public partial class EmployeeManagerForm : BaseForm
    {
        /// <summary>
        /// Holds the thumbnail last produced by ConvertPicture; each call replaces it.
        /// </summary>
        private System.Drawing.Image Preview;

        /// <summary>
        /// Full path of the image picked with Browse; empty means no new picture. InsertEmployee
        /// and UpdateEmployee read the file bytes from it, while Save, Cancel and DeletePicture
        /// reset it to empty.
        /// </summary>
        private string path = "";
        /// <summary>
        /// Current salary of the displayed employee, set only by LoadEmployeeInfor, and 0 when the
        /// service reports no current salary.
        /// </summary>
        private decimal salary = 0;
        /// <summary>
        /// Chooses the Save branch: false inserts a new employee (set by Add), true updates
        /// e_entity (set by Modify, and by Save itself when the account step fails after an insert,
        /// so the retry updates instead of inserting again).
        /// </summary>
        private bool insertOrUpdate = false;
        /// <summary>
        /// Set by the delete-picture button and cleared by Modify; UpdateEmployee then nulls the
        /// stored picture, unless a newly browsed path supplies one.
        /// </summary>
        private bool deletePicture = false;

        /// <summary>
        /// Employee being edited: the full record fetched in Modify, or the newly inserted one
        /// after a failed account save; null in add mode. isEmailUsed and getUserAccountFromForm
        /// read it.
        /// </summary>
        private EmployeeEntity e_entity = null;
        /// <summary>
        /// Receives the employee handed to the delete service after a successful DeleteEmployee.
        /// </summary>
        private EmployeeEntity e_delete_entity = null;

        /// <summary>
        /// Groups fetched by LoadDataList; LoadEmployees makes one list view group per entry, in
        /// this order.
        /// </summary>
        private IList<GroupEntity> group_list = new List<GroupEntity>();
        /// <summary>
        /// Employees the service returns as having no account; they fill the final "no account"
        /// group.
        /// </summary>
        private IList<EmployeeEntity> employee_list = new List<EmployeeEntity>();
        /// <summary>
        /// Id and full-name records that LoadEmployees consumes through getEmployeeEntity, which
        /// removes every match, so LoadDataList must refill it before each LoadEmployees call or
        /// employees already taken are missing from the rebuilt list.
        /// </summary>
        private IList<EmployeeEntity> employee_someinfo_list = new List<EmployeeEntity>();

        #region Init

        /// <summary>
        /// Only builds the controls and sets the function ID; data is loaded by the LoadData
        /// override, and the event subscriptions are made in connectHandler.
        /// </summary>
        public EmployeeManagerForm()
        {
            InitializeComponent();
            this.FunctionID = Commons.Constants.EMPLOYEEMANAGER_ID;
        }

        /// <summary>
        /// Has no body; connectHandler calls it before it sets the loading state.
        /// </summary>
        private void InitSetting()
        {
        }

        /// <summary>
        /// Sets the loading state, which EndLoadDataList clears once the first list load succeeds,
        /// and subscribes to the three employee change events so edits made elsewhere rebuild this
        /// list.
        /// </summary>
        public override void connectHandler()
        {
            InitSetting();
            setLoadingState(true);

            // register to watcher
            Monitor.OnInsertEmployee += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertEmployee);
            Monitor.OnUpdateEmployee += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateEmployee);
            Monitor.OnDeleteEmployee += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteEmployee);
        }

        #endregion

        /// <summary>
        /// The account checkbox becomes usable only when enable is true and the current user is an
        /// admin. It is always unchecked, which through cb_createAccount_CheckedChanged also
        /// disables the account group box.
        /// </summary>
        private void enableEditAccountInfo(bool enable)
        {
            bool canEdit = enable;
            if (!Permission.IsAdmin())
                canEdit = false;

            cb_createAccount.Checked = false;
            cb_createAccount.Enabled = canEdit;
        }

        /// <summary>
        /// Adds per-account rules to the basic admin check. The account named "admin" in a group
        /// with GroupState 1 is never editable, and a current user in a GroupState 1 group who is
        /// not "admin" cannot edit any account whose group has GroupState 1. For example, such a
        /// user opening an employee whose account is in a GroupState 0 group keeps canEdit equal to
        /// enable.
        /// </summary>
        private void enableEditAccountInfo(bool enable, UserEntity userEntity)
        {
            bool canEdit = enable;

            if (!Permission.IsAdmin())
                canEdit = false;
            else
            {
                // No account for this employee: returns without touching the checkbox, so the
                // state set by the one-argument overload, which Modify calls just before this one,
                // stays in force.
                if (userEntity == null)
                    return;

                if (userEntity.Group.GroupState == 1 && userEntity.UserName == "admin")
                    canEdit = false;
                else
                {
                    // The current user's group decides whether accounts in GroupState 1 groups may
                    // be edited.
                    UserEntity currentUser = Module.Mainframe.getUser();
                    if (currentUser.Group.GroupState == 1 && currentUser.UserName != "admin")
                    {
                        if (userEntity.Group.GroupState == 1)
                            canEdit = false;
                    }
                }
            }

            // Unchecking locks the account fields until the user ticks the box again, even when
            // editing is allowed.
            cb_createAccount.Checked = false;
            cb_createAccount.Enabled = canEdit;
        }

        /// <summary>
        /// Binds the group combo to every group from the permission service. DisplayUserAccount
        /// later picks items by GroupEntity.Id, and getUserAccountFromForm reads the SelectedItem
        /// as a GroupEntity.
        /// </summary>
        private void LoadUserGroupData()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IPermissionServices permissionServices = servicesFactory.CreatePermissionServices();
            IList<GroupEntity> groupList = permissionServices.SelectAllGroup(true);

            // The display and value members are set before DataSource, so the combo binds once
            // with the right text.
            cbb_Group.DisplayMember = "GroupName";
            cbb_Group.ValueMember = "Handle";
            cbb_Group.DataSource = groupList;
        }

        // load data
        public override void LoadData()
        {
            // The account area starts locked; enableEditAccountInfo(false) also unchecks the box,
            // so no account data is sent until the user opts in.
            grb_AccountInfo.Enabled = false;
            cb_createAccount.Enabled = false;
            enableEditAccountInfo(false);
            LoadUserGroupData();

            // Binds the sex combo first so LoadEmployeeInfor can match its items once employees
            // load.
            LoadSexData();
            // View mode: Add, Modify, Delete and salary detail are shown, Save and Cancel are
            // hidden, and the fields are read-only.
            EnableControls(false);
            EnableEmployeeInfor(false);

            // In read-only mode every action button is disabled, so edit mode can never be
            // entered.
            if (IsReadOnly)
            {
                bt_AccountManager.Enabled = false;
                bt_Add.Enabled = false;
                bt_Delete.Enabled = false;
                bt_Modify.Enabled = false;
                bt_Save.Enabled = false;
                bt_Cancel.Enabled = false;
            }

            // LoadDataList runs through CommandExecute with EndLoadDataList as its callback, so
            // the list view is filled only after the three lists have been fetched.
            CommandExecute.Execute(new NonParam(LoadDataList), new Worker.Delegates.CallbackDelagate(EndLoadDataList), null);

            // Puts the signed-in user's full name and group name into the main window caption and
            // clears this form's own text.
            if (Module.Mainframe.getUser() != null)
            {
                this.Text = "";
                Module.Mainframe.setCaptionWindow("Tài khoản: " + Module.Mainframe.getUser().Employee.FullName + "(" + Module.Mainframe.getUser().Group.GroupName + ")");
            }
        }

        public void LoadData1()
        {
        }

        /// <summary>
        /// On failure, shows the inner exception's message and returns, leaving the list empty and
        /// the loading state on. On success, builds the list view from the freshly loaded lists and
        /// then clears the loading state.
        /// </summary>
        public void EndLoadDataList(Worker.Events.CallbackEvent e)
        {
            if (e.State != Worker.States.ExecuteStates.Success)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e.Exception.InnerException), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            LoadEmployees();
            setLoadingState(false);
        }

        /// <summary>
        /// Reloads the lists directly (not through CommandExecute), rebuilds the view, and selects
        /// the inserted employee, which in turn loads its details through SelectedIndexChanged.
        /// </summary>
        private void Monitor_OnInsertEmployee(DataChangedEvent e)
        {
            LoadDataList();
            
            EmployeeEntity emp = e.Entity as EmployeeEntity;
            LoadEmployees();
            LoadEmployeeSelect(emp.Id);
        }

        /// <summary>
        /// Same refresh as the insert handler. bt_Save_Click also calls it directly after an
        /// account save, so the employee moves from the "no account" group into its user group.
        /// </summary>
        private void Monitor_OnUpdateEmployee(DataChangedEvent e)
        {
            EmployeeEntity emp = e.Entity as EmployeeEntity;

            LoadDataList();
            LoadEmployees();
            LoadEmployeeSelect(emp.Id);            
        }

        /// <summary>
        /// Rebuilds the view and selects the row whose Id is 1; if there is none, the first row
        /// that LoadEmployees already selected stays selected.
        /// </summary>
        private void Monitor_OnDeleteEmployee(DataChangedEvent e)
        {
            LoadDataList();
            LoadEmployees();
            LoadEmployeeSelect(1);       
        }

        #region Load Employees

        /// <summary>
        /// Fetches all three cached lists anew. It must run before every LoadEmployees call,
        /// because LoadEmployees removes entries from employee_someinfo_list.
        /// </summary>
        private void LoadDataList()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            IPermissionServices permissionServices = servicesFactory.CreatePermissionServices();

            group_list = permissionServices.SelectAllGroup(true);
            employee_list = businessServices.SelectAllEmployeeNotHasAccount();
            employee_someinfo_list = businessServices.SelectAllEmployeeWithIdAndFullName();
        }

        /// <summary>
        /// Replaces the combo's items with two SexEntity values ("Nam" = 1, "Nữ" = 0).
        /// SelectedValue then yields the stored integer; for example, index 1 is "Nữ", whose value
        /// is 0.
        /// </summary>
        public void LoadSexData()
        {
            List<SexEntity> sex = new List<SexEntity>();
            sex.Add(new SexEntity("Nam", 1));
            sex.Add(new SexEntity("Nữ", 0));
            
            cbb_Sex.DisplayMember = "Name";
            cbb_Sex.ValueMember = "Value";
            cbb_Sex.DataSource = sex;
        }

        /// <summary>
        /// Linear search by Id that removes the match it returns, so a later lookup of the same Id
        /// returns null and each employee appears in at most one group row. It also returns null
        /// when the Id is absent.
        /// </summary>
        private EmployeeEntity getEmployeeEntity(int id)
        {
            EmployeeEntity emp = null;
            for (int i = 0; i < employee_someinfo_list.Count; i++)
            {
                if (employee_someinfo_list[i].Id == id)
                {
                    emp = employee_someinfo_list[i];
                    // Removing inside the loop is harmless because the loop breaks immediately
                    // afterwards.
                    employee_someinfo_list.Remove(employee_someinfo_list[i]);
                    break;
                }
            }
            return emp;
        }

        // Hien thi mot nhan vien da chon
        private void LoadEmployeeSelect(int id)
        {
            if (lv_Employee.Items.Count > 0)
            {
                for (int i = 0; i < lv_Employee.Items.Count; i++)
                {
                    if (Convert.ToInt32(lv_Employee.Items[i].SubItems[0].Text) == id)
                    {
                        lv_Employee.Items[i].Selected = true;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Same Id match as LoadEmployeeSelect, but it removes the row from the view instead of
        /// selecting it; the cached lists are left unchanged.
        /// </summary>
        private void LoadEmployeeSelectDelete(int id)
        {
            if (lv_Employee.Items.Count > 0)
            {
                for (int i = 0; i < lv_Employee.Items.Count; i++)
                {
                    if (Convert.ToInt32(lv_Employee.Items[i].SubItems[0].Text) == id)
                    {
                        lv_Employee.Items[i].Remove();
                        break;
                    }
                }
            }
        }

        // Load du lieu trong list view
        public void LoadEmployees()
        {
            // Only the items are cleared; the list view groups added by earlier calls stay in the
            // Groups collection.
            lv_Employee.Items.Clear();
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            IPermissionServices permissionServices = servicesFactory.CreatePermissionServices();            

            IList<UserEntity> user_list = null;

            GroupEntity group = null;
            EmployeeEntity emp = null;

            ListViewItem lvi = null;
            ListViewGroup lvGroup = null;      

            // With no groups, the method returns before the "no account" group is built, so even
            // employees without accounts are not shown.
            if (group_list.Count == 0)
                return;

            for (int i = 0; i < group_list.Count; i++)
            {
                group = group_list[i];
                lvGroup = new ListViewGroup(group.GroupName);
                lv_Employee.Groups.Add(lvGroup);

                // One service call per group; each returned user's Id is the Id of the employee it
                // belongs to (SaveUserAccount sets them equal).
                user_list = permissionServices.SelectUserWithIdByGroupID(group.Id);
                if (user_list.Count == 0)
                    continue;

                for (int j = 0; j < user_list.Count; j++)
                {
                    // Looks the user's Id up as an employee Id; null means no cached record, or
                    // one already placed in an earlier group, and that user is skipped.
                    emp = getEmployeeEntity(user_list[j].Id);
                    if (emp == null)
                        continue;

                    // The row shows the formatted Id and full name. Tag keeps the list record, and
                    // handlers read its Id and fetch the full record from the service.
                    lvi = new ListViewItem(new string[] { Communication.Commons.Defines.FunctionCommon.IntIdToString(emp.Id), emp.FullName });
                    lvi.Tag = emp;
                    lvi.Group = lvGroup;
                    lv_Employee.Items.Add(lvi);
                }
            }

            if (lv_Employee.Items.Count > 0)
            {
                // Selects the first row only when nothing is selected yet; this runs before the
                // "no account" rows are added, so if no employee has an account, no row is
                // selected.
                if (lv_Employee.SelectedItems.Count == 0)
                {
                    lv_Employee.Items[0].Selected = true;
                }
            }

            // A keyed group for employees without an account, always added after the user groups
            // so it is listed last.
            string employeeWithOutAccountGroupName = "NoUserAccount";
            lvGroup = new ListViewGroup(employeeWithOutAccountGroupName, "Nhóm chưa có tài khoản");
            lv_Employee.Groups.Add(lvGroup);

            if (employee_list.Count == 0)
                return;

            for (int i = 0; i < employee_list.Count; i++)
            {
                emp = employee_list[i];
                lvi = new ListViewItem(new string[] { Communication.Commons.Defines.FunctionCommon.IntIdToString(emp.Id), emp.FullName });
                lvi.Tag = emp;
                lvi.Group = lvGroup;
                lv_Employee.Items.Add(lvi);
            }
        }

        // Hien thi thong tin nhan vien khi tren listview chon vao mot nhan vien
        public void LoadEmployeeInfor()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            
            try
            {
                EmployeeEntity emp =null;
                if (lv_Employee.Items.Count == 0)
                    return;

                if (lv_Employee.SelectedItems.Count == 0)
                    return;

                if (lv_Employee.SelectedItems.Count > 0)
                {
                    // The Tag holds only the list record; its Id is used to fetch the full one.
                    emp = lv_Employee.SelectedItems[0].Tag as EmployeeEntity;
                }
                else
                {
                    emp = lv_Employee.Items[0].Tag as EmployeeEntity;                    
                }

                // A fresh read, so the fields show the stored values rather than the cached list
                // record; null (a deleted employee) returns and leaves the previous employee's
                // values on screen.
                emp = businessServices.SelectEmployeeById(emp.Id);
                if (emp == null)
                    return;

                if (emp.Picture != null)
                {
                    // The picture bytes are copied into a stream that is rewound to position 0
                    // before Bitmap reads it. The stream stays open because a Bitmap built from a
                    // stream needs it for the bitmap's lifetime.
                    byte[] imageBlob = emp.Picture;
                    MemoryStream stream = new MemoryStream();
                    stream.Write(imageBlob, 0, imageBlob.Length);
                    stream.Position = 0;
                    pn_Picture.BackgroundImage = new Bitmap(stream);
                }
                else
                {
                    pn_Picture.BackgroundImage = null;
                }

                // Loads the employee's account, if any, into the account fields;
                // DisplayUserAccount(null) clears them.
                if(emp!=null)
                    DisplayUserAccountByEmployeeId(emp.Id);
                else
                    DisplayUserAccount(null);

                txt_EmployeeID.Text = Communication.Commons.Defines.FunctionCommon.IntIdToString(emp.Id);
                txt_FirstName.Text = emp.FirstName;
                txt_Name.Text = emp.Name;
                txt_Phone.Text = emp.Phone;
                txt_Mobiphone.Text = emp.MobiPhone;
                txt_IdentCard.Text = emp.IdentityCard;
                txt_Email.Text = emp.Email;
                txt_NativeCountry.Text = emp.NativeCountry;
                txt_Address.Text = emp.Address;
                // The path box is cleared because the shown picture comes from the database, not
                // from a file.
                txt_Path.Text = "";
                
                // 0 when the service returns no current salary. A salary of 0 leaves the box empty
                // instead of showing a formatted zero.
                salary = businessServices.SalaryCurrentOfEmployee(emp) != null ? businessServices.SalaryCurrentOfEmployee(emp).Salary : 0;
                string str = "";
                Communication.Commons.Defines.FunctionCommon.ModifyNumber(Convert.ToString(salary), ref str);
                txt_Salary.Text = salary>0 ? str : "";

                dTP_Birthday.Value = emp.Birthday;
                dTP_DateJoin.Value = emp.DateJoin;

                // Selects the combo item whose Value equals emp.Sex; with no match, the previous
                // selection stays.
                Entities.Commons.SexEntity sex = null;
                for (int i = 0; i < cbb_Sex.Items.Count; i++)
                {
                    sex = cbb_Sex.Items[i] as Entities.Commons.SexEntity;
                    if (sex == null)
                        continue;

                    if (sex.Value == emp.Sex)
                    {
                        cbb_Sex.SelectedItem = sex;
                        break;
                    }
                }

                // With Color.Empty as BackColor, the panel takes its parent's color, so an
                // employee without a color shows no swatch.
                if (emp.EmployeeColor != System.Drawing.Color.Empty)
                {
                    pnl_Color.BackColor = emp.EmployeeColor;
                }
                else
                {
                    pnl_Color.BackColor = System.Drawing.Color.Empty;
                }
            }
            catch (Translator.Exceptions.ConvertConstraintTranslatedException cct)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cct), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Users share their Id with their employee, so the employee Id is passed straight to
        /// SelectUserById; null means the employee has no account.
        /// </summary>
        private UserEntity getUserAccountByEmployeeId(int employeeId)
        {
            UserEntity user = null;

            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IPermissionServices permissionServices = servicesFactory.CreatePermissionServices();
            user = permissionServices.SelectUserById(employeeId);
            
            return user;
        }

        private void DisplayUserAccountByEmployeeId(int employeeId)
        {
            DisplayUserAccount(getUserAccountByEmployeeId(employeeId));
        }

        /// <summary>
        /// Null clears the user and password fields and unchecks the box, which locks the account
        /// group box. Otherwise it fills the user name and selects the account's group by Id; if no
        /// group matches, the previous group stays selected.
        /// </summary>
        private void DisplayUserAccount(UserEntity userEntity)
        {
            if (userEntity == null)
            {
                cb_createAccount.Checked = false;
                txt_Password.Text = "";
                txt_User.Text = "";
            }
            else
            {
                txt_User.Text = userEntity.UserName;
                // The stored password is not shown; left empty on save, it stays as it is.
                txt_Password.Text = "";

                GroupEntity group = null;
                if (userEntity.Group != null)
                {
                    for (int i = 0; i < cbb_Group.Items.Count; i++)
                    {
                        group = cbb_Group.Items[i] as GroupEntity;
                        if (group != null && group.Id == userEntity.Group.Id)
                        {
                            cbb_Group.SelectedItem = cbb_Group.Items[i];
                            // Returns as soon as the group is found; nothing follows the loop.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected employee after checking that it still exists and asking for
        /// confirmation. Any employee with a linked account is refused, with a separate message for
        /// a root admin, so only employees without an account reach the delete service. The list is
        /// not rebuilt here.
        /// </summary>
        public void DeleteEmployee()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            IPermissionServices permissionServices = servicesFactory.CreatePermissionServices();
            
            try
            {
                if (lv_Employee.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn nhân viên cần xóa!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    lv_Employee.Focus();
                }
                else
                {
                    int idSelected = Convert.ToInt32(lv_Employee.SelectedItems[0].SubItems[0].Text);
                    // Checks against the database, because another session may already have
                    // removed the row shown.
                    EmployeeEntity check = businessServices.SelectEmployeeById(idSelected);
                    if (check == null)
                    {
                        ExMessageBox.Show("Nhân viên này vừa bị xóa!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        // The employee is already gone, so the list is reloaded the same way the
                        // delete event does it.
                        LoadDataList();
                        LoadEmployees();
                        LoadEmployeeSelect(1);
                    }
                    else
                    {
                        EmployeeEntity tmp = lv_Employee.SelectedItems[0].Tag as EmployeeEntity;

                        EmployeeEntity emp = businessServices.SelectEmployeeById(tmp.Id);
                        // Account lookup by employee Id, as everywhere in this form.
                        UserEntity user = permissionServices.SelectUserById(emp.Id);
                        
                        DialogResult result = ExMessageBox.Show("Bạn có chắc là xóa nhân viên này?", "Thông báo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // A linked account blocks deletion whether or not it is a root admin;
                            // only the message differs.
                            if (user != null)
                            {
                                if (user.RootAdmin == 1)
                                {
                                    ExMessageBox.Show("Nhân viên này có tài khoản quản trị tối cao nên không thể xóa!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    return;
                                }
                                else
                                {
                                    ExMessageBox.Show("Nhân viên này không thể xóa vì nhân viên này đã có dữ liệu liên quan!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    return;
                                }
                            }                            
                            else
                            {
                                emp.FKtbSalary = null;
                                
                                businessServices.DeleteEmployee(emp);
                                
                                e_delete_entity = emp;
                            }                            
                        }
                    }
                }
            }
            catch (AppcationExceptions.CommonException cct)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cct), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// true enters edit mode: Add, Modify, Delete and salary detail are hidden, Save, Cancel
        /// and color selection are shown, and the list is disabled so the selection cannot change
        /// mid-edit. false reverses every setting.
        /// </summary>
        public void EnableControls(bool enable)
        {
            bt_Add.Enabled = !enable;
            bt_Add.Visible = !enable;
            bt_Modify.Enabled = !enable;
            bt_Modify.Visible = !enable;
            bt_Delete.Enabled = !enable;
            bt_Delete.Visible = !enable;
            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible=enable;
            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;
            bt_ColorSelect.Enabled = enable;
            bt_ColorSelect.Visible = enable;
            lv_Employee.Enabled = !enable;
            bt_SalaryDetail.Enabled = !enable;
            bt_SalaryDetail.Visible = !enable;            
        }

        /// <summary>
        /// Switches the text fields between read-only and editable, and enables or disables the
        /// pickers, the sex combo and Browse. txt_Path stays disabled as set in the designer, so it
        /// never becomes typeable, and the Id and salary boxes are not touched.
        /// </summary>
        public void EnableEmployeeInfor(bool enable)
        {
            txt_Address.ReadOnly = !enable;
            txt_Email.ReadOnly = !enable;
            txt_FirstName.ReadOnly = !enable;
            txt_Name.ReadOnly = !enable;
            txt_NativeCountry.ReadOnly = !enable;
            txt_Path.ReadOnly = !enable;
            txt_IdentCard.ReadOnly = !enable;
            txt_Mobiphone.ReadOnly = !enable;
            txt_Phone.ReadOnly = !enable;
            
            dTP_Birthday.Enabled = enable;
            dTP_DateJoin.Enabled = enable;
            cbb_Sex.Enabled = enable;
            bt_Browse.Enabled = enable;
        }

        #region Control Event

        public bool CheckEmail(string email)
        {
            bool ret = false;
            if (email == "")
            {
                ret = true;
            }
            else
            {
                Regex regex = new Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");         
                if (regex.Match(email).Success)
                    ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Checks the fields in a fixed order: first name, name, email format, email not already
        /// used, join date, birthday. The first failure shows a message, focuses that field and
        /// returns false. isEmailUsed makes a service call, so it runs only after the cheap checks
        /// pass.
        /// </summary>
        public bool CheckDataInput()
        {
            bool ret = false;
            if (txt_FirstName.Text.Trim() == "")
            {
                ExMessageBox.Show("Bạn hãy nhập họ đệm nhân viên!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                txt_FirstName.Focus();
            }
            else
            {
                if (txt_Name.Text.Trim() == "")
                {
                    ExMessageBox.Show("Bạn hãy nhập tên nhân viên!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    txt_Name.Focus();
                }
                else
                {
                    if (!CheckEmail(txt_Email.Text.Trim()))
                    {
                        ExMessageBox.Show("Địa chỉ email sai!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        txt_Email.Focus();
                    }
                    else if (isEmailUsed(txt_Email.Text.Trim()))
                    {
                        ExMessageBox.Show("Địa chỉ email đã được sử dụng, bạn nhập địa chỉ email khác!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        txt_Email.Focus();
                    }
                    else
                    {
                        // The date pickers hold a nullable Value (the designer starts them at
                        // null), and an empty date fails here.
                        if (dTP_DateJoin.Value == null)
                        {
                            ExMessageBox.Show("Ngày vào làm không được phép để trống, bạn phải nhập vào ngày vào làm!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            dTP_DateJoin.Focus();
                        }
                        else
                        {
                            if (dTP_Birthday.Value == null)
                            {
                                ExMessageBox.Show("Ngày sinh không được phép để trống, bạn phải nhập vào ngày sinh!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                dTP_Birthday.Focus();
                            }
                            else
                                ret = true;
                        }
                    }
                }
            }
            return ret;
        }

        private bool isEmailUsed(string email)
        {
            if (email.Trim().Length == 0)
                return false;

            bool check = false;

            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();

            try
            {
                IList<EmployeeEntity> empList = businessServices.SelectAllEmployeeNotPicture();

                string currentEmail = "";
                int currentID = 0;
                if (e_entity != null)
                {
                    currentEmail = e_entity.Email;
                    currentID = e_entity.Id;
                }

                if (empList.Count==0)
                {
                    return check;
                }                

                for (int i = 0; i < empList.Count; i++)
                {
                    if (empList[i].Email == email && empList[i].Id != currentID && empList[i].Email != currentEmail)
                    {
                        check = true;
                        break;
                    }                   
                }
                // The match is found inside the loop, so the result is returned here. The trailing
                // return false is reached only after an exception has been shown.
                return check;
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Also fires when the selection is cleared; LoadEmployeeInfor then returns early because
        /// nothing is selected.
        /// </summary>
        public void lv_Employee_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadEmployeeInfor();
        }

        /// <summary>
        /// Asks the main frame to activate another function by its ID "MD_01_03".
        /// </summary>
        public void bt_AccountManager_Click(object sender, EventArgs e)
        {
            Module.Mainframe.activeWithFunctionID("MD_01_03");
        }

        /// <summary>
        /// The abort callback that GetThumbnailImage requires; returning false means thumbnail
        /// creation is never aborted.
        /// </summary>
        private bool PreviewFail()
        {
            return false;
        }

        /// <summary>
        /// Loads the image at the path, shrinks it to the img_width by img_height constants, keeps
        /// the result in Preview, and returns it encoded as GIF bytes.
        /// </summary>
        private byte[] ConvertPicture(string pathPicture)
        {
            System.Drawing.Image.GetThumbnailImageAbort callback = new System.Drawing.Image.GetThumbnailImageAbort(PreviewFail);
            Preview = new Bitmap(pathPicture).GetThumbnailImage(Commons.Constants.img_width, Commons.Constants.img_height, callback, new System.IntPtr(0));
            MemoryStream stream = new MemoryStream();
            Preview.Save(stream, System.Drawing.Imaging.ImageFormat.Gif);
            return stream.ToArray();
        }

        /// <summary>
        /// Builds a new entity from the form and inserts it. It returns the entity, or null after
        /// showing an error. The picture is stored as the raw file bytes from path, and the color
        /// only when the panel is not Color.Empty.
        /// </summary>
        private EmployeeEntity InsertEmployee()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                EmployeeEntity emp = new EmployeeEntity();
                emp.FirstName = txt_FirstName.Text;
                emp.Name = txt_Name.Text;
                // .Value.Value does not fail here because CheckDataInput has already rejected
                // empty dates.
                emp.Birthday = dTP_Birthday.Value.Value;
                // SelectedValue is the SexEntity.Value integer because the combo's ValueMember is
                // "Value".
                emp.Sex = Convert.ToInt32(cbb_Sex.SelectedValue);
                emp.DateJoin = dTP_DateJoin.Value.Value;
                emp.Phone = txt_Phone.Text;
                emp.MobiPhone = txt_Mobiphone.Text;
                emp.IdentityCard = txt_IdentCard.Text;
                emp.NativeCountry = txt_NativeCountry.Text;
                emp.Address = txt_Address.Text;
                emp.Email = txt_Email.Text;
                emp.FKtbSalary = null;
                if (path != "")
                {
                    FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    byte[] blob = new byte[fs.Length];
                    fs.Read(blob, 0, (int)fs.Length);
                    fs.Close();
                    emp.Picture = blob;                    
                    blob = null;
                }
                else
                {
                    emp.Picture = null;
                }
                if(pnl_Color.BackColor!=System.Drawing.Color.Empty)
                    emp.EmployeeColor = pnl_Color.BackColor;
               
                businessServices.InsertEmployee(emp);
                return emp;
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Writes the form values into e_entity, the full record Modify fetched, and sends it to
        /// the update service; it returns the entity, or null after an error. The picture is kept
        /// unless it is deleted or replaced; a new path wins over a delete. For example, pressing
        /// delete picture and then browsing a new file saves the new file.
        /// </summary>
        private EmployeeEntity UpdateEmployee()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                EmployeeEntity emp = e_entity;
                emp.FirstName = txt_FirstName.Text;
                emp.Name = txt_Name.Text;
                emp.Birthday = dTP_Birthday.Value.Value;
                emp.Sex = Convert.ToInt32(cbb_Sex.SelectedValue);               
                emp.DateJoin = dTP_DateJoin.Value.Value;
                emp.Phone = txt_Phone.Text;
                emp.MobiPhone = txt_Mobiphone.Text;
                emp.IdentityCard = txt_IdentCard.Text;
                emp.NativeCountry = txt_NativeCountry.Text;
                emp.Address = txt_Address.Text;
                emp.Email = txt_Email.Text;
                emp.FKtbSalary = null;
                if (deletePicture)
                    emp.Picture = null;
                if (path != "")
                { 
                    FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    byte[] blob = new byte[fs.Length];
                    fs.Read(blob, 0, (int)fs.Length);                    
                    fs.Close();
                    emp.Picture = blob;
                    blob = null;
                }                
                
                if (pnl_Color.BackColor != System.Drawing.Color.Empty)
                    emp.EmployeeColor = pnl_Color.BackColor;
                
                businessServices.UpdateEmployee(emp);
                
                return emp;
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Enters add mode with blank fields. It hides the Id label and box, which Save and Cancel
        /// show again. Defaults are combo index 1 (the entry with value 0), today's dates and
        /// DarkKhaki as the color. Function.startEdit pairs with the endEdit in Save or Cancel.
        /// </summary>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            // Clears any account shown for the previously selected employee and unchecks the
            // account box.
            DisplayUserAccount(null);
            insertOrUpdate = false;
            e_entity = null;
            EnableControls(true);
            // Lets an admin tick the account box so a login can be created together with the new
            // employee.
            enableEditAccountInfo(true);
            EnableEmployeeInfor(true);
            txt_EmployeeID.Text = "";
            label2.Visible = false;
            txt_EmployeeID.Visible = false;
            txt_FirstName.Text = "";
            txt_Name.Text = "";
            txt_Phone.Text = "";
            txt_Mobiphone.Text = "";
            txt_IdentCard.Text = "";
            txt_Email.Text = "";
            txt_NativeCountry.Text = "";
            txt_Address.Text = "";
            txt_Path.Text = "";
            txt_Salary.Text = "";
            pn_Picture.BackgroundImage = null;
            path = "";
            cbb_Sex.SelectedIndex = 1;
            dTP_Birthday.Value = DateTime.Now;
            dTP_DateJoin.Value = DateTime.Now;
            pnl_Color.BackColor = System.Drawing.Color.DarkKhaki;
            Function.startEdit();
        }

        /// <summary>
        /// Enters update mode for the selected employee after checking that it still exists.
        /// e_entity receives the full record, the list is reloaded and the row reselected, and the
        /// account rules are applied. The delete-picture button appears only if a picture is
        /// stored.
        /// </summary>
        private void bt_Modify_Click(object sender, EventArgs e)
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            
            try
            {
                if (lv_Employee.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn nhân viên cần sửa!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    lv_Employee.Focus();
                }
                else
                {
                    int idSelected = Convert.ToInt32(lv_Employee.SelectedItems[0].SubItems[0].Text);
                    EmployeeEntity check = businessServices.SelectEmployeeById(idSelected);
                    if (check == null)
                    {
                        ExMessageBox.Show("Nhân viên này vừa bị xóa!", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        LoadDataList();
                        LoadEmployees();
                        LoadEmployeeSelect(1);
                    }
                    else
                    {
                        // Save will update, and any earlier delete-picture request is forgotten.
                        insertOrUpdate = true;
                        deletePicture = false;
                        e_entity = lv_Employee.SelectedItems[0].Tag as EmployeeEntity;
                        e_entity = businessServices.SelectEmployeeById(e_entity.Id);
                        // The reload reselects the row, which fires LoadEmployeeInfor, so the
                        // fields show current data before editing starts.
                        LoadDataList();
                        LoadEmployees();
                        LoadEmployeeSelect(e_entity.Id);
                        // Sets the basic admin rule first; the two-argument call below may then
                        // narrow it, or leave it as is when the employee has no account.
                        enableEditAccountInfo(true);
                        EnableControls(true);
                        if (e_entity.Picture != null)
                        {
                            bt_DeletePicture.Enabled = true;
                            bt_DeletePicture.Visible = true;
                        }

                        enableEditAccountInfo(true, getUserAccountByEmployeeId(e_entity.Id));

                        EnableEmployeeInfor(true);

                        Function.startEdit();
                    }
                }
            }
            catch (AppcationExceptions.CommonException cct)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cct), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The form returns to view mode whether the delete ran, was refused or was cancelled.
        /// </summary>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            DeleteEmployee();
            EnableControls(false);
        }

        /// <summary>
        /// Validates the fields, builds the optional account, then inserts or updates the employee
        /// and saves the account linked to it. Any validation or save failure returns while the
        /// form is still in edit mode. On full success the form goes back to view mode and
        /// Function.endEdit is called.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            // Read first, because later steps such as enableEditAccountInfo(false) uncheck the
            // box.
            bool isSaveAccount = cb_createAccount.Checked;

            // Edit mode is forced on, so a failed check leaves the fields editable.
            EnableControls(true);
            bt_DeletePicture.Enabled = true;
            bt_DeletePicture.Visible = true;
            EnableEmployeeInfor(true);
            if (CheckDataInput())
            {
                UserEntity userEntity = null;
                EmployeeEntity newEmployeeEntity = null;

                if (isSaveAccount)
                {
                    // The account is built before the employee is written, so a missing user name
                    // or password stops the save with nothing stored.
                    userEntity = getUserAccountFromForm();
                    if (userEntity == null)
                        return;
                }

                if (insertOrUpdate)
                {
                    newEmployeeEntity = UpdateEmployee();
                    if (newEmployeeEntity == null)
                        return;
                    EnableControls(false);
                    bt_DeletePicture.Enabled = false;
                    bt_DeletePicture.Visible = false;
                    EnableEmployeeInfor(false);
                    path = "";
                }
                else
                {
                    newEmployeeEntity = InsertEmployee();
                    if (newEmployeeEntity == null)
                        return;
                    EnableControls(false);
                    bt_DeletePicture.Enabled = false;
                    bt_DeletePicture.Visible = false;
                    EnableEmployeeInfor(false);
                    path = "";
                    label2.Visible = true;
                    txt_EmployeeID.Visible = true;
                }

                // The account is linked to the employee just saved; SaveUserAccount gives the
                // account that employee's Id.
                if (userEntity != null && newEmployeeEntity != null)
                {
                    userEntity.Employee = newEmployeeEntity;
                    if (SaveUserAccount(userEntity))
                    {
                        // Rebuilds the list so the employee appears under its account's group and
                        // stays selected.
                        Monitor_OnUpdateEmployee(new DataChangedEvent(userEntity.Employee));
                    }
                    else
                    {
                        // The employee row already exists, so the form switches to update mode on
                        // it. For example, after a new employee is inserted and its login name is
                        // rejected, the next Save updates that employee instead of inserting a
                        // second one.
                        insertOrUpdate = true;
                        e_entity = newEmployeeEntity;
                        EnableControls(true);
                        enableEditAccountInfo(true);
                        txt_User.Enabled = true;
                        txt_Password.Enabled = true;
                        cb_createAccount.Checked = true;
                        cb_createAccount.Enabled = true;
                        cbb_Group.Enabled = true;
                        grb_AccountInfo.Enabled = true;

                        txt_User.Focus();

                        bt_Save.Visible = true;
                        bt_Cancel.Visible = true;

                        return;
                    }
                }

                // Returns to view mode with the account box unchecked and locked.
                enableEditAccountInfo(false);
                lv_Employee.Focus();
                Function.endEdit();
            }
        }

        /// <summary>
        /// Creates or updates the account whose Id equals the employee's Id. The permission lists
        /// and group links on the entity are set to null before it is sent. Any failure of the
        /// insert or update service is reported as a login name already in use, with the name and
        /// password fields cleared. Returns true only after the account has been saved and shown
        /// again.
        /// </summary>
        private bool SaveUserAccount(UserEntity userEntity)
        {
            try
            {
                if (userEntity == null || userEntity.Employee == null)
                    return false;

                AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
                IPermissionServices permissionServices = servicesFactory.CreatePermissionServices();
                UserEntity user = permissionServices.SelectUserById(userEntity.Employee.Id);
                IBusinessServices businessServices = servicesFactory.CreateBusinessServices();

                if (user == null)
                {
                    userEntity.Additional_User_PermissionListByUserID = null;
                    if (userEntity.Group != null)
                    {
                        userEntity.Group.FKUserGroup = null;
                        userEntity.Group.Group_PermissionListByGroupID = null;
                    }

                    // Shares the employee's Id, which getUserAccountByEmployeeId and LoadEmployees
                    // rely on to find the account.
                    userEntity.Id = userEntity.Employee.Id;
                    try
                    {
                        permissionServices.InsertUser(userEntity);
                    }
                    catch
                    {
                        MessageBox.Show("Tài khoản đăng nhập đã tồn tại, xin vui lòng tạo tài khoản khác !", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        grb_AccountInfo.Enabled = true;
                        txt_User.TabIndex = 0;
                        txt_User.Text = "";
                        txt_Password.Text = "";
                        txt_User.Focus();
                        return false;
                    }
                }
                else
                {
                    // The existing account is updated in place with the form's group, user name
                    // and, when one was typed, password.
                    user.Additional_User_PermissionListByUserID = null;
                    user.Group = userEntity.Group;
                    user.UserName = userEntity.UserName;
                    // A blank password keeps the stored one; the form value is already trimmed.
                    if (userEntity.Password != "")
                        user.Password = userEntity.Password;

                    if (user.Group != null)
                    {
                        user.Group.FKUserGroup = null;
                        user.Group.Group_PermissionListByGroupID = null;
                    }
                    try
                    {
                        permissionServices.UpdateUser(user);
                    }
                    catch
                    {
                        MessageBox.Show("Tài khoản đăng nhập đã tồn tại, xin vui lòng tạo tài khoản khác !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        grb_AccountInfo.Enabled = true;
                        txt_User.TabIndex = 0;
                        txt_User.Text = "";
                        txt_Password.Text = "";
                        txt_User.Focus();
                        return false;
                    }
                }

                // Refreshes the account fields from what was just stored.
                DisplayUserAccountByEmployeeId(userEntity.Employee.Id);
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires a user name. A password is required unless the form is updating an employee who
        /// already has an account. For example, in add mode a blank password is refused, while
        /// editing an employee who has an account allows it and keeps the old password. The account
        /// built here always has RootAdmin 0.
        /// </summary>
        private UserEntity getUserAccountFromForm()
        {
            if (txt_User.Text.Trim() == "")
            {
                ExMessageBox.Show("Hãy nhập tên đăng nhập của tài khoản mới", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                txt_User.Focus();
                return null;
            }

            // Thanks to short-circuiting, e_entity is read only in update mode, where Modify has
            // set it.
            if (txt_Password.Text.Trim() == "" && (!insertOrUpdate || getUserAccountByEmployeeId(e_entity.Id) == null))
            {
                ExMessageBox.Show("Hãy nhập mật khẩu đăng nhập của tài khoản mới", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                txt_Password.Focus();
                return null;
            }

            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IPermissionServices permissionServices = servicesFactory.CreatePermissionServices();

            UserEntity userEntity = new UserEntity();

            userEntity.UserName = txt_User.Text.Trim();
            userEntity.Password = txt_Password.Text.Trim();
            userEntity.Group = cbb_Group.SelectedItem as GroupEntity;

            userEntity.RootAdmin = 0;

            return userEntity;
        }

        /// <summary>
        /// Leaves edit mode and shows the selected employee's stored values again, discarding any
        /// typed edits and any browsed picture. In add mode it also restores the Id box and selects
        /// the row with Id 1, if there is one.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            
            try
            {
                if (!insertOrUpdate)
                {
                    label2.Visible = true;
                    txt_EmployeeID.Visible = true;
                    LoadEmployeeSelect(1);
                }

                EnableControls(false);
                bt_DeletePicture.Enabled = false;
                bt_DeletePicture.Visible = false;
                EnableEmployeeInfor(false);
                path = "";
                // Re-reads the selected employee so the fields lose any edits.
                LoadEmployeeInfor();

                enableEditAccountInfo(false);
                Function.endEdit();
            }
            catch (AppcationExceptions.CommonException cct)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cct), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Browse Picture

        /// <summary>
        /// Lets the user pick an image up to 300 KB and previews it; path is set only once the file
        /// has passed both checks. A file that cannot be decoded raises ArgumentException, which
        /// shows the "cannot read" message.
        /// </summary>
        private void bt_Browse_Click(object sender, EventArgs e) 
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Open Photo";
            dlg.Filter = "All Image Files(*.JPG;*.JPEG;*.GIF;*.PNG)|*.JPG;*.JPEG;*.GIF;*.PNG";
         
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Read once only to check that the file is an image.
                    using (Stream file = dlg.OpenFile())
                    using (System.Drawing.Image newImage = new Bitmap(file)) { }
                    FileStream fs = new FileStream(dlg.FileName, FileMode.OpenOrCreate, FileAccess.Read);
                    byte[] blob = new byte[fs.Length];
                    fs.Read(blob, 0, (int)fs.Length);
                    fs.Close();
                    // Kilobytes by integer division: 307,200 bytes gives 300 and is accepted,
                    // while 308,224 bytes gives 301 and is refused.
                    int size = blob.Length / 1024;
                    if (size > 300)
                    {
                        ExMessageBox.Show("Ảnh không được lớn hơn 300KB", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        bt_Browse.Focus();
                        return;
                    }
                    path = dlg.FileName;
                    txt_Path.Text = dlg.FileName;
                    // The file is opened a second time for the preview, and that stream stays open
                    // behind the Bitmap.
                    pn_Picture.BackgroundImage = new Bitmap(dlg.OpenFile());
                    bt_DeletePicture.Enabled = true;
                    bt_DeletePicture.Visible = true;
                }
                catch (ArgumentException)
                {
                    ExMessageBox.Show("Không thể đọc được dữ liệu", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }                
            }
            dlg.Dispose();
        }

        #endregion

        /// <summary>
        /// Opens the salary detail form for the selected employee, or for the first row when none
        /// is selected, passing the list record as the single parameter. Nothing opens when the
        /// list is empty.
        /// </summary>
        private void bt_SalaryDetail_Click(object sender, EventArgs e)
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            EmployeeEntity emp=null;

            if (lv_Employee.SelectedItems.Count > 0)
            {                
                emp = lv_Employee.SelectedItems[0].Tag as EmployeeEntity;
            }
            else if (lv_Employee.Items.Count > 0)
            {                
                emp = lv_Employee.Items[0].Tag as EmployeeEntity;
            }

            if (emp != null)
            {
                object[] Params = { emp };
                Module.Show(typeof(ChiTietMucLuongForm), Params);
            }
        }

        /// <summary>
        /// Runs LoadData1, which has no body.
        /// </summary>
        private void EmployeeManagerForm_Load(object sender, EventArgs e)
        {
            LoadData1();
        }

        /// <summary>
        /// Marks the stored picture for removal in UpdateEmployee and drops any picture browsed but
        /// not yet saved. In add mode an empty path already means no picture.
        /// </summary>
        private void bt_DeletePicture_Click(object sender, EventArgs e)
        {
            deletePicture = true;
            path = "";
            pn_Picture.BackgroundImage = null;
        }

        /// <summary>
        /// The panel color changes only when the dialog is confirmed; Save reads it from the panel.
        /// </summary>
        private void bt_ColorSelect_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                pnl_Color.BackColor = dlg.Color;
            }
        }

        /// <summary>
        /// The account fields are editable only while the box is checked, so unchecking it in code
        /// also locks them.
        /// </summary>
        private void cb_createAccount_CheckedChanged(object sender, EventArgs e)
        {
            grb_AccountInfo.Enabled = cb_createAccount.Checked;
        }
    }
}
