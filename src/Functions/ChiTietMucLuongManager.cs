/*
 * Registers a function that opens ChiTietMucLuongForm for the logged-in user, with its ID taken
 * from the shared constants, fixed display strings and no shortcut key.
 */
using BaseImplementModule.Commons.Functions;
using EmployeeManager.Functions.Forms;

namespace EmployeeManager.Functions
{
	/// <summary>
	/// Summary description for ChiTietMucLuongManager.
	/// </summary>
	public class ChiTietMucLuongManager : AbsFunction
	{

		public override string Description
		{
			get
			{
				return "Xem chi tiết mức lương của từng nhân viên";
			}
			
		}

		public override string FunctionID
		{
			get
			{
				return Commons.Constants.CHITIETMUCLUONG_ID;
			}

		}

		public override string FunctionName
		{
			get
			{
				return "Chi tiết mức lương";
			}

		}
	
		public override void start()
		{
			// The current user's Employee is the only element passed to the form, so the form
			// always opens on whoever is logged in.
			object[] Params = { Module.Mainframe.getUser().Employee };
			Module.Show(typeof(ChiTietMucLuongForm), Params);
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
