// Stand-in for the maker's module framework (BaseImplementModule): the base classes of a module's
// forms, dialogs and button placeholder.
using System.Drawing;
using System.Windows.Forms;
using AccessPermissionManager;
using BaseImplementModule.Commons.Functions;
using BaseImplementModule.Commons.Module;
using Monitors;

namespace BaseImplementModule.Commons.Forms
{
    public class BaseForm : UserControl
    {
        private DataMonitor monitor = null;

        public string FunctionID { get; set; }

        public AbstractModule Module { get; set; }

        public AbsFunction Function { get; set; }

        /// <summary>
        /// Set by the host for a user who may only look; false otherwise.
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// The data-change events; a disposed form receives none.
        /// </summary>
        public DataMonitor Monitor
        {
            get { return monitor ?? (monitor = DataMonitor.Attach()); }
        }

        public Permission Permission
        {
            get { return new Permission(Module.Mainframe.getUser()); }
        }

        public virtual void connectHandler()
        {
        }

        public virtual void LoadData()
        {
        }

        public void setLoadingState(bool loading)
        {
            UseWaitCursor = loading;
        }

        protected override void Dispose(bool disposing)
        {
            if (monitor != null)
                monitor.Detach();
            base.Dispose(disposing);
        }
    }

    public class BaseDialog : Form
    {
        public string FunctionID { get; set; }

        public AbstractModule Module { get; set; }

        public virtual void connectHandler()
        {
        }

        public virtual void LoadData()
        {
        }
    }

    public class BaseFormSpaceHolder : UserControl
    {
        protected Panel headerPanel_FunctionButton;

        public BaseFormSpaceHolder()
        {
            headerPanel_FunctionButton = new Panel();
            headerPanel_FunctionButton.Dock = DockStyle.Top;
            headerPanel_FunctionButton.Height = 40;
            Controls.Add(headerPanel_FunctionButton);
            // The size the subclasses' designers lay their anchored panels out against.
            Size = new Size(858, 492);
        }

        public AbstractModule Module { get; set; }

        public virtual Control.ControlCollection FormContainer
        {
            get { return Controls; }
        }

        public virtual void Init()
        {
        }
    }
}
