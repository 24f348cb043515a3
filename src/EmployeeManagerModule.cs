/*
 * Describes the employee module to the host framework by overriding AbstractModule members. It
 * reports its identifier, a Vietnamese name and description, an icon, a help file name and the
 * Ctrl+N shortcut. It also names the employee-list function as its start function. InitModule runs
 * the base initialization first and then assigns a new FormPlaceHolder to FormSpaceHolder.
 */
using System.Drawing;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using BaseImplementModule.Commons.Module;
using EmployeeManager.Properties;
using EmployeeManager.Functions.Forms;
using EmployeeManager.Commons;
using ISevicesLib.Factories;
using AppcationExceptions;
using SupportLibrary.Forms;
using Translator;

namespace EmployeeManager
{
    public class EmployeeManagerModule:AbstractModule
    {
        #region Properties
        /// <summary>
        /// Returns the same identifier that the EmployeeManager function reports as its FunctionID,
        /// which ties the module's start function to that function.
        /// </summary>
        public override string StartFunctionID
        {
            get
            {
                return Constants.EMPLOYEEMANAGER_ID;
            }
        }


        #endregion

        #region Method

        protected override void InitModule()
        {
            base.InitModule();
            this.FormSpaceHolder = new FormPlaceHolder();

        }


        #endregion

        #region properties
        public override string ModuleID
        {
            get
            {
                return Constants.MODULE_ID;
            }
        }

        public override Image getModuleIcon()
        {
            return Resources.Stomatologist_48x48;
        }

        public override string ModuleName
        {
            get
            {
                return "Nhân viên";
            }
        }

        public override string Description
        {
            get
            {
                return "Chức năng quản lý nhân viên";
            }
        }

        public override string FileHelp
        {
            get
            {
                // The file name is returned exactly as written.
                return "hepl.html";
            }
        }

        public override Shortcut ShortCutKey
        {
            get
            {
                return Shortcut.CtrlN;
            }
        }

        #endregion
    }
}
