/*
 * Hosts an employee module's function screens: a header row of command links, one per function ID,
 * and a panel whose controls the base class receives through FormContainer. Init ties each link to
 * its function through Tag and subscribes to the module's activation events. When a function
 * becomes active or inactive, the handlers find its link through that Tag and set or clear the
 * link's active state. Clicking a link asks the module to activate the matching function ID. Init
 * must run before activation events can reach the links.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Commons.Forms;
using GenericCommandLink;
using DllProductCodeGenerator;
using CommonVariables;


namespace EmployeeManager
{
    public class FormPlaceHolder : BaseImplementModule.Commons.Forms.BaseFormSpaceHolder
    {
        private System.Windows.Forms.Label lb_FunctionTitle;
        private System.Windows.Forms.Panel panel_FormHolder;
        private CommandLink bt_EmployeeManager;
        private CommandLink bt_MyInfoManager;
        private CommandLink bt_QuanLyLuong;
        private CommandLink bt_SalaryManager;
        private CommandLink bt_PaymentSalary;
        private System.ComponentModel.IContainer components = null;

        public FormPlaceHolder()
            : base()
        {
            InitializeComponent();
        }

        #region Init

        /// <summary>
        /// Each read re-applies the license check to the four header links before returning the
        /// panel's controls, so their enabled state follows the current answer of
        /// checFunctionInLicenseKey.
        /// </summary>
        public override System.Windows.Forms.Control.ControlCollection FormContainer
        {
            get
            {
                bt_EmployeeManager.Enabled = checFunctionInLicenseKey("MD_05_01");
                
                bt_PaymentSalary.Enabled =checFunctionInLicenseKey("MD_05_06") ;
                bt_SalaryManager.Enabled = checFunctionInLicenseKey("MD_05_04");
                bt_MyInfoManager.Enabled = checFunctionInLicenseKey("MD_05_02");
                
                return panel_FormHolder.Controls;
            }
        }

        private void bt_EmployeeManager_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_05_01");
        }

        private void bt_MyInfoManager_Click(object sender, EventArgs e)
        {          
            Module.activeWithFunction("MD_05_02");
        }

        private void bt_SalaryManager_Click(object sender, EventArgs e)
        {
            
            Module.activeWithFunction("MD_05_04");
            Module.CleanResource();
            Module.activeWithFunction("MD_05_04");
        }

        private void bt_PaymentSalary_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_05_06");
        }


        public override void Init()
        {
            // Tag leads from a function back to its button; the activation handlers below rely on
            // it and ignore functions whose Tag is not a CommandLink.
            Module.getFunctionWithId("MD_05_01").Tag = bt_EmployeeManager;
            Module.getFunctionWithId("MD_05_02").Tag = bt_MyInfoManager;
            Module.getFunctionWithId("MD_05_04").Tag = bt_SalaryManager;
            Module.getFunctionWithId("MD_05_06").Tag = bt_PaymentSalary;
            // Handlers are added on every Init call, so calling Init twice would subscribe each
            // handler twice.
            Module.OnActiveFunction += new EventHandler(Module_OnActiveFunction);
            Module.OnUnActiveFunction += new EventHandler(Module_OnUnActiveFunction);

        }
        /// <summary>
        /// Holds no state of its own; both accessors go through the object returned by
        /// getEnvironmentVars, so a value set here is what other readers of that object see.
        /// </summary>
        public DllProductCodeGenerator.ProductCode LicenseKey
        {

            get
            {

                CommonVariables.EnvironmentVars environmentVars = CommonVariables.EnvironmentVars.getEnvironmentVars();

                return environmentVars.LicenseKey;

            }

            set
            {


                CommonVariables.EnvironmentVars environmentVars = CommonVariables.EnvironmentVars.getEnvironmentVars();

                environmentVars.LicenseKey = value;



            }



        }
        public ProductCode getLicenseKey()
        {

            return LicenseKey;
        }
        /// <summary>
        /// Returns true for any ID, so every link gated in FormContainer ends up enabled.
        /// </summary>
        public bool checFunctionInLicenseKey(string functionID)
        {

            return true;
        }
        #endregion

        /// <summary>
        /// Clears the active state on the link of a function that became inactive; a sender that is
        /// not an AbsFunction, or that has no CommandLink tag, is ignored.
        /// </summary>
        private void Module_OnUnActiveFunction(object sender, EventArgs e)
        {
            AbsFunction function = sender as AbsFunction;
            if (function == null) return;
            CommandLink link = function.Tag as CommandLink;
            if (link == null) return;
            link.setActive(false);
        }

        /// <summary>
        /// Works like the inactive handler but marks the link of the newly active function as
        /// active.
        /// </summary>
        private void Module_OnActiveFunction(object sender, EventArgs e)
        {
            AbsFunction function = sender as AbsFunction;
            if (function == null) return;
            CommandLink link = function.Tag as CommandLink;
            if (link == null) return;
            link.setActive(true);
        }

        /// <summary>
        /// Disposes the component container only when called from Dispose, not from a finalizer,
        /// then lets the base class release the rest.
        /// </summary>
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
            this.lb_FunctionTitle = new System.Windows.Forms.Label();
            this.panel_FormHolder = new System.Windows.Forms.Panel();
            this.bt_EmployeeManager = new GenericCommandLink.CommandLink();
            this.bt_MyInfoManager = new GenericCommandLink.CommandLink();
            this.bt_SalaryManager = new GenericCommandLink.CommandLink();
            this.bt_QuanLyLuong = new GenericCommandLink.CommandLink();
            this.bt_PaymentSalary = new GenericCommandLink.CommandLink();
            this.headerPanel_FunctionButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel_FunctionButton
            // 
            this.headerPanel_FunctionButton.Controls.Add(this.bt_PaymentSalary);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_SalaryManager);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_MyInfoManager);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_EmployeeManager);
            // 
            // lb_FunctionTitle
            // 
            this.lb_FunctionTitle.AutoSize = true;
            this.lb_FunctionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_FunctionTitle.Location = new System.Drawing.Point(34, 7);
            this.lb_FunctionTitle.Name = "lb_FunctionTitle";
            this.lb_FunctionTitle.Size = new System.Drawing.Size(220, 16);
            this.lb_FunctionTitle.TabIndex = 0;
            this.lb_FunctionTitle.Text = "Module Name - Function Name";
            // 
            // panel_FormHolder
            // 
            this.panel_FormHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FormHolder.BackColor = System.Drawing.Color.GhostWhite;
            this.panel_FormHolder.Location = new System.Drawing.Point(0, 72);
            this.panel_FormHolder.Name = "panel_FormHolder";
            this.panel_FormHolder.Size = new System.Drawing.Size(858, 420);
            this.panel_FormHolder.TabIndex = 3;
            // 
            // bt_EmployeeManager
            // 
            this.bt_EmployeeManager.BackColor = System.Drawing.Color.Transparent;
            this.bt_EmployeeManager.DescriptionText = "";
            this.bt_EmployeeManager.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_EmployeeManager.HeaderText = "Nhân viên";

            this.bt_EmployeeManager.Image = EmployeeManager.Properties.Resources.md_05_01_logo_on;
            this.bt_EmployeeManager.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Middle;
            this.bt_EmployeeManager.Location = new System.Drawing.Point(17, 5);
            this.bt_EmployeeManager.Name = "bt_EmployeeManager";
            this.bt_EmployeeManager.Size = new System.Drawing.Size(110, 30);
            this.bt_EmployeeManager.TabIndex = 3;
            this.bt_EmployeeManager.Click += new System.EventHandler(this.bt_EmployeeManager_Click);
            // 
            // bt_MyInfoManager
            // 
            this.bt_MyInfoManager.BackColor = System.Drawing.Color.Transparent;
            this.bt_MyInfoManager.DescriptionText = "";
            this.bt_MyInfoManager.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_MyInfoManager.HeaderText = "Thông tin cá nhân";
            this.bt_MyInfoManager.Image = EmployeeManager.Properties.Resources.md_05_02_logo_on;
            this.bt_MyInfoManager.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Middle;
            this.bt_MyInfoManager.Location = new System.Drawing.Point(135, 5);
            this.bt_MyInfoManager.Name = "bt_MyInfoManager";
            this.bt_MyInfoManager.Size = new System.Drawing.Size(154, 30);
            this.bt_MyInfoManager.TabIndex = 3;
            this.bt_MyInfoManager.Click += new System.EventHandler(this.bt_MyInfoManager_Click);
            // 
            // bt_SalaryManager
            // 
            this.bt_SalaryManager.BackColor = System.Drawing.Color.Transparent;
            this.bt_SalaryManager.DescriptionText = "";
            this.bt_SalaryManager.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_SalaryManager.HeaderText = "Lương";
            this.bt_SalaryManager.Image = EmployeeManager.Properties.Resources.md_05_04_logo_on;
            this.bt_SalaryManager.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Middle;
            this.bt_SalaryManager.Location = new System.Drawing.Point(297, 5);
            this.bt_SalaryManager.Name = "bt_SalaryManager";
            this.bt_SalaryManager.Size = new System.Drawing.Size(88, 30);
            this.bt_SalaryManager.TabIndex = 3;
            this.bt_SalaryManager.Click += new System.EventHandler(this.bt_SalaryManager_Click);
            // 
            // bt_QuanLyLuong
            // 
            this.bt_QuanLyLuong.BackColor = System.Drawing.Color.Transparent;
            this.bt_QuanLyLuong.DescriptionText = "";
            this.bt_QuanLyLuong.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_QuanLyLuong.HeaderText = "Quản lý lương";
            this.bt_QuanLyLuong.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Middle;
            this.bt_QuanLyLuong.Location = new System.Drawing.Point(364, 7);
            this.bt_QuanLyLuong.Name = "bt_QuanLyLuong";
            this.bt_QuanLyLuong.Size = new System.Drawing.Size(151, 30);
            this.bt_QuanLyLuong.TabIndex = 3;
            this.bt_QuanLyLuong.Click += new System.EventHandler(this.bt_MyInfoManager_Click);
            // 
            // bt_PaymentSalary
            // 
            this.bt_PaymentSalary.BackColor = System.Drawing.Color.Transparent;
            this.bt_PaymentSalary.DescriptionText = "";
            this.bt_PaymentSalary.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_PaymentSalary.HeaderText = "Chi lương";
            this.bt_PaymentSalary.Image = EmployeeManager.Properties.Resources.md_06_03_logo_on1;
            this.bt_PaymentSalary.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Middle;
            this.bt_PaymentSalary.Location = new System.Drawing.Point(394, 5);
            this.bt_PaymentSalary.Name = "bt_PaymentSalary";
            this.bt_PaymentSalary.Size = new System.Drawing.Size(101, 30);
            this.bt_PaymentSalary.TabIndex = 3;
            this.bt_PaymentSalary.Click += new System.EventHandler(this.bt_PaymentSalary_Click);
            // 
            // FormPlaceHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_FormHolder);
            this.Name = "FormPlaceHolder";
            this.Controls.SetChildIndex(this.panel_FormHolder, 0);
            this.Controls.SetChildIndex(this.headerPanel_FunctionButton, 0);
            this.headerPanel_FunctionButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
