// The host's part, played by this example: the clinic program's main window. It loads the staff
// module, shows its placeholder, builds its menu entry and starts its start function.
using System.Drawing;
using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using Communication.Mainframe;
using EmployeeManager;
using Entities;
using SupportLibrary.Forms;

namespace EmployeeManagerExample
{
    /// <summary>
    /// The user handed to the constructor is kept as given, and getUser returns this same object
    /// rather than reading it again.
    /// </summary>
    public class MainWindow : Form, IMainframe
    {
        private readonly UserEntity user;

        public MainWindow(UserEntity user)
        {
            this.user = user;
            Text = "Phòng khám";
            Size = new Size(1000, 720);

            // The module is started with this window before anything reads its placeholder, name,
            // icon or functions. The placeholder then fills the client area.
            Module = new EmployeeManagerModule();
            Module.Start(this);
            Module.FormSpaceHolder.Dock = DockStyle.Fill;
            Controls.Add(Module.FormSpaceHolder);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem entry = new ToolStripMenuItem(Module.ModuleName, Module.getModuleIcon());
            // Clicking the module's top entry opens the start function. The shortcut in
            // ProcessCmdKey and the last step of the constructor do the same.
            entry.Click += delegate { Module.activeWithFunction(Module.StartFunctionID); };
            foreach (AbsFunction function in Module.Functions)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(function.FunctionName);
                // The shortcut number is cast directly to Keys, so a value of 0 becomes Keys.None
                // and the item gets no shortcut.
                item.ShortcutKeys = (Keys)function.ShortCutKey;
                // The id is read while the menu is built, so each item's handler opens the
                // function that item was made for.
                string id = function.FunctionID;
                item.Click += delegate { Module.activeWithFunction(id); };
                entry.DropDownItems.Add(item);
            }
            menu.Items.Add(entry);
            MainMenuStrip = menu;
            // The menu is added after the Fill-docked placeholder, so it is docked first and keeps
            // the top strip. The placeholder fills whatever space is left.
            Controls.Add(menu);

            // The window opens with the module's start function already showing.
            Module.activeWithFunction(Module.StartFunctionID);
        }

        public EmployeeManagerModule Module { get; private set; }

        /// <summary>
        /// The module's own shortcut opens its start function.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The whole key combination, key plus modifiers, must equal the module's shortcut.
            // Returning true marks the key as handled, and every other key goes to the base
            // handler.
            if (keyData == (Keys)Module.ShortCutKey)
            {
                Module.activeWithFunction(Module.StartFunctionID);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public UserEntity getUser()
        {
            return user;
        }

        public void setCaptionWindow(string caption)
        {
            Text = caption;
        }

        public void activeWithFunctionID(string functionId)
        {
            // An id the module does not recognise gets an information message instead of being
            // activated.
            if (Module.getFunctionWithId(functionId) != null)
                Module.activeWithFunction(functionId);
            else
                ExMessageBox.Show("Chức năng " + functionId + " chưa được cài đặt ở đây.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        protected override void Dispose(bool disposing)
        {
            // The module's resources are released only on an explicit dispose, and before the
            // form's own dispose.
            if (disposing)
                Module.CleanResource();
            base.Dispose(disposing);
        }
    }
}
