// Stand-in for the maker's database-backed services: every table is kept in memory and answered
// as the database would, with copies of the stored rows, and each change to an employee or a
// salary entry is announced through the data-change monitor.
using System;
using System.Collections.Generic;
using System.Reflection;
using Entities;
using Monitors;
using Translator.Exceptions;

namespace ISevicesLib
{
    public class MemoryServices : IBusinessServices, IPermissionServices
    {
        private static readonly MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly List<GroupEntity> groups = new List<GroupEntity>();
        private readonly List<UserEntity> users = new List<UserEntity>();
        private readonly List<EmployeeEntity> employees = new List<EmployeeEntity>();
        private readonly List<SalaryEntity> salaries = new List<SalaryEntity>();
        private readonly List<PayrollEntity> payrolls = new List<PayrollEntity>();
        // Additions and deductions are recorded by other modules of the program; their rows have
        // the shape of a payroll row.
        private readonly List<PayrollEntity> additions = new List<PayrollEntity>();
        private readonly List<PayrollEntity> subtractions = new List<PayrollEntity>();

        #region Rows

        private static T Copy<T>(T row) where T : class
        {
            return row == null ? null : (T)clone.Invoke(row, null);
        }

        private static int NextId<T>(List<T> rows, Func<T, int> id)
        {
            int max = 0;
            foreach (T row in rows)
                max = Math.Max(max, id(row));
            return max + 1;
        }

        private static int MonthKey(int month, int year)
        {
            return year * 12 + month;
        }

        /// <summary>
        /// A stored row keeps only the key of the employee it belongs to.
        /// </summary>
        private static EmployeeEntity Key(EmployeeEntity employee)
        {
            EmployeeEntity key = new EmployeeEntity();
            key.Id = employee.Id;
            return key;
        }

        private EmployeeEntity ReadEmployee(int id)
        {
            return Copy(employees.Find(e => e.Id == id));
        }

        private SalaryEntity Read(SalaryEntity row)
        {
            SalaryEntity salary = Copy(row);
            if (salary != null)
                salary.Employee = ReadEmployee(row.Employee.Id);
            return salary;
        }

        private PayrollEntity Read(PayrollEntity row)
        {
            PayrollEntity payroll = Copy(row);
            payroll.Employee = ReadEmployee(row.Employee.Id);
            return payroll;
        }

        private UserEntity Read(UserEntity row)
        {
            UserEntity user = Copy(row);
            if (user != null)
            {
                user.Employee = ReadEmployee(row.Id);
                user.Group = row.Group == null ? null : Copy(groups.Find(g => g.Id == row.Group.Id));
            }
            return user;
        }

        private static void Replace<T>(List<T> rows, Func<T, int> id, T row)
        {
            int index = rows.FindIndex(r => id(r) == id(row));
            if (index >= 0)
                rows[index] = row;
        }

        #endregion

        #region Data a host or another module records

        public void InsertGroup(GroupEntity group)
        {
            group.Id = NextId(groups, g => g.Id);
            groups.Add(Copy(group));
        }

        public void InsertAdditionalPayroll(EmployeeEntity employee, int month, int year, decimal amount)
        {
            additions.Add(NewPayrollRow(employee, month, year, amount));
        }

        public void InsertSubtractPayroll(EmployeeEntity employee, int month, int year, decimal amount)
        {
            subtractions.Add(NewPayrollRow(employee, month, year, amount));
        }

        private static PayrollEntity NewPayrollRow(EmployeeEntity employee, int month, int year, decimal amount)
        {
            PayrollEntity row = new PayrollEntity();
            row.Employee = Key(employee);
            row.MonthPayroll = month;
            row.YearPayroll = year;
            row.Amount = amount;
            return row;
        }

        #endregion

        #region IPermissionServices

        public IList<GroupEntity> SelectAllGroup(bool all)
        {
            // Both callers ask for every group.
            return groups.ConvertAll(Copy<GroupEntity>);
        }

        public IList<UserEntity> SelectUserWithIdByGroupID(int groupId)
        {
            return users.FindAll(u => u.Group != null && u.Group.Id == groupId).ConvertAll(Read);
        }

        public UserEntity SelectUserById(int id)
        {
            return Read(users.Find(u => u.Id == id));
        }

        public void InsertUser(UserEntity user)
        {
            CheckUserName(user);
            users.Add(StoredUser(user));
        }

