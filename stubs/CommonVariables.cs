// Stand-in for the maker's environment settings and its licence-key type. No key is made here:
// the host sets one or there is none.
using System.Globalization;
using DllProductCodeGenerator;

namespace CommonVariables
{
    public class EnvironmentVars
    {
        private static readonly EnvironmentVars instance = new EnvironmentVars();

        private EnvironmentVars()
        {
        }

        public static EnvironmentVars getEnvironmentVars()
        {
            return instance;
        }

        public ProductCode LicenseKey { get; set; }

        public static CultureInfo getCultureInfo()
        {
            return CultureInfo.GetCultureInfo("vi-VN");
        }

        public static string getDateFormat()
        {
            return "dd/MM/yyyy";
        }
    }
}

namespace DllProductCodeGenerator
{
    /// <summary>
    /// The licence key's type; only the maker's key generator creates one.
    /// </summary>
    public sealed class ProductCode
    {
        private ProductCode()
        {
        }
    }
}
