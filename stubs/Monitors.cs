// Stand-in for the maker's data-change monitor: the services announce each change to an employee
// or a salary entry, and every open form that registered for it is told.
using System.Collections.Generic;
using Monitors.Events;
using Monitors.Handlers;

namespace Monitors
{
    public enum DataChange
    {
        InsertEmployee,
        UpdateEmployee,
        DeleteEmployee,
        InsertSalary,
        UpdateSalary,
        DeleteSalary
    }

    public class DataMonitor
    {
        private static readonly List<DataMonitor> listeners = new List<DataMonitor>();

        public event ChangeEntityEventHandler OnInsertEmployee;
        public event ChangeEntityEventHandler OnUpdateEmployee;
        public event ChangeEntityEventHandler OnDeleteEmployee;
        public event ChangeEntityEventHandler OnInsertSalary;
        public event ChangeEntityEventHandler OnUpdateSalary;
        public event ChangeEntityEventHandler OnDeleteSalary;

        private DataMonitor()
        {
        }

        public static DataMonitor Attach()
        {
            DataMonitor monitor = new DataMonitor();
            listeners.Add(monitor);
            return monitor;
        }

        public void Detach()
        {
            listeners.Remove(this);
        }

        public static void Raise(DataChange change, object entity)
        {
            foreach (DataMonitor monitor in listeners.ToArray())
            {
                // A form disposed by an earlier handler is told nothing more.
                if (!listeners.Contains(monitor))
                    continue;
                ChangeEntityEventHandler handler = monitor.HandlerOf(change);
                if (handler != null)
                    handler(new DataChangedEvent(entity));
            }
        }

        private ChangeEntityEventHandler HandlerOf(DataChange change)
        {
            switch (change)
            {
                case DataChange.InsertEmployee: return OnInsertEmployee;
                case DataChange.UpdateEmployee: return OnUpdateEmployee;
                case DataChange.DeleteEmployee: return OnDeleteEmployee;
                case DataChange.InsertSalary: return OnInsertSalary;
                case DataChange.UpdateSalary: return OnUpdateSalary;
                default: return OnDeleteSalary;
            }
        }
    }
}

namespace Monitors.Events
{
    public class DataChangedEvent
    {
        public DataChangedEvent(object entity)
        {
            Entity = entity;
        }

        public object Entity { get; private set; }
    }
}

namespace Monitors.Handlers
{
    public delegate void ChangeEntityEventHandler(DataChangedEvent e);
}
