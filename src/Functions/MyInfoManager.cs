/*
 * Registers a function that opens MyInfoManagerForm with no parameters, with its ID taken from the
 * shared constants, fixed display strings and no shortcut key.
 */
using BaseImplementModule.Commons.Functions;
using EmployeeManager.Functions.Forms;

namespace EmployeeManager.Functions
{
	/// <summary>
	/// Summary description for MyInfoManager.
	/// </summary>
	public class MyInfoManager : AbsFunction
	{

		/// <summary>
		/// Returns true for any funcId without checking it, so this override never stops the
		/// function from starting.
		/// </summary>
		public override bool InitStartFunction(string funcId)
		{
			return true;
		}

		public override string Description
		{
			get
			{
				return "Đổi thông tin cá nhân (không được sửa luôn)";
			}
			
		}

		public override string FunctionID
		{
			get
			{
				return Commons.Constants.MYINFO_MANAGER_ID;
			}

		}

		public override string FunctionName
		{
			get
			{
				return "Thông tin cá nhân";
			}

		}
	
		public override void start()
		{
			Module.Show(typeof(MyInfoManagerForm));
		}

		public override System.Windows.Forms.Shortcut ShortCutKey
		{
			get
            {
				return System.Windows.Forms.Shortcut.None;
			}
		}

	}

}
