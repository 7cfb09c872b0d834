// Stand-in for the EF client framework that hosts the screens: the argument of the function-key events and the host's global slots.
namespace EF
{
	public class EF_Args
	{
		public bool buttonStatusHold;

		public static string formUserId = "";
		public static string formUserName = "";
		public static string common_parameter_1 = "";
		public static string common_parameter_2 = "";
		public static string common_parameter_3 = "";
		public static string common_parameter_4 = "";
		public static string common_parameter_5 = "";
		public static string common_parameter_6 = "";
		public static string common_parameter_7 = "";
		public static string common_parameter_8 = "";
		public static string common_parameter_9 = "";
		public static string common_parameter_10 = "";
		public static object common_object_1;
		public static object common_object_2;
	}

	public delegate void EFDropDownEventHandler(object sender, System.EventArgs e);

	public enum ArrangeMode { Horizontal, Vertical }

	public enum ValueType { StringV, IntV, DecimalV, DateV }
}
