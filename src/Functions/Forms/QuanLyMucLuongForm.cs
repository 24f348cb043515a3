/*
 * Manages salary entries per employee on a two-list screen: the employee list shows each
 * employee's current salary, the salary list shows the selected employee's entries with the month
 * each one starts, and editor fields below show the selected entry. connectHandler must run before
 * the monitor events can reach this form, and LoadData fills both lists and the editor in a fixed
 * order. The two fields employee_entity and sa_entity hold the selected employee and salary entry;
 * load and selection handlers set them, and save and delete read them. Add and Modify switch to
 * edit mode and set isModifying, then the save handler checks the input and inserts, updates or
 * deletes through the business services. The handlers for the monitor's salary events reload the
 * salary list, refresh the employee's current-salary cell and recompute that employee's stored
 * payroll amounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BaseImplementModule.Commons.Forms;
using Entities;
using ISevicesLib.Factories;
using ISevicesLib;
using SupportLibrary.Forms;
using AppcationExceptions;
using Communication.Mainframe;
using Communication.Commons.Defines;
using Monitors.Events;
using CommonVariables;

namespace EmployeeManager.Functions.Forms
{
    public partial class QuanLyMucLuongForm : BaseForm
    {
        public QuanLyMucLuongForm()
        {
            InitializeComponent();
            // FunctionID is set after InitializeComponent and before anything else on the base
            // form runs.
            this.FunctionID = Commons.Constants.QUANLYLUONG_ID;
        }

        /// <summary>
        /// Set only by bt_Add_Click and bt_Modify_Click, and read only by bt_Save_Click.
        /// </summary>
        private bool isModifying = false; // = false: Add new salary, = true: Modify salary
        /// <summary>
        /// Employee whose entries are shown on the right. It is set only in
        /// LoadEmployeeAndSalaryInfor and stays null until an employee row has been selected;
        /// insert, checkDate, DeleteSalary, the save handler and the monitor handlers all use it.
        /// </summary>
        private EmployeeEntity employee_entity = null;
        /// <summary>
        /// The salary entry shown in the editor, taken from a salary row's Tag, so it is the same
        /// object the list row holds. UpdateSalary writes into it in place. LoadSalaryInfor leaves
        /// it unchanged when the salary list is empty, so it can still point at an earlier
        /// employee's entry.
        /// </summary>
        private SalaryEntity sa_entity = null; 

        /// <summary>
        /// Filled by LoadDataList. If that load fails, the list keeps its earlier contents (at
        /// first, empty), and LoadAllEmployeeAndSalary then returns without touching the employee
        /// list view.
        /// </summary>
        private IList<EmployeeEntity> employee_list = new List<EmployeeEntity>();
        private IList<SalaryEntity> salary_list = new List<SalaryEntity>();
        private IList<SalaryEntity> salary_check_list = null;
        /// <summary>
        /// Sub-item index of the current-salary cell in lv_Employee, which is the fifth column
        /// (columnHeader7) in the designer order.
        /// </summary>
        private int CURRENT_SALARY = 4;

        /// <summary>
        /// Setting runs before the subscriptions so the sort styles are in place. Each call to this
        /// method adds all three handlers again, so a second call would make each event run its
        /// handler twice.
        /// </summary>
        public override void connectHandler()
        {
            Setting();

            // Monitor event onInsert Salary
            Monitor.OnInsertSalary += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertSalary);
            // Monitor event onUpdate Salary
            Monitor.OnUpdateSalary += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateSalary);
            // Monitor event onDelete Salary
            Monitor.OnDeleteSalary += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteSalary);
        }

        /// <summary>
        /// Column indexes match the designer column order. For employees: 0 id, 1 name, 2 birthday
        /// (compared as a date in the app culture, the same format LoadAllEmployeeAndSalary
        /// writes), 3 identity card, 4 current salary. For salaries: 0 amount, 1 the "MM-yyyy" text
        /// built in LoadAllSalaryOfEmployee.
        /// </summary>
        private void Setting()
        {
            lv_Employee.setColumnStyle(0, ListViewSorter.HeaderStyles.StringNotCared);
            lv_Employee.setColumnStyle(1, ListViewSorter.HeaderStyles.StringCaseSensitive);
            lv_Employee.setDateColumnStyle(2, EnvironmentVars.getCultureInfo());
            lv_Employee.setColumnStyle(3, ListViewSorter.HeaderStyles.StringCaseSensitive);
            lv_Employee.setColumnStyle(4, ListViewSorter.HeaderStyles.StringNotCared);

            lv_SalaryOfEmployee.setColumnStyle(0, ListViewSorter.HeaderStyles.StringNotCared);
            lv_SalaryOfEmployee.setColumnStyle(1, ListViewSorter.HeaderStyles.MonthYear);
        }

        /// <summary>
        /// The order matters. employee_list must be loaded before rows are built. Building the rows
        /// selects an employee. LoadEmployeeAndSalaryInfor reads that selection to set
        /// employee_entity and fill the salary list, and LoadSalaryInfor then fills the editor from
        /// the salary selection.
        /// </summary>
        public override void LoadData()
        {
            LoadDataList();

            LoadAllEmployeeAndSalary();

            LoadEmployeeAndSalaryInfor();
            LoadSalaryInfor();
            

            // Browse mode first. The read-only block below runs afterwards because
            // EnableControls(false) would otherwise enable Add, Modify and Delete again.
            EnableControls(false);
            if (IsReadOnly == true)
            {
                bt_Add.Enabled = false;
                bt_Cancel.Enabled = false;
                bt_Delete.Enabled = false;
                bt_Modify.Enabled = false;
                bt_Save.Enabled = false;
            }
            lv_Employee.ReSort();

            if (Module.Mainframe.getUser() != null)
            {
                // The form's own caption is cleared and the main frame's caption shows the
                // logged-in account's full name and group name instead.
                Text = "";
                Module.Mainframe.setCaptionWindow("Tài khoản: " + Module.Mainframe.getUser().Employee.FullName + "(" + Module.Mainframe.getUser().Group.GroupName + ")");
            }
        }

        #region Delegation member
        /// <summary>
        /// The list is reloaded for employee_entity, the employee on screen, with the new entry's
        /// id preselected. The current-salary cell and the payrolls are refreshed for the employee
        /// stored on the entry itself.
        /// </summary>
        private void Monitor_OnInsertSalary(DataChangedEvent e)
        {
            SalaryEntity entity = e.Entity as SalaryEntity;
            LoadAllSalaryOfEmployee(employee_entity, entity.Id);
            LoadCurrentSalaryForLvEmployee(entity.Employee);
            ResetPayroll(entity.Employee);
        }

        /// <summary>
        /// Same steps as the insert handler. The updated entry's id is preselected so the same row
        /// stays selected after the reload.
        /// </summary>
        private void Monitor_OnUpdateSalary(DataChangedEvent e)
        {
            SalaryEntity entity = e.Entity as SalaryEntity;
            LoadAllSalaryOfEmployee(employee_entity, entity.Id);
            LoadCurrentSalaryForLvEmployee(entity.Employee);
            ResetPayroll(entity.Employee);
        }

        /// <summary>
        /// Passing 0 asks LoadAllSalaryOfEmployee to preselect nothing, so the first remaining row
        /// gets selected.
        /// </summary>
        private void Monitor_OnDeleteSalary(DataChangedEvent e)
        {
            SalaryEntity entity = e.Entity as SalaryEntity;
            LoadAllSalaryOfEmployee(employee_entity, 0);
            LoadCurrentSalaryForLvEmployee(entity.Employee);
            ResetPayroll(entity.Employee);
        }
        #endregion

        #region LoadDataList
        /// <summary>
        /// Same error pattern as the other service calls here. A CommonException is shown through
        /// the translator, any other exception through UnknowException, and nothing is rethrown.
        /// </summary>
        private void LoadDataList()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                employee_list = businessServices.SelectAllEmployeeNotPicture();
            }
            catch (CommonException e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region EnableControls
        /// <summary>
        /// true means edit mode, false means browse mode. Save shares its position with Modify, and
        /// Cancel sits over Delete, so only one set of buttons is visible at a time. Both lists are
        /// disabled while editing, so no selection change can swap employee_entity or sa_entity in
        /// the middle of an edit.
        /// </summary>
        public void EnableControls(bool enable)
        {
            bt_Add.Enabled = !enable;
            bt_Add.Visible = !enable;

            bt_Modify.Enabled = !enable;
            bt_Modify.Visible = !enable;

            bt_Delete.Enabled = !enable;
            bt_Delete.Visible = !enable;

            bt_Save.Enabled = enable;
            bt_Save.Visible = enable;

            bt_Cancel.Enabled = enable;
            bt_Cancel.Visible = enable;

            txt_Salary.ReadOnly = !enable;
            txt_Description.ReadOnly = !enable;
            dTP_DateSetting.Enabled = enable;

            lv_Employee.Enabled = !enable;
            lv_SalaryOfEmployee.Enabled = !enable;
        }
        #endregion

        #region LoadAllEmployeeAndSalary
        /// <summary>
        /// Builds one employee row per employee and makes one SalaryCurrentOfEmployee call for
        /// each. An employee with no current entry shows 0. The Tag keeps the entity, and the
        /// selection and refresh code reads it back.
        /// </summary>
        public void LoadAllEmployeeAndSalary()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                // With no employees this returns before Clear, so any rows already in the list
                // stay.
                if (employee_list.Count <= 0) return;

                EmployeeEntity employee = null;
                SalaryEntity salary = null;
                decimal sal_salary = 0;
                ListViewItem lvi = null;

                lv_Employee.Items.Clear();

                for (int i = 0; i < employee_list.Count; i++)
                {
                    employee = employee_list[i];

                    salary = businessServices.SalaryCurrentOfEmployee(employee);
                    sal_salary = salary != null ? salary.Salary : 0;
                    // str starts as "0", so the cell shows "0" unless ModifyNumber writes a
                    // formatted value into it.
                    String str = "0";
                    FunctionCommon.ModifyNumber(sal_salary.ToString(), ref str);
                    
                    lvi = new ListViewItem(new String[] {
                        FunctionCommon.IntIdToString(employee.Id), employee.FullName, employee.Birthday.ToString(
                            EnvironmentVars.getDateFormat()), employee.IdentityCard, str
                    });
                    lvi.Tag = employee;
                    lv_Employee.Items.Add(lvi);
                }

                // The list was just cleared, so nothing is selected at this point and the first
                // row is always selected here.
                if (lv_Employee.SelectedItems.Count == 0)
                {
                    lv_Employee.Items[0].Selected = true;
                }

                lv_Employee.ReSort();
            }
            catch (CommonException e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region LoadAllSalaryOfEmployee
        /// <summary>
        /// Rebuilds the salary list for an employee. id names an entry to preselect, and 0 means
        /// none. The first row is selected when no row matched.
        /// </summary>
        public void LoadAllSalaryOfEmployee(EmployeeEntity entity, int id)
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                IList<SalaryEntity> list = businessServices.SelectAllSalaryOfEmployee(entity.Id);
                salary_check_list = list;
                SalaryEntity salary = null;
                ListViewItem lvi = null;
                string month;
                string year;
                lv_SalaryOfEmployee.Items.Clear();
                // This runs while the list is empty, so the editor is blanked with today's date.
                // If the employee has no entries, that blank state is what stays after the early
                // return.
                LoadSalaryInfor();
                
                if (list.Count <= 0) return;

                for (int i = 0; i < list.Count; i++)
                {
                    salary = list[i];

                    month = Convert.ToString(salary.StartMonth);
                    // Months are padded to two digits, so month 3 shows as "03-" plus the year and
                    // month 11 stays "11-".
                    if (month.Trim().Length == 1) month = "0" + month;
                    year = Convert.ToString(salary.StartYear);

                    string str = "0";
                    FunctionCommon.ModifyNumber(salary.Salary.ToString(), ref str);
                    lvi = new ListViewItem(new String[]{
                        str, month + "-" + year
                    });
                    lvi.Tag = salary;
                    lv_SalaryOfEmployee.Items.Add(lvi);

                    if (id != 0 && id == salary.Id)
                        lv_SalaryOfEmployee.Items[i].Selected = true;
                }

                if (lv_SalaryOfEmployee.SelectedItems.Count == 0)
                    lv_SalaryOfEmployee.Items[0].Selected = true;
            }
            catch (CommonException e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region LoadEmployeeAndSalaryInfor
        /// <summary>
        /// Needs a selected employee row and otherwise returns, leaving employee_entity and the
        /// editor as they were. The salary list is then reloaded with no entry preselected.
        /// </summary>
        public void LoadEmployeeAndSalaryInfor()
        {
            if (lv_Employee.Items.Count == 0) return;
            if (lv_Employee.SelectedItems.Count == 0) return;

            EmployeeEntity entity;
            if (lv_Employee.SelectedItems.Count > 0)
            {
                entity = lv_Employee.SelectedItems[0].Tag as EmployeeEntity;
            }
            else
            {
                entity = lv_Employee.Items[0].Tag as EmployeeEntity;
            }
            employee_entity = entity;

            txt_EmployeeID.Text = FunctionCommon.IntIdToString(entity.Id);
            txt_EmployeeName.Text = entity.FullName;
            LoadAllSalaryOfEmployee(entity, 0);
        }
        #endregion

        #region LoadSalaryInfor
        /// <summary>
        /// Shows the selected salary row in the editor, or the first row when none is selected, and
        /// sets sa_entity to match.
        /// </summary>
        public void LoadSalaryInfor()
        {
            if (lv_SalaryOfEmployee.Items.Count > 0)
            {
                SalaryEntity entity;
                if (lv_SalaryOfEmployee.SelectedItems.Count > 0)
                {
                    entity = lv_SalaryOfEmployee.SelectedItems[0].Tag as SalaryEntity;
                }
                else
                {
                    entity = lv_SalaryOfEmployee.Items[0].Tag as SalaryEntity;
                }
                sa_entity = entity;

                // The amount is written as the raw decimal, not in the formatted form that the
                // list cells use.
                txt_Salary.Text = Convert.ToString(entity.Salary);
                // The month and year are joined as "month-year", for example "7-" plus the year,
                // and parsed by Convert.ToDateTime under the current culture.
                dTP_DateSetting.Value = Convert.ToDateTime(entity.StartMonth.ToString() + "-" + entity.StartYear.ToString());
                txt_Description.Text = entity.Description;
            }
            else
            {
                txt_Salary.Text = "";
                txt_Description.Text = "";
                dTP_DateSetting.Value = DateTime.Now;
            }
        }
        #endregion

        #region Event employee
        /// <summary>
        /// Reloads the selected employee's details and entries, then sorts the salary list again
        /// because reloading rebuilds its rows.
        /// </summary>
        private void lv_Employee_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadEmployeeAndSalaryInfor();
            lv_SalaryOfEmployee.ReSort();
        }
        #endregion

        #region Event salary
        private void lv_SalaryOfEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSalaryInfor();
        }
        #endregion

        #region InsertSalary
        /// <summary>
        /// Builds a new entry for employee_entity from the editor fields. Errors are shown here and
        /// not rethrown, so bt_Save_Click leaves edit mode even when the insert failed.
        /// </summary>
        private void InsertSalary()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                SalaryEntity entity = new SalaryEntity();
                entity.Employee = employee_entity;
                // Dots are removed before conversion, so "1.500.000" becomes 1500000.
                entity.Salary = Convert.ToDecimal(txt_Salary.Text.Replace(".", ""));
                // Value.Value assumes the picker has a date. The insert path in bt_Save_Click
                // checks HasValue before calling this.
                entity.StartMonth = dTP_DateSetting.Value.Value.Month;
                entity.StartYear = dTP_DateSetting.Value.Value.Year;
                entity.Description = txt_Description.Text;

                businessServices.InsertSalary(entity);
            }
            catch (CommonException e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region UpdateSalary
        /// <summary>
        /// Writes the editor values into sa_entity and then calls the service. If the service
        /// throws, the in-memory entry, which is also the list row's Tag, already holds the new
        /// values.
        /// </summary>
        private void UpdateSalary()
        {
            try
            {
                AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
                sa_entity.Salary = Convert.ToDecimal(txt_Salary.Text.Replace(".", ""));
                sa_entity.Description = txt_Description.Text;
                sa_entity.StartMonth = dTP_DateSetting.Value.Value.Month;
                sa_entity.StartYear = dTP_DateSetting.Value.Value.Year;
                businessServices.UpdateSalary(sa_entity);
                
            }
            catch (CommonException e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region UpdateSalary
        /// <summary>
        /// Takes its values as arguments instead of reading the editor. The save handler captures
        /// them before DeleteSalary runs and points sa_entity at the surviving entry.
        /// </summary>
        private void UpdateSalary(decimal newsalary, string des, int month, int year)
        {
            try
            {
                AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
                sa_entity.Salary = newsalary;
                sa_entity.Description = des;
                sa_entity.StartMonth = month;
                sa_entity.StartYear = year;
                businessServices.UpdateSalary(sa_entity);

            }
            catch (CommonException e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region DeleteSalary
        /// <summary>
        /// Deletes sa_entity unless three checks all match: it is the employee's first entry, it is
        /// the entry that applies in its own start month, and it is the entry that applies in the
        /// month of the first payroll. When all three match, a message is shown and nothing is
        /// deleted. Every other path calls DeleteSalary.
        /// </summary>
        private void DeleteSalary()
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                // Example: if the first entry starts in month 3 and the first payroll is in month
                // 5 with no later entry in between, the entry for month 5 is this one, so the
                // delete is refused.
                if (sa_entity.Id == businessServices.SalaryEntityFirstSalaryOfEmployee(employee_entity).Id)
                {
                    if (sa_entity.Id == businessServices.SalaryOfEmployeeAboutsDateTime(employee_entity, sa_entity.StartMonth, sa_entity.StartYear).Id)
                    {
                        SalaryEntity temp = businessServices.SalaryOfEmployeebyDateTime(
                            employee_entity, businessServices.CheckDateTimeFirstPayrollSalary(employee_entity).Month,
                            businessServices.CheckDateTimeFirstPayrollSalary(employee_entity).Year);

                        // When no entry, or another entry, applies to the first payroll month,
                        // nothing has been paid against this one and the delete goes ahead.
                        if (temp != null)
                        {
                            if (temp.Id == sa_entity.Id)
                            {
                                ExMessageBox.Show("Mức lương đầu tiên cho nhân viên này đã được dùng trả lương, do vậy không thể xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                businessServices.DeleteSalary(sa_entity);
                            }
                        }
                        else
                        {
                            businessServices.DeleteSalary(sa_entity);
                        }
                    }
                    else
                    {
                        businessServices.DeleteSalary(sa_entity);
                    }

                }
                else
                {
                    businessServices.DeleteSalary(sa_entity);
                }
            }
            catch (CommonException e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region CheckDateBeforeInsert
        /// <summary>
        /// Returns true when any of the employee's entries, fetched fresh from the service, has the
        /// same month and year as the picker. With no entries, or with an empty picker, it returns
        /// false. The comparison reads the picker directly.
        /// </summary>
        private bool checkDate(DateTime datetime)
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            IList<SalaryEntity> list = businessServices.SelectAllSalaryOfEmployee(employee_entity.Id);
            bool checkResult = false;

            if (list.Count == 0) return checkResult;

            for (int i = 0; i < list.Count; i++)
            {
                if (dTP_DateSetting.Value.HasValue == false) checkResult = false;
                else
                {
                    if (dTP_DateSetting.Value.Value.Year == list[i].StartYear && dTP_DateSetting.Value.Value.Month == list[i].StartMonth)
                    {
                        checkResult = true;
                    }
                }
            }
            return checkResult;
        }
        #endregion

        #region LoadCurrentSalaryForLvEmployee
        /// <summary>
        /// Finds the employee's row by id and rewrites its current-salary cell using the salary
        /// that applies in the current month (SalaryByDateTime). It stops at the first match, and
        /// nothing changes if the employee has no row.
        /// </summary>
        private void LoadCurrentSalaryForLvEmployee(EmployeeEntity entity)
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();
            try
            {
                EmployeeEntity emp = null;
                decimal sal_salary = 0;

                if (lv_Employee.Items.Count > 0)
                {
                    for (int i = 0; i < lv_Employee.Items.Count; i++)
                    {
                        emp = lv_Employee.Items[i].Tag as EmployeeEntity;

                        if (emp.Id == entity.Id)
                        {
                            sal_salary = businessServices.SalaryByDateTime(entity, DateTime.Now.Month, DateTime.Now.Year);
                            String str = "0";
                            FunctionCommon.ModifyNumber(Convert.ToString(sal_salary), ref str);

                            lv_Employee.Items[i].SubItems[CURRENT_SALARY].Text = str;
                            break;
                        }
                    }
                }
            }
            catch (CommonException e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(e), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Event Controls
        #region Save
        /// <summary>
        /// Checks the input in order: the amount is not empty, it parses and is not negative, and a
        /// date is present for an insert. Then it branches on isModifying. When a check fails the
        /// form stays in edit mode so the user can correct the value.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();

            if (txt_Salary.Text == "")
            {
                ExMessageBox.Show("Bạn hãy nhập mức lương cho nhân viên này!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_Salary.Focus();
            }
            else
            {
                // A value that cannot be read as a decimal is refused like a negative amount; zero
                // is accepted.
                decimal amount;
                if (!decimal.TryParse(txt_Salary.Text.Trim(), out amount) || amount < 0)
                {
                    ExMessageBox.Show("Mức lương phải lớn hơn hoặc bằng 0. !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txt_Salary.Text = "";
                    txt_Salary.Focus();
                }
                else
                {
                    // Insert path: the picker's month must not already have an entry for this
                    // employee, because checkDate refuses duplicates.
                    if (isModifying == false)
                    {
                        if (dTP_DateSetting.Value.HasValue == false)
                        {
                            ExMessageBox.Show("Thời gian áp dụng không để trống, bạn phải nhập thời gian áp dụng!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            dTP_DateSetting.Focus();
                        }
                        else
                        {
                            if (checkDate(dTP_DateSetting.Value.Value) == false)
                            {
                                InsertSalary();
                                EnableControls(false);
                            }
                            else
                            {
                                ExMessageBox.Show("Thời gian áp dụng mức lương này đã có\r\nkhông thể tạo thêm!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                dTP_DateSetting.Focus();
                            }
                        }
                    }
                    else
                    {
                        // Editing the employee's first entry: its start may stay in place or move
                        // earlier, but moving it later is refused and the picker is reset to the
                        // stored month.
                        if (sa_entity.Id == businessServices.SalaryEntityFirstSalaryOfEmployee(employee_entity).Id)
                        {
                            // Tests whether the picker is later than the first entry's month.
                            // Example: the first entry is in month 3 of year Y; month 5 of Y is
                            // later and is refused, while month 1 of Y goes on to the update.
                            if (dTP_DateSetting.Value.Value.Year > businessServices.DateTimeFirstSalaryOfEmployee(employee_entity).Year
                                || (dTP_DateSetting.Value.Value.Year == businessServices.DateTimeFirstSalaryOfEmployee(employee_entity).Year && dTP_DateSetting.Value.Value.Month > businessServices.DateTimeFirstSalaryOfEmployee(employee_entity).Month))
                            {
                                // The refusal message depends on CheckDateTimeExistSalary for the
                                // entry's stored month. The second message names the month and
                                // year returned by CheckDateTimeFirstPayrollSalary.
                                if (businessServices.CheckDateTimeExistSalary(employee_entity, sa_entity.StartMonth, sa_entity.StartYear))
                                {
                                    ExMessageBox.Show("Đây là mức lương đầu tiên, đã được sử dụng, không thể thay đổi thời gian thiết lập!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    dTP_DateSetting.Value = Convert.ToDateTime(sa_entity.StartMonth.ToString() + "-" + sa_entity.StartYear.ToString());
                                }
                                else
                                {
                                    ExMessageBox.Show("Đây là mức lương đầu tiên, chỉ có thể thay đổi thời gian thiết lập đến tháng "
                                        + businessServices.CheckDateTimeFirstPayrollSalary(employee_entity).Month + " năm "
                                        + businessServices.CheckDateTimeFirstPayrollSalary(employee_entity).Year + ","
                                        + "\r\n vì ở thời điểm này nhân viên đã nhận lương", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    dTP_DateSetting.Value = Convert.ToDateTime(sa_entity.StartMonth.ToString() + "-" + sa_entity.StartYear.ToString());
                                }
                            }
                            else
                            {
                                UpdateSalary();
                                EnableControls(false);
                            }
                        }
                        else
                        {

                            // Other entries: a changed month that already has an entry leads to a
                            // merge offer, and a changed month with no entry, or an unchanged
                            // month, is a plain update.
                            if (dTP_DateSetting.Value.Value.Month != sa_entity.StartMonth || dTP_DateSetting.Value.Value.Year != sa_entity.StartYear)
                            {
                                if (businessServices.CheckSalaryOfEmployeeByDateTime(employee_entity, dTP_DateSetting.Value.Value.Month, dTP_DateSetting.Value.Value.Year))
                                {
                                    // If the entry found for the target month is this same entry,
                                    // neither branch runs and the form stays in edit mode.
                                    if (sa_entity.Id != businessServices.SalaryOfEmployeebyDateTime(employee_entity, dTP_DateSetting.Value.Value.Month, dTP_DateSetting.Value.Value.Year).Id)
                                    {
                                        DialogResult rs = ExMessageBox.Show("Mức lương ở thời điểm này đã có, bạn muốn thay đổi mức lương?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (rs == DialogResult.Yes)
                                        {
                                            // Values are captured before DeleteSalary runs, and
                                            // the update uses these captured values instead of
                                            // reading the editor.
                                            decimal newsalary = Convert.ToDecimal(txt_Salary.Text.Replace(".", ""));
                                            int month = dTP_DateSetting.Value.Value.Month;
                                            int year = dTP_DateSetting.Value.Value.Year;
                                            string des = txt_Description.Text;
                                            DeleteSalary();
                                            // sa_entity is pointed at the surviving entry in the
                                            // target month so the UpdateSalary below writes onto
                                            // it and not onto the deleted one.
                                            sa_entity = businessServices.SalaryOfEmployeebyDateTime(employee_entity, month, year);
                                            UpdateSalary(newsalary, des, month, year);
                                            EnableControls(false);
                                        }
                                    }
                                }
                                else
                                {
                                    UpdateSalary();
                                    EnableControls(false);
                                }
                            }
                            else
                            {
                                UpdateSalary();
                                EnableControls(false);
                            }
                        }

                    }

                }
            }
            // Runs after every path, including the validation failures that stay in edit mode.
            // Both lists are sorted again because saving may have changed their cells.
            Function.endEdit();
            lv_Employee.ReSort();
            lv_SalaryOfEmployee.ReSort();

        }
        #endregion

        #region Cancel
        /// <summary>
        /// Leaves edit mode without reloading the editor, so the typed values stay visible until
        /// the next selection change reloads them.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            EnableControls(false);
            Function.endEdit();
        }
        #endregion

        #region Add
        private void bt_Add_Click(object sender, EventArgs e)
        {
            EnableControls(true);
            // isModifying = false makes the save handler insert. The fields are cleared and the
            // month defaults to today.
            isModifying = false;
            txt_Salary.Text = "";
            txt_Description.Text = "";
            dTP_DateSetting.Value = DateTime.Now;
            // Paired with the Function.endEdit calls in the save and cancel handlers.
            Function.startEdit();
        }
        #endregion

        #region Modify
        /// <summary>
        /// The editor already shows the selected entry through LoadSalaryInfor, so only the mode is
        /// switched. Both lists are then disabled, which keeps sa_entity fixed until save or
        /// cancel.
        /// </summary>
        private void bt_Modify_Click(object sender, EventArgs e)
        {
            if (lv_Employee.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn nhân viên cần thay đổi mức lương!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lv_Employee.Focus();
            }
            else
            {
                if (lv_SalaryOfEmployee.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn mức lương cần thay đổi!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lv_SalaryOfEmployee.Focus();
                }
                else
                {
                    EnableControls(true);
                    // isModifying = true tells the save handler to update the selected entry rather
                    // than insert a new one.
                    isModifying = true;
                    Function.startEdit();
                }
            }

        }
        #endregion

        #region Delete
        /// <summary>
        /// Needs a selected employee and salary row and asks for confirmation. DeleteSalary can
        /// still refuse the employee's first entry once payroll has used it.
        /// </summary>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            if (lv_Employee.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn nhân viên cần thay đổi mức lương!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lv_Employee.Focus();
            }
            else
            {
                if (lv_SalaryOfEmployee.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn mức lương cần thay đổi!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lv_SalaryOfEmployee.Focus();
                }
                else
                {
                    DialogResult rs = ExMessageBox.Show("Bạn có chắc là xóa mức lương này?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (rs == DialogResult.Yes)
                    {
                        DeleteSalary();
                        EnableControls(false);
                    }
                }

            }

        }
        #endregion
        #endregion
        /// <summary>
        /// For each payroll of the employee, the expected amount is the salary in that payroll
        /// month plus the additional sums minus the subtracted sums. The payroll is written back
        /// only when the stored amount differs. This method has no try/catch, so service exceptions
        /// go to whoever raised the monitor event.
        /// </summary>
        private void ResetPayroll(EmployeeEntity entity)
        {
            AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessServices = servicesFactory.CreateBusinessServices();

            IList<PayrollEntity> list = businessServices.SelectAllPayrollOfEmployee(entity);

            decimal amount = 0;
            decimal additional = 0;
            decimal subtract = 0;
            decimal sal_salary = 0;
            PayrollEntity pay_entity = null;
            for (int i = 0; i < list.Count; i++)
            {
                pay_entity = list[i];
                amount = list[i].Amount;
                additional = businessServices.SumAdditionalPayroll(entity, list[i].MonthPayroll, list[i].YearPayroll);
                subtract = businessServices.SumSubtractPayroll(entity, list[i].MonthPayroll, list[i].YearPayroll);
                sal_salary = businessServices.SalaryByDateTime(entity, list[i].MonthPayroll, list[i].YearPayroll);

                // Example: salary 5,000,000, additional 300,000, subtract 100,000 gives 5,200,000.
                // A stored amount of 5,000,000 is then updated, while 5,200,000 is left as it is.
                if (amount != sal_salary + additional - subtract)
                {
                    pay_entity.Amount = sal_salary + additional - subtract;
                    businessServices.UpdatePayroll(pay_entity);
                }
            }
            
        }
    }
}
