/*
 * Dialog that lists one employee's salary levels, each with a row number, the formatted amount and
 * the month and year it applies from. LoadData fills the read-only employee fields from the entity
 * given to the constructor and fetches the full salary list. It keeps that list in salary_list so
 * later actions can show it again without another call. With cb_Time checked, the Search button
 * asks the services for salaries in the chosen month range, and cb_Show restores the cached full
 * list. CommonException and other exceptions from loading or searching are shown in a message box
 * instead of escaping the handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using BaseImplementModule.Commons.Module;
using Entities;
using ISevicesLib.Factories;
using AppcationExceptions;
using SupportLibrary.Forms;
using Translator;
using Communication.Commons.Defines;

namespace EmployeeManager.Functions.Forms
{
    public class ChiTietMucLuongForm : BaseDialog
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_EmployeeID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Name;
        private ExControls.ExDateTimePicker dTP_StartDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private ExControls.ExDateTimePicker dTP_EndDate;
        private System.Windows.Forms.Button bt_Search;
        private ListViewSorter.ExListViewSorter lv_Salary;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.CheckBox cb_Show;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cb_Time;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The employee whose salaries are shown. It is set only by the one-argument constructor
        /// and stays null after the parameterless one.
        /// </summary>
        private EmployeeEntity entity = null;
        /// <summary>
        /// Starts empty, so cb_Show and an unfiltered search have a list to show even before
        /// LoadData replaces it.
        /// </summary>
        private IList<SalaryEntity> salary_list = new List<SalaryEntity>();
        #region Method
        public ChiTietMucLuongForm()
        {
            InitializeComponent();
            this.FunctionID = Commons.Constants.CHITIETMUCLUONG_ID;
        }

        public ChiTietMucLuongForm(EmployeeEntity employee_entity )
        {
            InitializeComponent();
            entity = employee_entity;
            this.FunctionID = Commons.Constants.CHITIETMUCLUONG_ID;
        }

        public override void connectHandler()
        {
            Setting();
            base.connectHandler();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        private void Setting()
        {
            // Column 0 sorts as integers, so row 10 comes after row 9 and not after row 1. Column
            // 2 sorts as month-year to match the "month - year" text that LoadAllSalary writes.
            lv_Salary.setColumnStyle(0, ListViewSorter.HeaderStyles.Int);
            lv_Salary.setColumnStyle(1, ListViewSorter.HeaderStyles.String);
            lv_Salary.setColumnStyle(2, ListViewSorter.HeaderStyles.MonthYear);
        }

        /// <summary>
        /// Tải dữ liệu
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Both pickers start at today, so an unchanged range searches only the current
                // month.
                dTP_EndDate.Value = DateTime.Now;
                dTP_StartDate.Value = DateTime.Now;


                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();
                //Load thông tin nhân viên

                txt_EmployeeID.Text = FunctionCommon.IntIdToString(entity.Id);
                txt_Name.Text = entity.FullName;

                //Lấy danh sách mức lương của nhân viên
                salary_list = businessServices.SelectAllSalaryOfEmployee(entity.Id);
                // Rows are numbered from 1 in the order the services return them, and ReSort then
                // applies the list's current sort.
                LoadAllSalary(salary_list);
                //BỏTimTheoThoiGian
                CheckByTime(false);
                lv_Salary.ReSort();

                //Hien thi thong tin cua nguoi dang dang nhap
                if (Module.Mainframe.getUser() != null)
                {
                    // Clears the dialog's own title and shows the logged-in user's name and group
                    // in the main window caption.
                    Text = "";
                    this.Module.Mainframe.setCaptionWindow("Tài khoản: " + Module.Mainframe.getUser().Employee.FullName + "(" + Module.Mainframe.getUser().Group.GroupName + ")");
                }

            }
            catch (CommonException ex)
            {
                // CommonException messages go through the translator; any other exception falls
                // through to the general message below.
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Kiểm tra và ẩn hiện tìm theo thời giant
        /// </summary>
        /// <param name="value"></param>
        public void CheckByTime(bool value)
        {
            if (value == false)
            {
                // Setting Checked raises cb_Time_CheckedChanged only when the value actually
                // changes, so the call back into this method ends after one round.
                cb_Time.Checked = false;
                dTP_StartDate.Enabled = false;
                dTP_EndDate.Enabled = false;
            }
            else
            {
                cb_Time.Checked = true;
                dTP_StartDate.Enabled = true;
                dTP_EndDate.Enabled = true;
            }
        }

        /// <summary>
        /// Thêm tất cả dữ liệu vào danh sách
        /// </summary>
        /// <param name="list"></param>
        public void LoadAllSalary(IList<SalaryEntity> list)
        {
            ListViewItem item = null;
            // This local variable hides the entity field inside this method.
            SalaryEntity entity = null;
            // The list is rebuilt from scratch, so an empty input leaves the view empty.
            lv_Salary.Items.Clear();

            for (int i = 0; i < list.Count; i++)
            {
                entity = list[i];
                // ModifyNumber receives this by ref and may replace it with the formatted amount.
                string strSalary = "0";
                FunctionCommon.ModifyNumber(entity.Salary.ToString(),ref strSalary);
                // For StartMonth 3, the third column reads "3 - " followed by StartYear.
                item = new ListViewItem(new string[]{Convert.ToString(i+1),strSalary,entity.StartMonth+" - "+entity.StartYear});
                // Keeping the SalaryEntity in Tag lets a row be mapped back to its record.
                item.Tag = entity;
                lv_Salary.Items.Add(item);
            }
        }
        #endregion

        #region Event

        private void cb_Time_CheckedChanged(object sender, EventArgs e)
        {
            CheckByTime(cb_Time.Checked);
        }

        private void bt_Search_Click(object sender, EventArgs e)
        {
            // The services are created outside the try block, so a failure here is not caught by
            // the handlers below.
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

            try
            {
                IList<SalaryEntity> list;
                if (cb_Time.Checked == false)
                {
                    // Without the time filter, the search shows the list cached by LoadData again
                    // and makes no service call.
                    list = salary_list;
                }
                else
                {
                    //kiem tra khoang ngay tim kiem
                    if ((dTP_StartDate.Value > dTP_EndDate.Value))
                    {
                        ExMessageBox.Show("Bạn hãy điều chỉnh lại ngày tháng!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dTP_StartDate.Focus();
                        return;
                    }
                    else
                    {
                        int start_month = 0, start_year = 0, end_month = 0, end_year = 0;
                        // If either picker is empty, the comparison above is false and all four
                        // parts stay 0 for the service call.
                        if ((dTP_StartDate.Value != null && dTP_EndDate.Value != null))
                        {
                            // Only month and year reach the service, so the day is dropped: a
                            // range from the 20th of the third month to the 5th of the fourth asks
                            // for months 3 to 4.
                            start_month = dTP_StartDate.Value.Value.Month;
                            start_year = dTP_StartDate.Value.Value.Year;
                            end_month = dTP_EndDate.Value.Value.Month;
                            end_year = dTP_EndDate.Value.Value.Year;
                        }
                        // Passes the whole employee entity, whereas LoadData passes only its Id.
                        list = businessServices.SelectAllSalaryOfEmployeeByTime(entity, start_month, start_year, end_month, end_year);
                    }
                }
                LoadAllSalary(list);
                // Unchecks cb_Show so that checking it again raises CheckedChanged and restores
                // the full list.
                cb_Show.Checked = false;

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

        private void cb_Show_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking does nothing, so the filtered rows stay until the next search or check.
            if (cb_Show.Checked == true)
            {
                LoadAllSalary(salary_list);
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires cb_Time, cb_Show and bt_Search to their
        /// handlers. lv_Salary starts with ascending sorting, full-row and single selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_EmployeeID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.dTP_StartDate = new ExControls.ExDateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dTP_EndDate = new ExControls.ExDateTimePicker();
            this.lv_Salary = new ListViewSorter.ExListViewSorter();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cb_Show = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_Time = new System.Windows.Forms.CheckBox();
            this.bt_Search = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mã nhân viên";
            // 
            // txt_EmployeeID
            // 
            this.txt_EmployeeID.Location = new System.Drawing.Point(84, 13);
            this.txt_EmployeeID.Name = "txt_EmployeeID";
            this.txt_EmployeeID.ReadOnly = true;
            this.txt_EmployeeID.Size = new System.Drawing.Size(106, 20);
            this.txt_EmployeeID.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Họ tên nhân viên";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(303, 13);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.ReadOnly = true;
            this.txt_Name.Size = new System.Drawing.Size(259, 20);
            this.txt_Name.TabIndex = 1;
            // 
            // dTP_StartDate
            // 
            this.dTP_StartDate.Location = new System.Drawing.Point(187, 40);
            this.dTP_StartDate.Name = "dTP_StartDate";
            this.dTP_StartDate.Size = new System.Drawing.Size(95, 20);
            this.dTP_StartDate.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(135, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Từ ngày";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(300, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Đến ngày";
            // 
            // dTP_EndDate
            // 
            this.dTP_EndDate.Location = new System.Drawing.Point(363, 40);
            this.dTP_EndDate.Name = "dTP_EndDate";
            this.dTP_EndDate.Size = new System.Drawing.Size(95, 20);
            this.dTP_EndDate.TabIndex = 3;
            // 
            // lv_Salary
            // 
            this.lv_Salary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Salary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2});
            this.lv_Salary.FullRowSelect = true;
            this.lv_Salary.HideSelection = false;
            this.lv_Salary.Location = new System.Drawing.Point(12, 121);
            this.lv_Salary.MultiSelect = false;
            this.lv_Salary.Name = "lv_Salary";
            this.lv_Salary.Size = new System.Drawing.Size(568, 290);
            this.lv_Salary.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Salary.TabIndex = 2;
            this.lv_Salary.UseCompatibleStateImageBehavior = false;
            this.lv_Salary.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "STT";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mức lương";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 222;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tháng áp dụng";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 165;
            // 
            // cb_Show
            // 
            this.cb_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Show.AutoSize = true;
            this.cb_Show.Location = new System.Drawing.Point(502, 98);
            this.cb_Show.Name = "cb_Show";
            this.cb_Show.Size = new System.Drawing.Size(78, 17);
            this.cb_Show.TabIndex = 1;
            this.cb_Show.Text = "Hiện tất cả";
            this.cb_Show.UseVisualStyleBackColor = true;
            this.cb_Show.CheckedChanged += new System.EventHandler(this.cb_Show_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_EmployeeID);
            this.groupBox1.Controls.Add(this.cb_Time);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_Name);
            this.groupBox1.Controls.Add(this.bt_Search);
            this.groupBox1.Controls.Add(this.dTP_EndDate);
            this.groupBox1.Controls.Add(this.dTP_StartDate);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tìm kiếm";
            // 
            // cb_Time
            // 
            this.cb_Time.AutoSize = true;
            this.cb_Time.Location = new System.Drawing.Point(6, 43);
            this.cb_Time.Name = "cb_Time";
            this.cb_Time.Size = new System.Drawing.Size(123, 17);
            this.cb_Time.TabIndex = 3;
            this.cb_Time.Text = "Tìm theo ngày tháng";
            this.cb_Time.UseVisualStyleBackColor = true;
            this.cb_Time.CheckedChanged += new System.EventHandler(this.cb_Time_CheckedChanged);
            // 
            // bt_Search
            // 
            this.bt_Search.Image = global::EmployeeManager.Properties.Resources.Zoom_16x16;
            this.bt_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Search.Location = new System.Drawing.Point(487, 39);
            this.bt_Search.Name = "bt_Search";
            this.bt_Search.Size = new System.Drawing.Size(75, 23);
            this.bt_Search.TabIndex = 4;
            this.bt_Search.Text = "Tìm";
            this.bt_Search.UseVisualStyleBackColor = true;
            this.bt_Search.Click += new System.EventHandler(this.bt_Search_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(487, 422);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Đơn vị tiền: VND";
            // 
            // ChiTietMucLuongForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 423);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cb_Show);
            this.Controls.Add(this.lv_Salary);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ChiTietMucLuongForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chi tiết mức lương";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
