// Stand-in for the maker's module framework (BaseImplementModule): one function of a module, the
// unit the host's menu and the module's buttons start.
using System.Windows.Forms;
using BaseImplementModule.Commons.Module;

namespace BaseImplementModule.Commons.Functions
{
    public abstract class AbsFunction
    {
        public AbstractModule Module { get; internal set; }

        public object Tag { get; set; }

        /// <summary>
        /// True between startEdit() and endEdit(): one of the function's forms has an edit open.
        /// </summary>
        public bool Editing { get; private set; }

        public abstract string Description { get; }
        public abstract string FunctionID { get; }
        public abstract string FunctionName { get; }
        public abstract void start();

        public virtual Shortcut ShortCutKey
        {
            get { return Shortcut.None; }
        }

        protected internal virtual void Init()
        {
        }

        public virtual bool InitStartFunction(string funcId)
        {
            return true;
        }

        public void startEdit()
        {
            Editing = true;
        }

        public void endEdit()
        {
            Editing = false;
        }
    }
}
