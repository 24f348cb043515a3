namespace EmployeeManager.Functions.Forms
{
    partial class EmployeeManagerForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_Employee = new System.Windows.Forms.ListView();
            this.col_EmployeeID = new System.Windows.Forms.ColumnHeader();
            this.col_FullName = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_EmployeeInfor = new System.Windows.Forms.GroupBox();
            this.txt_Phone = new WindowsControlLibrary1.ControlNumberEdit();
            this.txt_Mobiphone = new WindowsControlLibrary1.ControlNumberEdit();
            this.txt_IdentCard = new WindowsControlLibrary1.ControlNumberEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.pnl_Color = new System.Windows.Forms.Panel();
            this.bt_ColorSelect = new System.Windows.Forms.Button();
            this.bt_SalaryDetail = new System.Windows.Forms.Button();
            this.dTP_Birthday = new ExControls.ExDateTimePicker();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.txt_FirstName = new System.Windows.Forms.TextBox();
            this.bt_DeletePicture = new System.Windows.Forms.Button();
            this.dTP_DateJoin = new ExControls.ExDateTimePicker();
            this.txt_Address = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbb_Sex = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_Salary = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_Email = new System.Windows.Forms.TextBox();
            this.txt_NativeCountry = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.bt_Browse = new System.Windows.Forms.Button();
            this.pn_Picture = new System.Windows.Forms.Panel();
            this.txt_Path = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_EmployeeID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_AccountManager = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Add = new System.Windows.Forms.Button();
            this.grb_AccountInfo = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbb_Group = new System.Windows.Forms.ComboBox();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_User = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cb_createAccount = new System.Windows.Forms.CheckBox();
            this.gb_EmployeeInfor.SuspendLayout();
            this.grb_AccountInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_Employee
            // 
            this.lv_Employee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lv_Employee.AutoArrange = false;
            this.lv_Employee.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_EmployeeID,
            this.col_FullName});
            this.lv_Employee.FullRowSelect = true;
            this.lv_Employee.HideSelection = false;
            this.lv_Employee.Location = new System.Drawing.Point(3, 45);
            this.lv_Employee.MultiSelect = false;
            this.lv_Employee.Name = "lv_Employee";
            this.lv_Employee.Size = new System.Drawing.Size(263, 493);
            this.lv_Employee.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Employee.TabIndex = 1;
            this.lv_Employee.UseCompatibleStateImageBehavior = false;
            this.lv_Employee.View = System.Windows.Forms.View.Details;
            this.lv_Employee.SelectedIndexChanged += new System.EventHandler(this.lv_Employee_SelectedIndexChanged);
            // 
            // col_EmployeeID
            // 
            this.col_EmployeeID.Text = "Mã";
            this.col_EmployeeID.Width = 81;
            // 
            // col_FullName
            // 
            this.col_FullName.Text = "Họ tên nhân viên";
            this.col_FullName.Width = 175;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Danh sách nhân viên";
            // 
            // gb_EmployeeInfor
            // 
            this.gb_EmployeeInfor.Controls.Add(this.txt_Phone);
            this.gb_EmployeeInfor.Controls.Add(this.txt_Mobiphone);
            this.gb_EmployeeInfor.Controls.Add(this.txt_IdentCard);
            this.gb_EmployeeInfor.Controls.Add(this.label17);
            this.gb_EmployeeInfor.Controls.Add(this.pnl_Color);
            this.gb_EmployeeInfor.Controls.Add(this.bt_ColorSelect);
            this.gb_EmployeeInfor.Controls.Add(this.bt_SalaryDetail);
            this.gb_EmployeeInfor.Controls.Add(this.dTP_Birthday);
            this.gb_EmployeeInfor.Controls.Add(this.txt_Name);
            this.gb_EmployeeInfor.Controls.Add(this.txt_FirstName);
            this.gb_EmployeeInfor.Controls.Add(this.bt_DeletePicture);
            this.gb_EmployeeInfor.Controls.Add(this.dTP_DateJoin);
            this.gb_EmployeeInfor.Controls.Add(this.txt_Address);
            this.gb_EmployeeInfor.Controls.Add(this.label14);
            this.gb_EmployeeInfor.Controls.Add(this.cbb_Sex);
            this.gb_EmployeeInfor.Controls.Add(this.label11);
            this.gb_EmployeeInfor.Controls.Add(this.txt_Salary);
            this.gb_EmployeeInfor.Controls.Add(this.label15);
            this.gb_EmployeeInfor.Controls.Add(this.txt_Email);
            this.gb_EmployeeInfor.Controls.Add(this.txt_NativeCountry);
            this.gb_EmployeeInfor.Controls.Add(this.label8);
            this.gb_EmployeeInfor.Controls.Add(this.label10);
            this.gb_EmployeeInfor.Controls.Add(this.bt_Browse);
            this.gb_EmployeeInfor.Controls.Add(this.pn_Picture);
            this.gb_EmployeeInfor.Controls.Add(this.txt_Path);
            this.gb_EmployeeInfor.Controls.Add(this.label9);
            this.gb_EmployeeInfor.Controls.Add(this.label7);
            this.gb_EmployeeInfor.Controls.Add(this.label6);
            this.gb_EmployeeInfor.Controls.Add(this.label5);
            this.gb_EmployeeInfor.Controls.Add(this.label16);
            this.gb_EmployeeInfor.Controls.Add(this.label13);
            this.gb_EmployeeInfor.Controls.Add(this.label12);
            this.gb_EmployeeInfor.Controls.Add(this.label4);
            this.gb_EmployeeInfor.Controls.Add(this.label3);
            this.gb_EmployeeInfor.Controls.Add(this.txt_EmployeeID);
            this.gb_EmployeeInfor.Controls.Add(this.label2);
            this.gb_EmployeeInfor.Location = new System.Drawing.Point(272, 45);
            this.gb_EmployeeInfor.Name = "gb_EmployeeInfor";
            this.gb_EmployeeInfor.Size = new System.Drawing.Size(492, 386);
            this.gb_EmployeeInfor.TabIndex = 5;
            this.gb_EmployeeInfor.TabStop = false;
            this.gb_EmployeeInfor.Text = "Thông tin chung";
            // 
            // txt_Phone
            // 
            this.txt_Phone.AutoSize = true;
            this.txt_Phone.Location = new System.Drawing.Point(251, 175);
            this.txt_Phone.Name = "txt_Phone";
            this.txt_Phone.ReadOnly = false;
            this.txt_Phone.Size = new System.Drawing.Size(235, 21);
            this.txt_Phone.TabIndex = 8;
            // 
            // txt_Mobiphone
            // 
            this.txt_Mobiphone.AutoSize = true;
            this.txt_Mobiphone.Location = new System.Drawing.Point(252, 150);
            this.txt_Mobiphone.Name = "txt_Mobiphone";
            this.txt_Mobiphone.ReadOnly = false;
            this.txt_Mobiphone.Size = new System.Drawing.Size(234, 21);
            this.txt_Mobiphone.TabIndex = 7;
            // 
            // txt_IdentCard
            // 
            this.txt_IdentCard.AutoSize = true;
            this.txt_IdentCard.Location = new System.Drawing.Point(252, 71);
            this.txt_IdentCard.Name = "txt_IdentCard";
            this.txt_IdentCard.ReadOnly = false;
            this.txt_IdentCard.Size = new System.Drawing.Size(234, 21);
            this.txt_IdentCard.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 360);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 13);
            this.label17.TabIndex = 22;
            this.label17.Text = "Màu đại diện";
            // 
            // pnl_Color
            // 
            this.pnl_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Color.Location = new System.Drawing.Point(111, 357);
            this.pnl_Color.Name = "pnl_Color";
            this.pnl_Color.Size = new System.Drawing.Size(294, 20);
            this.pnl_Color.TabIndex = 17;
            // 
            // bt_ColorSelect
            // 
            this.bt_ColorSelect.Image = global::EmployeeManager.Properties.Resources.md_04_01_logo_on;
            this.bt_ColorSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_ColorSelect.Location = new System.Drawing.Point(411, 355);
            this.bt_ColorSelect.Name = "bt_ColorSelect";
            this.bt_ColorSelect.Size = new System.Drawing.Size(75, 23);
            this.bt_ColorSelect.TabIndex = 18;
            this.bt_ColorSelect.Text = "Chọn màu";
            this.bt_ColorSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_ColorSelect.UseVisualStyleBackColor = true;
            this.bt_ColorSelect.Click += new System.EventHandler(this.bt_ColorSelect_Click);
            // 
            // bt_SalaryDetail
            // 
            this.bt_SalaryDetail.Image = global::EmployeeManager.Properties.Resources.Info_16x16;
            this.bt_SalaryDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SalaryDetail.Location = new System.Drawing.Point(282, 329);
            this.bt_SalaryDetail.Name = "bt_SalaryDetail";
            this.bt_SalaryDetail.Size = new System.Drawing.Size(75, 23);
            this.bt_SalaryDetail.TabIndex = 16;
            this.bt_SalaryDetail.Text = "Chi tiết";
            this.bt_SalaryDetail.UseVisualStyleBackColor = true;
            this.bt_SalaryDetail.Click += new System.EventHandler(this.bt_SalaryDetail_Click);
            // 
            // dTP_Birthday
            // 
            this.dTP_Birthday.Location = new System.Drawing.Point(251, 98);
            this.dTP_Birthday.Name = "dTP_Birthday";
            this.dTP_Birthday.Size = new System.Drawing.Size(102, 20);
            this.dTP_Birthday.TabIndex = 4;
            this.dTP_Birthday.Value = null;
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(390, 46);
            this.txt_Name.MaxLength = 50;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(97, 20);
            this.txt_Name.TabIndex = 2;
            // 
            // txt_FirstName
            // 
            this.txt_FirstName.Location = new System.Drawing.Point(252, 46);
            this.txt_FirstName.MaxLength = 50;
            this.txt_FirstName.Name = "txt_FirstName";
            this.txt_FirstName.Size = new System.Drawing.Size(105, 20);
            this.txt_FirstName.TabIndex = 1;
            // 
            // bt_DeletePicture
            // 
            this.bt_DeletePicture.Enabled = false;
            this.bt_DeletePicture.Image = global::EmployeeManager.Properties.Resources.Close_16x16;
            this.bt_DeletePicture.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_DeletePicture.Location = new System.Drawing.Point(39, 225);
            this.bt_DeletePicture.Name = "bt_DeletePicture";
            this.bt_DeletePicture.Size = new System.Drawing.Size(75, 25);
            this.bt_DeletePicture.TabIndex = 10;
            this.bt_DeletePicture.Text = "Xóa ảnh";
            this.bt_DeletePicture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_DeletePicture.UseVisualStyleBackColor = true;
            this.bt_DeletePicture.Visible = false;
            this.bt_DeletePicture.Click += new System.EventHandler(this.bt_DeletePicture_Click);
            // 
            // dTP_DateJoin
            // 
            this.dTP_DateJoin.Location = new System.Drawing.Point(251, 124);
            this.dTP_DateJoin.Name = "dTP_DateJoin";
            this.dTP_DateJoin.Size = new System.Drawing.Size(102, 20);
            this.dTP_DateJoin.TabIndex = 6;
            this.dTP_DateJoin.Value = null;
            // 
            // txt_Address
            // 
            this.txt_Address.Location = new System.Drawing.Point(111, 305);
            this.txt_Address.MaxLength = 100;
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.Size = new System.Drawing.Size(375, 20);
            this.txt_Address.TabIndex = 14;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(168, 75);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "CMND";
            // 
            // cbb_Sex
            // 
            this.cbb_Sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Sex.FormattingEnabled = true;
            this.cbb_Sex.Items.AddRange(new object[] {
            "Nữ",
            "Nam"});
            this.cbb_Sex.Location = new System.Drawing.Point(418, 97);
            this.cbb_Sex.Name = "cbb_Sex";
            this.cbb_Sex.Size = new System.Drawing.Size(69, 21);
            this.cbb_Sex.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 308);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Địa chỉ";
            // 
            // txt_Salary
            // 
            this.txt_Salary.Location = new System.Drawing.Point(111, 331);
            this.txt_Salary.MaxLength = 20;
            this.txt_Salary.Name = "txt_Salary";
            this.txt_Salary.ReadOnly = true;
            this.txt_Salary.Size = new System.Drawing.Size(123, 20);
            this.txt_Salary.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 334);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(94, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Mức lương hiện tại";
            // 
            // txt_Email
            // 
            this.txt_Email.Location = new System.Drawing.Point(251, 202);
            this.txt_Email.MaxLength = 50;
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.Size = new System.Drawing.Size(235, 20);
            this.txt_Email.TabIndex = 9;
            // 
            // txt_NativeCountry
            // 
            this.txt_NativeCountry.Location = new System.Drawing.Point(111, 279);
            this.txt_NativeCountry.MaxLength = 100;
            this.txt_NativeCountry.Name = "txt_NativeCountry";
            this.txt_NativeCountry.Size = new System.Drawing.Size(375, 20);
            this.txt_NativeCountry.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(168, 207);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Hòm thư (email)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 282);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Nguyên quán";
            // 
            // bt_Browse
            // 
            this.bt_Browse.Image = global::EmployeeManager.Properties.Resources.up;
            this.bt_Browse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Browse.Location = new System.Drawing.Point(411, 250);
            this.bt_Browse.Name = "bt_Browse";
            this.bt_Browse.Size = new System.Drawing.Size(75, 23);
            this.bt_Browse.TabIndex = 12;
            this.bt_Browse.Text = "Chọn ảnh";
            this.bt_Browse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Browse.UseVisualStyleBackColor = true;
            this.bt_Browse.Click += new System.EventHandler(this.bt_Browse_Click);
            // 
            // pn_Picture
            // 
            this.pn_Picture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pn_Picture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_Picture.Location = new System.Drawing.Point(6, 21);
            this.pn_Picture.Name = "pn_Picture";
            this.pn_Picture.Size = new System.Drawing.Size(150, 200);
            this.pn_Picture.TabIndex = 2;
            // 
            // txt_Path
            // 
            this.txt_Path.Enabled = false;
            this.txt_Path.Location = new System.Drawing.Point(111, 251);
            this.txt_Path.MaxLength = 100;
            this.txt_Path.Name = "txt_Path";
            this.txt_Path.ReadOnly = true;
            this.txt_Path.Size = new System.Drawing.Size(294, 20);
            this.txt_Path.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 255);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Ảnh thẻ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(167, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Ngày vào làm";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(359, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Giới tính";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(167, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Ngày sinh";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(240, 334);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(36, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "(VND)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(168, 153);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Số di động";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(168, 179);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(55, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Điện thoại";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(359, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Tên";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(168, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Họ đệm";
            // 
            // txt_EmployeeID
            // 
            this.txt_EmployeeID.Location = new System.Drawing.Point(252, 20);
            this.txt_EmployeeID.MaxLength = 8;
            this.txt_EmployeeID.Name = "txt_EmployeeID";
            this.txt_EmployeeID.ReadOnly = true;
            this.txt_EmployeeID.Size = new System.Drawing.Size(78, 20);
            this.txt_EmployeeID.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(168, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Mã nhân viên";
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::EmployeeManager.Properties.Resources.Cancel_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(538, 517);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 9;
            this.bt_Cancel.Text = "Hủy bỏ";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::EmployeeManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(457, 517);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 8;
            this.bt_Save.Text = "Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_AccountManager
            // 
            this.bt_AccountManager.Image = global::EmployeeManager.Properties.Resources.info_panel_group;
            this.bt_AccountManager.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_AccountManager.Location = new System.Drawing.Point(3, 3);
            this.bt_AccountManager.Name = "bt_AccountManager";
            this.bt_AccountManager.Size = new System.Drawing.Size(96, 23);
            this.bt_AccountManager.TabIndex = 0;
            this.bt_AccountManager.Text = "Cấp tài khoản";
            this.bt_AccountManager.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_AccountManager.UseVisualStyleBackColor = true;
            this.bt_AccountManager.Click += new System.EventHandler(this.bt_AccountManager_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Modify.Image = global::EmployeeManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Modify.Location = new System.Drawing.Point(93, 544);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(84, 23);
            this.bt_Modify.TabIndex = 3;
            this.bt_Modify.Text = "Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Delete.Image = global::EmployeeManager.Properties.Resources.Delete_16x16;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Delete.Location = new System.Drawing.Point(183, 544);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(83, 23);
            this.bt_Delete.TabIndex = 4;
            this.bt_Delete.Text = "Xóa";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_Add
            // 
            this.bt_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Add.Image = global::EmployeeManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Add.Location = new System.Drawing.Point(0, 544);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(84, 23);
            this.bt_Add.TabIndex = 2;
            this.bt_Add.Text = "Thêm mới";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // grb_AccountInfo
            // 
            this.grb_AccountInfo.Controls.Add(this.label18);
            this.grb_AccountInfo.Controls.Add(this.cbb_Group);
            this.grb_AccountInfo.Controls.Add(this.txt_Password);
            this.grb_AccountInfo.Controls.Add(this.label19);
            this.grb_AccountInfo.Controls.Add(this.txt_User);
            this.grb_AccountInfo.Controls.Add(this.label20);
            this.grb_AccountInfo.Location = new System.Drawing.Point(272, 438);
            this.grb_AccountInfo.Name = "grb_AccountInfo";
            this.grb_AccountInfo.Size = new System.Drawing.Size(492, 73);
            this.grb_AccountInfo.TabIndex = 7;
            this.grb_AccountInfo.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Nhóm người dùng";
            // 
            // cbb_Group
            // 
            this.cbb_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Group.FormattingEnabled = true;
            this.cbb_Group.Location = new System.Drawing.Point(111, 43);
            this.cbb_Group.Name = "cbb_Group";
            this.cbb_Group.Size = new System.Drawing.Size(376, 21);
            this.cbb_Group.TabIndex = 2;
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(307, 17);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(179, 20);
            this.txt_Password.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(249, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(52, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Mật khẩu";
            // 
            // txt_User
            // 
            this.txt_User.Location = new System.Drawing.Point(111, 17);
            this.txt_User.Name = "txt_User";
            this.txt_User.Size = new System.Drawing.Size(137, 20);
            this.txt_User.TabIndex = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(81, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Tên đăng nhập";
            // 
            // cb_createAccount
            // 
            this.cb_createAccount.AutoSize = true;
            this.cb_createAccount.Location = new System.Drawing.Point(278, 437);
            this.cb_createAccount.Name = "cb_createAccount";
            this.cb_createAccount.Size = new System.Drawing.Size(118, 17);
            this.cb_createAccount.TabIndex = 6;
            this.cb_createAccount.Text = "Thông tin tài khoản";
            this.cb_createAccount.UseVisualStyleBackColor = true;
            this.cb_createAccount.CheckedChanged += new System.EventHandler(this.cb_createAccount_CheckedChanged);
            // 
            // EmployeeManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cb_createAccount);
            this.Controls.Add(this.grb_AccountInfo);
            this.Controls.Add(this.bt_AccountManager);
            this.Controls.Add(this.bt_Modify);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.gb_EmployeeInfor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.lv_Employee);
            this.Controls.Add(this.bt_Save);
            this.Name = "EmployeeManagerForm";
            this.Size = new System.Drawing.Size(785, 573);
            this.Load += new System.EventHandler(this.EmployeeManagerForm_Load);
            this.gb_EmployeeInfor.ResumeLayout(false);
            this.gb_EmployeeInfor.PerformLayout();
            this.grb_AccountInfo.ResumeLayout(false);
            this.grb_AccountInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lv_Employee;
        private System.Windows.Forms.ColumnHeader col_EmployeeID;
        private System.Windows.Forms.ColumnHeader col_FullName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gb_EmployeeInfor;
        private System.Windows.Forms.TextBox txt_EmployeeID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button bt_Browse;
        private System.Windows.Forms.Panel pn_Picture;
        private System.Windows.Forms.TextBox txt_Path;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_Email;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_FirstName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Address;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_NativeCountry;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_Add;
        private System.Windows.Forms.Button bt_Delete;
        private System.Windows.Forms.Button bt_Modify;
        private System.Windows.Forms.Button bt_AccountManager;
        private System.Windows.Forms.Button bt_Cancel;
        private ExControls.ExDateTimePicker dTP_DateJoin;
        private ExControls.ExDateTimePicker dTP_Birthday;
        private System.Windows.Forms.ComboBox cbb_Sex;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_Salary;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button bt_SalaryDetail;
        private System.Windows.Forms.Button bt_DeletePicture;
        private System.Windows.Forms.Panel pnl_Color;
        private System.Windows.Forms.Button bt_ColorSelect;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox grb_AccountInfo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbb_Group;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt_User;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox cb_createAccount;
        private WindowsControlLibrary1.ControlNumberEdit txt_Phone;
        private WindowsControlLibrary1.ControlNumberEdit txt_Mobiphone;
        private WindowsControlLibrary1.ControlNumberEdit txt_IdentCard;
    }
}
