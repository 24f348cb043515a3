// Stand-in for the maker's entity library: the rows of the clinic database that this module reads
// and writes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Entities
{
    public class EmployeeEntity
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string Name { get; set; }

        public string FullName
        {
            get { return FirstName + " " + Name; }
        }

        public DateTime Birthday { get; set; }
        public DateTime DateJoin { get; set; }
        public int Sex { get; set; }
        public string Phone { get; set; }
        public string MobiPhone { get; set; }
        public string IdentityCard { get; set; }
        public string Email { get; set; }
        public string NativeCountry { get; set; }
        public string Address { get; set; }
        public byte[] Picture { get; set; }
        public Color EmployeeColor { get; set; }
        public IList<SalaryEntity> FKtbSalary { get; set; }
    }

    public class GroupEntity
    {
        public int Id { get; set; }
        public string GroupName { get; set; }

        /// <summary>
        /// 1 for a group of administrators.
        /// </summary>
        public int GroupState { get; set; }

        public int Handle
        {
            get { return Id; }
        }

        public IList<UserEntity> FKUserGroup { get; set; }
        public IList Group_PermissionListByGroupID { get; set; }
    }

    public class UserEntity
    {
        /// <summary>
        /// The Id of the account's employee.
        /// </summary>
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public GroupEntity Group { get; set; }
        public EmployeeEntity Employee { get; set; }
        public int RootAdmin { get; set; }
        public IList Additional_User_PermissionListByUserID { get; set; }
    }

    public class SalaryEntity
    {
        public int Id { get; set; }
        public EmployeeEntity Employee { get; set; }
        public decimal Salary { get; set; }
        public int StartMonth { get; set; }
        public int StartYear { get; set; }
        public string Description { get; set; }
    }

    public class PayrollEntity
    {
        public int Id { get; set; }
        public EmployeeEntity Employee { get; set; }
        public int MonthPayroll { get; set; }
        public int YearPayroll { get; set; }
        public decimal Amount { get; set; }
    }
}

namespace Entities.Commons
{
    public class SexEntity
    {
        public SexEntity(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public int Value { get; private set; }
    }
}
