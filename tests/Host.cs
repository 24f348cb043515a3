using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using EmployeeManagerExample;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using SupportLibrary.Forms;
using Xunit;

// One UI thread: the forms are driven one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EmployeeManager.Tests
{
    /// <summary>
    /// The example host as a user starts it, with message boxes answered and recorded.
    /// </summary>
    public sealed class Host : IDisposable
    {
        public readonly MainWindow Window;
        public readonly MemoryServices Services;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Reply = DialogResult.Yes;

        public Host()
        {
            Window = Program.Boot();
            Services = ((MemoryServiceFactory)AbstractServiceFactory.getServiceFactory()).Services;
            ExMessageBox.Answer = (text, buttons) =>
            {
                Messages.Add(text);
                return buttons == MessageBoxButtons.YesNo ? Reply : DialogResult.OK;
            };
            Window.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The form the module shows in its placeholder.
        /// </summary>
        public Control Shown
        {
            get { return Window.Module.FormSpaceHolder.FormContainer[0]; }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
            Application.DoEvents();
        }

        public EmployeeEntity AddEmployee(string firstName, string name)
        {
            EmployeeEntity employee = new EmployeeEntity();
            employee.FirstName = firstName;
            employee.Name = name;
            employee.Birthday = new DateTime(1990, 5, 1);
            employee.DateJoin = new DateTime(2020, 1, 1);
            Services.InsertEmployee(employee);
            return employee;
        }

        public void Dispose()
        {
            ExMessageBox.Answer = null;
            Window.Dispose();
        }
    }
}
