// Stand-in for the maker's background-work library: runs a command and reports how it ended.
// Here the command runs at once, on the caller's thread.
using System;
using System.Reflection;
using Worker.Delegates;
using Worker.Events;
using Worker.States;

namespace Worker
{
    public static class CommandExecute
    {
        public static void Execute(Delegate command, CallbackDelagate callback, object[] args)
        {
            CallbackEvent result;
            try
            {
                command.DynamicInvoke(args);
                result = new CallbackEvent(ExecuteStates.Success, null);
            }
            catch (TargetInvocationException e)
            {
                result = new CallbackEvent(ExecuteStates.Fail, e);
            }
            if (callback != null)
                callback(result);
        }
    }
}

namespace Worker.States
{
    public enum ExecuteStates
    {
        Success,
        Fail
    }
}

namespace Worker.Events
{
    public class CallbackEvent
    {
        public CallbackEvent(ExecuteStates state, Exception exception)
        {
            State = state;
            Exception = exception;
        }

        public ExecuteStates State { get; private set; }

        /// <summary>
        /// On a failure, its InnerException is the command's own error.
        /// </summary>
        public Exception Exception { get; private set; }
    }
}

namespace Worker.Delegates
{
    public delegate void CallbackDelagate(CallbackEvent e);
}