        public void UpdateUser(UserEntity user)
        {
            CheckUserName(user);
            Replace(users, u => u.Id, StoredUser(user));
        }

        /// <summary>
        /// A user name is a unique key, as in the database.
        /// </summary>
        private void CheckUserName(UserEntity user)
        {
            if (users.Exists(u => u.Id != user.Id && string.Equals(u.UserName, user.UserName, StringComparison.OrdinalIgnoreCase)))
                throw new ConvertConstraintTranslatedException("Tên đăng nhập " + user.UserName + " đã có.");
        }

        private static UserEntity StoredUser(UserEntity user)
        {
            UserEntity row = Copy(user);
            row.Employee = null;
            if (user.Group != null)
            {
                row.Group = new GroupEntity();
                row.Group.Id = user.Group.Id;
            }
            return row;
        }

        #endregion

        #region Employees

        public IList<EmployeeEntity> SelectAllEmployeeNotHasAccount()
        {
            return employees.FindAll(e => !users.Exists(u => u.Id == e.Id)).ConvertAll(Copy<EmployeeEntity>);
        }

        public IList<EmployeeEntity> SelectAllEmployeeWithIdAndFullName()
        {
            return employees.ConvertAll(e =>
            {
                EmployeeEntity employee = new EmployeeEntity();
                employee.Id = e.Id;
                employee.FirstName = e.FirstName;
                employee.Name = e.Name;
                return employee;
            });
        }

        public IList<EmployeeEntity> SelectAllEmployeeNotPicture()
        {
            return employees.ConvertAll(e =>
            {
                EmployeeEntity employee = Copy(e);
                employee.Picture = null;
                return employee;
            });
        }

        public EmployeeEntity SelectEmployeeById(int id)
        {
            return ReadEmployee(id);
        }

        public void InsertEmployee(EmployeeEntity employee)
        {
            employee.Id = NextId(employees, e => e.Id);
            employees.Add(Copy(employee));
            DataMonitor.Raise(DataChange.InsertEmployee, ReadEmployee(employee.Id));
        }

        public void UpdateEmployee(EmployeeEntity employee)
        {
            Replace(employees, e => e.Id, Copy(employee));
            DataMonitor.Raise(DataChange.UpdateEmployee, ReadEmployee(employee.Id));
        }

        public void DeleteEmployee(EmployeeEntity employee)
        {
            EmployeeEntity row = ReadEmployee(employee.Id);
            employees.RemoveAll(e => e.Id == employee.Id);
            DataMonitor.Raise(DataChange.DeleteEmployee, row);
        }

        #endregion

        #region Salaries

        /// <summary>
        /// The employee's salary entries, oldest start first.
        /// </summary>
        private List<SalaryEntity> SalariesOf(int employeeId)
        {
            List<SalaryEntity> list = salaries.FindAll(s => s.Employee.Id == employeeId);
            list.Sort((a, b) => MonthKey(a.StartMonth, a.StartYear).CompareTo(MonthKey(b.StartMonth, b.StartYear)));
            return list;
        }

        /// <summary>
        /// The entry with the latest start not after the month, or null.
        /// </summary>
        private SalaryEntity InForce(EmployeeEntity employee, int month, int year)
        {
            return SalariesOf(employee.Id).FindLast(s => MonthKey(s.StartMonth, s.StartYear) <= MonthKey(month, year));
        }

        private SalaryEntity StartingIn(EmployeeEntity employee, int month, int year)
        {
            return salaries.Find(s => s.Employee.Id == employee.Id && s.StartMonth == month && s.StartYear == year);
        }

        public IList<SalaryEntity> SelectAllSalaryOfEmployee(int employeeId)
        {
            return SalariesOf(employeeId).ConvertAll(Read);
        }

        public IList<SalaryEntity> SelectAllSalaryOfEmployeeByTime(EmployeeEntity employee, int startMonth, int startYear, int endMonth, int endYear)
        {
            int from = MonthKey(startMonth, startYear), to = MonthKey(endMonth, endYear);
            return SalariesOf(employee.Id).FindAll(s => MonthKey(s.StartMonth, s.StartYear) >= from && MonthKey(s.StartMonth, s.StartYear) <= to).ConvertAll(Read);
        }

        public void InsertSalary(SalaryEntity salary)
        {
            salary.Id = NextId(salaries, s => s.Id);
            SalaryEntity row = Copy(salary);
            row.Employee = Key(salary.Employee);
            salaries.Add(row);
            DataMonitor.Raise(DataChange.InsertSalary, Read(row));
        }

