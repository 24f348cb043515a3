/*
 * Shared identifiers for the employee module and its functions, plus fixed image height and width
 * values.
 */
namespace EmployeeManager.Commons
{
    public class Constants
    {
        public const string MODULE_ID = "MD_05";

        /// <summary>
        /// Each function identifier is MODULE_ID followed by a two-digit suffix.
        /// </summary>
        public const string EMPLOYEEMANAGER_ID = "MD_05_01";
        public const string MYINFO_MANAGER_ID = "MD_05_02";
        public const string ACCOUNTSETUP_ID = "MD_05_03";
        public const string QUANLYLUONG_ID = "MD_05_04";
        public const string CHITIETMUCLUONG_ID = "MD_05_05";
        public const int img_height = 200;
        public const int img_width = 150;

        public const string  PAYMENT_SALARY_ID = "MD_05_06";
    }
}
