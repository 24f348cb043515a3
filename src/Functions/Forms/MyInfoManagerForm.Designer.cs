namespace EmployeeManager.Functions.Forms
{
    partial class MyInfoManagerForm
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
            this.gb_Info = new System.Windows.Forms.GroupBox();
            this.gb_Password = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_EmployeeID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_FullName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Birthday = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Phone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Mobiphone = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Email = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_Address = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_Group = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_NewPassword = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_RetypePassword = new System.Windows.Forms.TextBox();
            this.bt_Save = new System.Windows.Forms.Button();
            this.gb_Info.SuspendLayout();
            this.gb_Password.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Info
            // 
            this.gb_Info.Controls.Add(this.label1);
            this.gb_Info.Controls.Add(this.txt_EmployeeID);
            this.gb_Info.Controls.Add(this.label2);
            this.gb_Info.Controls.Add(this.txt_FullName);
            this.gb_Info.Controls.Add(this.label3);
            this.gb_Info.Controls.Add(this.txt_Birthday);
            this.gb_Info.Controls.Add(this.label4);
            this.gb_Info.Controls.Add(this.txt_Phone);
            this.gb_Info.Controls.Add(this.label5);
            this.gb_Info.Controls.Add(this.txt_Mobiphone);
            this.gb_Info.Controls.Add(this.label6);
            this.gb_Info.Controls.Add(this.txt_Email);
            this.gb_Info.Controls.Add(this.label7);
            this.gb_Info.Controls.Add(this.txt_Address);
            this.gb_Info.Controls.Add(this.label8);
            this.gb_Info.Controls.Add(this.txt_UserName);
            this.gb_Info.Controls.Add(this.label9);
            this.gb_Info.Controls.Add(this.txt_Group);
            this.gb_Info.Location = new System.Drawing.Point(3, 3);
            this.gb_Info.Name = "gb_Info";
            this.gb_Info.Size = new System.Drawing.Size(492, 255);
            this.gb_Info.TabIndex = 0;
            this.gb_Info.TabStop = false;
            this.gb_Info.Text = "Thông tin cá nhân";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Mã nhân viên";
            // 
            // txt_EmployeeID
            // 
            this.txt_EmployeeID.Location = new System.Drawing.Point(111, 20);
            this.txt_EmployeeID.Name = "txt_EmployeeID";
            this.txt_EmployeeID.ReadOnly = true;
            this.txt_EmployeeID.Size = new System.Drawing.Size(375, 20);
            this.txt_EmployeeID.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Họ tên";
            // 
            // txt_FullName
            // 
            this.txt_FullName.Location = new System.Drawing.Point(111, 46);
            this.txt_FullName.Name = "txt_FullName";
            this.txt_FullName.ReadOnly = true;
            this.txt_FullName.Size = new System.Drawing.Size(375, 20);
            this.txt_FullName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 75);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Ngày sinh";
            // 
            // txt_Birthday
            // 
            this.txt_Birthday.Location = new System.Drawing.Point(111, 72);
            this.txt_Birthday.Name = "txt_Birthday";
            this.txt_Birthday.ReadOnly = true;
            this.txt_Birthday.Size = new System.Drawing.Size(375, 20);
            this.txt_Birthday.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 101);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Điện thoại";
            // 
            // txt_Phone
            // 
            this.txt_Phone.Location = new System.Drawing.Point(111, 98);
            this.txt_Phone.Name = "txt_Phone";
            this.txt_Phone.ReadOnly = true;
            this.txt_Phone.Size = new System.Drawing.Size(375, 20);
            this.txt_Phone.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 127);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Di động";
            // 
            // txt_Mobiphone
            // 
            this.txt_Mobiphone.Location = new System.Drawing.Point(111, 124);
            this.txt_Mobiphone.Name = "txt_Mobiphone";
            this.txt_Mobiphone.ReadOnly = true;
            this.txt_Mobiphone.Size = new System.Drawing.Size(375, 20);
            this.txt_Mobiphone.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 153);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Email";
            // 
            // txt_Email
            // 
            this.txt_Email.Location = new System.Drawing.Point(111, 150);
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.ReadOnly = true;
            this.txt_Email.Size = new System.Drawing.Size(375, 20);
            this.txt_Email.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 179);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Địa chỉ";
            // 
            // txt_Address
            // 
            this.txt_Address.Location = new System.Drawing.Point(111, 176);
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.ReadOnly = true;
            this.txt_Address.Size = new System.Drawing.Size(375, 20);
            this.txt_Address.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 205);
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "Tên đăng nhập";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new System.Drawing.Point(111, 202);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.ReadOnly = true;
            this.txt_UserName.Size = new System.Drawing.Size(375, 20);
            this.txt_UserName.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 231);
            this.label9.Name = "label9";
            this.label9.TabIndex = 16;
            this.label9.Text = "Nhóm";
            // 
            // txt_Group
            // 
            this.txt_Group.Location = new System.Drawing.Point(111, 228);
            this.txt_Group.Name = "txt_Group";
            this.txt_Group.ReadOnly = true;
            this.txt_Group.Size = new System.Drawing.Size(375, 20);
            this.txt_Group.TabIndex = 17;
            // 
            // gb_Password
            // 
            this.gb_Password.Controls.Add(this.label10);
            this.gb_Password.Controls.Add(this.txt_NewPassword);
            this.gb_Password.Controls.Add(this.label11);
            this.gb_Password.Controls.Add(this.txt_RetypePassword);
            this.gb_Password.Controls.Add(this.bt_Save);
            this.gb_Password.Location = new System.Drawing.Point(3, 264);
            this.gb_Password.Name = "gb_Password";
            this.gb_Password.Size = new System.Drawing.Size(492, 105);
            this.gb_Password.TabIndex = 1;
            this.gb_Password.TabStop = false;
            this.gb_Password.Text = "Đổi mật khẩu";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 23);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "Mật khẩu mới";
            // 
            // txt_NewPassword
            // 
            this.txt_NewPassword.Location = new System.Drawing.Point(111, 20);
            this.txt_NewPassword.Name = "txt_NewPassword";
            this.txt_NewPassword.MaxLength = 50;
            this.txt_NewPassword.UseSystemPasswordChar = true;
            this.txt_NewPassword.Size = new System.Drawing.Size(375, 20);
            this.txt_NewPassword.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 49);
            this.label11.Name = "label11";
            this.label11.TabIndex = 2;
            this.label11.Text = "Nhập lại mật khẩu";
            // 
            // txt_RetypePassword
            // 
            this.txt_RetypePassword.Location = new System.Drawing.Point(111, 46);
            this.txt_RetypePassword.Name = "txt_RetypePassword";
            this.txt_RetypePassword.MaxLength = 50;
            this.txt_RetypePassword.UseSystemPasswordChar = true;
            this.txt_RetypePassword.Size = new System.Drawing.Size(375, 20);
            this.txt_RetypePassword.TabIndex = 3;
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::EmployeeManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(411, 72);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 4;
            this.bt_Save.Text = "Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // MyInfoManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_Password);
            this.Controls.Add(this.gb_Info);
            this.Name = "MyInfoManagerForm";
            this.Size = new System.Drawing.Size(785, 573);
            this.gb_Info.ResumeLayout(false);
            this.gb_Info.PerformLayout();
            this.gb_Password.ResumeLayout(false);
            this.gb_Password.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Info;
        private System.Windows.Forms.GroupBox gb_Password;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_EmployeeID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_FullName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Birthday;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Phone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Mobiphone;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Email;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_Address;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_UserName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_Group;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_NewPassword;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_RetypePassword;
        private System.Windows.Forms.Button bt_Save;
    }
}
