// The host's part, played by this example: what the clinic program does before and around the
// staff module. It puts a new installation's first-run data into the in-memory services, signs
// the root administrator in (sign-in itself is not rebuilt) and opens the main window.
using System;
using System.Threading;
using System.Windows.Forms;
using CommonVariables;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;

namespace EmployeeManagerExample
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(Boot());
        }

        public static MainWindow Boot()
        {
            Thread.CurrentThread.CurrentCulture = EnvironmentVars.getCultureInfo();
            Thread.CurrentThread.CurrentUICulture = EnvironmentVars.getCultureInfo();

            MemoryServiceFactory factory = new MemoryServiceFactory();
            AbstractServiceFactory.setServiceFactory(factory);
            MemoryServices services = factory.Services;

            GroupEntity administrators = new GroupEntity();
            administrators.GroupName = "Quản trị";
            administrators.GroupState = 1;
            services.InsertGroup(administrators);

            GroupEntity staff = new GroupEntity();
            staff.GroupName = "Nhân viên";
            staff.GroupState = 0;
            services.InsertGroup(staff);

            EmployeeEntity employee = new EmployeeEntity();
            employee.FirstName = "Quản trị";
            employee.Name = "viên";
            employee.Birthday = new DateTime(1980, 1, 1);
            employee.DateJoin = DateTime.Today;
            employee.Sex = 1;
            services.InsertEmployee(employee);

            UserEntity admin = new UserEntity();
            admin.Id = employee.Id;
            admin.UserName = "admin";
            admin.Password = "admin";
            admin.Group = administrators;
            admin.RootAdmin = 1;
            services.InsertUser(admin);

            return new MainWindow(services.SelectUserById(admin.Id));
        }
    }
}
