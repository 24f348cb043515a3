// Stand-in for the maker's communication library: the host window a module talks to, and the
// shared formatting helpers.
using System.Globalization;
using CommonVariables;
using Entities;

namespace Communication.Mainframe
{
    public interface IMainframe
    {
        /// <summary>
        /// The signed-in user.
        /// </summary>
        UserEntity getUser();

        void setCaptionWindow(string caption);

        void activeWithFunctionID(string functionId);
    }
}

namespace Communication.Commons.Defines
{
    public static class FunctionCommon
    {
        /// <summary>
        /// 7 gives "00007"; Convert.ToInt32 reads it back.
        /// </summary>
        public static string IntIdToString(int id)
        {
            return id.ToString("D5", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Groups the digits of a number: 5000000 gives "5.000.000". Text that is no number
        /// leaves result as it was.
        /// </summary>
        public static void ModifyNumber(string number, ref string result)
        {
            decimal value;
            if (decimal.TryParse(number, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                result = value.ToString("#,##0.##", EnvironmentVars.getCultureInfo());
        }
    }
}