        public void UpdateSalary(SalaryEntity salary)
        {
            SalaryEntity row = Copy(salary);
            row.Employee = Key(salary.Employee);
            Replace(salaries, s => s.Id, row);
            DataMonitor.Raise(DataChange.UpdateSalary, Read(row));
        }

        public void DeleteSalary(SalaryEntity salary)
        {
            SalaryEntity row = Read(salaries.Find(s => s.Id == salary.Id));
            salaries.RemoveAll(s => s.Id == salary.Id);
            DataMonitor.Raise(DataChange.DeleteSalary, row);
        }

        public SalaryEntity SalaryCurrentOfEmployee(EmployeeEntity employee)
        {
            return Read(InForce(employee, DateTime.Now.Month, DateTime.Now.Year));
        }

        public decimal SalaryByDateTime(EmployeeEntity employee, int month, int year)
        {
            SalaryEntity salary = InForce(employee, month, year);
            return salary == null ? 0 : salary.Salary;
        }

        public SalaryEntity SalaryOfEmployeeAboutsDateTime(EmployeeEntity employee, int month, int year)
        {
            return Read(InForce(employee, month, year));
        }

        public SalaryEntity SalaryOfEmployeebyDateTime(EmployeeEntity employee, int month, int year)
        {
            return Read(StartingIn(employee, month, year));
        }

        public bool CheckSalaryOfEmployeeByDateTime(EmployeeEntity employee, int month, int year)
        {
            return StartingIn(employee, month, year) != null;
        }

        public SalaryEntity SalaryEntityFirstSalaryOfEmployee(EmployeeEntity employee)
        {
            List<SalaryEntity> list = SalariesOf(employee.Id);
            return list.Count == 0 ? null : Read(list[0]);
        }

        public DateTime DateTimeFirstSalaryOfEmployee(EmployeeEntity employee)
        {
            List<SalaryEntity> list = SalariesOf(employee.Id);
            return list.Count == 0 ? DateTime.MinValue : new DateTime(list[0].StartYear, list[0].StartMonth, 1);
        }

        #endregion

        #region Payroll

        public IList<PayrollEntity> SelectAllPayrollOfEmployee(EmployeeEntity employee)
        {
            return payrolls.FindAll(p => p.Employee.Id == employee.Id).ConvertAll(Read);
        }

        public void InsertPayroll(PayrollEntity payroll)
        {
            payroll.Id = NextId(payrolls, p => p.Id);
            PayrollEntity row = Copy(payroll);
            row.Employee = Key(payroll.Employee);
            payrolls.Add(row);
        }

        public void UpdatePayroll(PayrollEntity payroll)
        {
            PayrollEntity row = Copy(payroll);
            row.Employee = Key(payroll.Employee);
            Replace(payrolls, p => p.Id, row);
        }

        public bool CheckDateTimeExistSalary(EmployeeEntity employee, int month, int year)
        {
            return payrolls.Exists(p => p.Employee.Id == employee.Id && p.MonthPayroll == month && p.YearPayroll == year);
        }

        /// <summary>
        /// The 1st of the earliest month paid; with none, DateTime.MinValue, a month no salary
        /// starts in.
        /// </summary>
        public DateTime CheckDateTimeFirstPayrollSalary(EmployeeEntity employee)
        {
            List<PayrollEntity> list = payrolls.FindAll(p => p.Employee.Id == employee.Id);
            if (list.Count == 0)
                return DateTime.MinValue;
            list.Sort((a, b) => MonthKey(a.MonthPayroll, a.YearPayroll).CompareTo(MonthKey(b.MonthPayroll, b.YearPayroll)));
            return new DateTime(list[0].YearPayroll, list[0].MonthPayroll, 1);
        }

        public decimal SumAdditionalPayroll(EmployeeEntity employee, int month, int year)
        {
            return Sum(additions, employee, month, year);
        }

        public decimal SumSubtractPayroll(EmployeeEntity employee, int month, int year)
        {
            return Sum(subtractions, employee, month, year);
        }

        private static decimal Sum(List<PayrollEntity> rows, EmployeeEntity employee, int month, int year)
        {
            decimal sum = 0;
            foreach (PayrollEntity row in rows)
                if (row.Employee.Id == employee.Id && row.MonthPayroll == month && row.YearPayroll == year)
                    sum += row.Amount;
            return sum;
        }

        #endregion
    }
}
