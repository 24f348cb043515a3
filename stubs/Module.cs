// Stand-in for the maker's module framework (BaseImplementModule): a module finds its functions,
// switches between them for the host and shows their forms in its placeholder or as dialogs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using BaseImplementModule.Commons.Functions;
using Communication.Mainframe;

namespace BaseImplementModule.Commons.Module
{
    public abstract class AbstractModule
    {
        private readonly List<AbsFunction> functions = new List<AbsFunction>();
        private readonly List<Control> shownForms = new List<Control>();
        private AbsFunction activeFunction = null;

        public event EventHandler OnActiveFunction;
        public event EventHandler OnUnActiveFunction;

        public abstract string ModuleID { get; }
        public abstract string ModuleName { get; }
        public abstract string Description { get; }
        public abstract string FileHelp { get; }
        public abstract Image getModuleIcon();

        public virtual string StartFunctionID
        {
            get { return functions.Count > 0 ? functions[0].FunctionID : null; }
        }

        public virtual Shortcut ShortCutKey
        {
            get { return Shortcut.None; }
        }

        public IMainframe Mainframe { get; private set; }

        public BaseFormSpaceHolder FormSpaceHolder { get; set; }

        /// <summary>
        /// The module's functions in the order of their IDs, for the host's menu.
        /// </summary>
        public IList<AbsFunction> Functions
        {
            get { return functions.AsReadOnly(); }
        }

        /// <summary>
        /// Called once by the host that loads the module.
        /// </summary>
        public void Start(IMainframe mainframe)
        {
            Mainframe = mainframe;
            InitModule();
            if (FormSpaceHolder != null)
            {
                FormSpaceHolder.Module = this;
                FormSpaceHolder.Init();
            }
        }

        protected virtual void InitModule()
        {
            foreach (Type type in GetType().Assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(AbsFunction).IsAssignableFrom(type))
                    continue;
                AbsFunction function = (AbsFunction)Activator.CreateInstance(type);
                function.Module = this;
                function.Init();
                functions.Add(function);
            }
            functions.Sort((a, b) => string.CompareOrdinal(a.FunctionID, b.FunctionID));
        }

        public AbsFunction getFunctionWithId(string id)
        {
            return functions.Find(f => f.FunctionID == id);
        }

        public void activeWithFunction(string id)
        {
            AbsFunction function = getFunctionWithId(id);
            if (function == null || !function.InitStartFunction(id))
                return;
            if (activeFunction != null && OnUnActiveFunction != null)
                OnUnActiveFunction(activeFunction, EventArgs.Empty);
            activeFunction = function;
            function.start();
            if (OnActiveFunction != null)
                OnActiveFunction(function, EventArgs.Empty);
        }

        public void Show(Type formType)
        {
            Show(formType, null);
        }

        /// <summary>
        /// A BaseForm takes the placeholder's place; a BaseDialog opens modal.
        /// </summary>
        public void Show(Type formType, object[] args)
        {
            Control form = (Control)Activator.CreateInstance(formType, args);
            shownForms.Add(form);
            BaseForm baseForm = form as BaseForm;
            if (baseForm != null)
            {
                baseForm.Module = this;
                baseForm.Function = getFunctionWithId(baseForm.FunctionID);
                Control.ControlCollection container = FormSpaceHolder.FormContainer;
                container.Clear();
                baseForm.Dock = DockStyle.Fill;
                container.Add(baseForm);
                baseForm.connectHandler();
                baseForm.LoadData();
                return;
            }
            BaseDialog dialog = (BaseDialog)form;
            dialog.Module = this;
            dialog.connectHandler();
            dialog.LoadData();
            dialog.ShowDialog(Mainframe as IWin32Window);
        }

        /// <summary>
        /// Disposes every form the module has shown.
        /// </summary>
        public void CleanResource()
        {
            foreach (Control form in shownForms)
                form.Dispose();
            shownForms.Clear();
        }
    }
}
