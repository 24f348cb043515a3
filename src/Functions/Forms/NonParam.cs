/*
 * Defines a delegate type for callbacks that take no arguments and return nothing.
 */
using System.Windows.Forms;

namespace EmployeeManager.Functions.Forms
{
    /// <summary>
    /// Calling an unassigned (null) instance throws NullReferenceException.
    /// </summary>
    public delegate void NonParam();
}
