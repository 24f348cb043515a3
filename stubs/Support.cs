// Stand-in for the maker's support, permission and error-translation libraries: message boxes,
// the administrator check and the messages shown for errors.
using System;
using System.Windows.Forms;
using AppcationExceptions;
using Entities;

namespace SupportLibrary.Forms
{
    public static class ExMessageBox
    {
        /// <summary>
        /// When set (by a test), answers in place of a person and no box is shown.
        /// </summary>
        public static Func<string, MessageBoxButtons, DialogResult> Answer;

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Answer != null)
                return Answer(text, buttons);
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace AccessPermissionManager
{
    public class Permission
    {
        private readonly UserEntity user;

        public Permission(UserEntity user)
        {
            this.user = user;
        }

        public bool IsAdmin()
        {
            return user != null && user.Group != null && user.Group.GroupState == 1;
        }
    }
}

namespace AppcationExceptions
{
    public class CommonException : Exception
    {
        public CommonException(string message)
            : base(message)
        {
        }
    }
}

namespace Translator.Exceptions
{
    /// <summary>
    /// A database constraint that a change broke.
    /// </summary>
    public class ConvertConstraintTranslatedException : CommonException
    {
        public ConvertConstraintTranslatedException(string message)
            : base(message)
        {
        }
    }
}

namespace Translator
{
    public static class ExceptionTranslator
    {
        public static string Translate(CommonException e)
        {
            return e.Message;
        }

        public static string UnknowException(Exception e)
        {
            return "Lỗi không xác định: " + e.Message;
        }
    }
}
