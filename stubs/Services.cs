// Stand-in for the maker's service interfaces and their factory (ISevicesLib). The host chooses
// the factory; here that is MemoryServiceFactory.
using System;
using System.Collections.Generic;
using Entities;

namespace ISevicesLib
{
    public interface IPermissionServices
    {
        IList<GroupEntity> SelectAllGroup(bool all);
        IList<UserEntity> SelectUserWithIdByGroupID(int groupId);
        UserEntity SelectUserById(int id);
        void InsertUser(UserEntity user);
        void UpdateUser(UserEntity user);
    }

    public interface IBusinessServices
    {
        IList<EmployeeEntity> SelectAllEmployeeNotHasAccount();
        IList<EmployeeEntity> SelectAllEmployeeWithIdAndFullName();
        IList<EmployeeEntity> SelectAllEmployeeNotPicture();
        EmployeeEntity SelectEmployeeById(int id);
        void InsertEmployee(EmployeeEntity employee);
        void UpdateEmployee(EmployeeEntity employee);
        void DeleteEmployee(EmployeeEntity employee);

        IList<SalaryEntity> SelectAllSalaryOfEmployee(int employeeId);
        IList<SalaryEntity> SelectAllSalaryOfEmployeeByTime(EmployeeEntity employee, int startMonth, int startYear, int endMonth, int endYear);
        void InsertSalary(SalaryEntity salary);
        void UpdateSalary(SalaryEntity salary);
        void DeleteSalary(SalaryEntity salary);
        SalaryEntity SalaryCurrentOfEmployee(EmployeeEntity employee);
        decimal SalaryByDateTime(EmployeeEntity employee, int month, int year);
        SalaryEntity SalaryOfEmployeeAboutsDateTime(EmployeeEntity employee, int month, int year);
        SalaryEntity SalaryOfEmployeebyDateTime(EmployeeEntity employee, int month, int year);
        bool CheckSalaryOfEmployeeByDateTime(EmployeeEntity employee, int month, int year);
        SalaryEntity SalaryEntityFirstSalaryOfEmployee(EmployeeEntity employee);
        DateTime DateTimeFirstSalaryOfEmployee(EmployeeEntity employee);

        IList<PayrollEntity> SelectAllPayrollOfEmployee(EmployeeEntity employee);
        void InsertPayroll(PayrollEntity payroll);
        void UpdatePayroll(PayrollEntity payroll);
        bool CheckDateTimeExistSalary(EmployeeEntity employee, int month, int year);
        DateTime CheckDateTimeFirstPayrollSalary(EmployeeEntity employee);
        decimal SumAdditionalPayroll(EmployeeEntity employee, int month, int year);
        decimal SumSubtractPayroll(EmployeeEntity employee, int month, int year);
    }
}

namespace ISevicesLib.Factories
{
    public abstract class AbstractServiceFactory
    {
        private static AbstractServiceFactory factory = null;

        public static AbstractServiceFactory getServiceFactory()
        {
            return factory;
        }

        /// <summary>
        /// Called by the host before any module starts.
        /// </summary>
        public static void setServiceFactory(AbstractServiceFactory serviceFactory)
        {
            factory = serviceFactory;
        }

        public abstract IBusinessServices CreateBusinessServices();
        public abstract IPermissionServices CreatePermissionServices();
    }

    /// <summary>
    /// Hands out the one in-memory database of this run.
    /// </summary>
    public class MemoryServiceFactory : AbstractServiceFactory
    {
        public readonly MemoryServices Services = new MemoryServices();

        public override IBusinessServices CreateBusinessServices()
        {
            return Services;
        }

        public override IPermissionServices CreatePermissionServices()
        {
            return Services;
        }
    }
}
