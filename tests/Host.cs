using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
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
            // As Program.Main does: under Mono the display is then opened before the theme
            // starts, which otherwise now and then makes it fail to open.
            Application.EnableVisualStyles();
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

        /// <summary>
        /// Selects the first row that matches, as a click on it would.
        /// </summary>
        public static void Select(ListView list, Func<ListViewItem, bool> row)
        {
            list.Items.Cast<ListViewItem>().First(row).Selected = true;
            Application.DoEvents();
        }

        /// <summary>
        /// Does what opens a modal dialog of type T, runs the check on it once it is shown, then
        /// closes it unless the check did.
        /// </summary>
        public static void OnDialog<T>(Action open, Action<T> check) where T : Form
        {
            Exception failure = null;
            bool seen = false;
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    seen = true;
                    try
                    {
                        check(dialog);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    if (dialog.Visible)
                        dialog.Close();
                };
                timer.Start();
                open();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.True(seen, typeof(T).Name + " did not open");
        }

        /// <summary>
        /// Does what opens the open-file dialog (Mono's own form), then types the file's path as
        /// its name and presses Open.
        /// </summary>
        public static void PickFile(Action open, string path)
        {
            OnDialog<Form>(open, dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
            });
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

        public SalaryEntity AddSalary(EmployeeEntity employee, decimal amount, int month, int year)
        {
            SalaryEntity salary = new SalaryEntity();
            salary.Employee = employee;
            salary.Salary = amount;
            salary.StartMonth = month;
            salary.StartYear = year;
            Services.InsertSalary(salary);
            return salary;
        }

        public void Dispose()
        {
            ExMessageBox.Answer = null;
            Window.Dispose();
        }
    }
}
