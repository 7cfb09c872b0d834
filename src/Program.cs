using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

using EF;
using EI;

namespace FI
{
	/// <summary>
	/// 程序入口：代替主框架登录并按画面代码打开画面
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Form form = args.Length > 0 ? Open(args[0], Values(args)) : null;
			if (form == null)
			{
				Console.Error.WriteLine("用法: FI.exe 画面代码 [名称=值 ...]");
				Console.Error.WriteLine("画面代码: " + string.Join(" ", Codes().ToArray()));
				return 1;
			}
			Application.Run(form);
			return 0;
		}

		/// <summary>
		/// 按设置登录（工号、姓名、帐套）
		/// </summary>
		public static void Login()
		{
			EF_Args.formUserId = ConfigurationManager.AppSettings["formUserId"] ?? "";
			EF_Args.formUserName = ConfigurationManager.AppSettings["formUserName"] ?? "";
			EF_Args.common_parameter_10 = ConfigurationManager.AppSettings["common_parameter_10"] ?? "";
		}

		/// <summary>
		/// 登录后建立画面；带入值时由框架启动（EF_START_FORM_BY_EF）
		/// </summary>
		public static EFForm Open(string code, EIInfo values = null)
		{
			Type type = typeof(Program).Assembly.GetType("FI.Form" + code.ToUpper());
			if (type == null || !type.IsSubclassOf(typeof(EFForm))) return null;
			Login();
			EFForm form = (EFForm)Activator.CreateInstance(type);
			if (values != null)
			{
				EF_Args.common_object_1 = values;
				form.StartFormByEF();
			}
			return form;
		}

		/// <summary>
		/// 画面代码之后的 名称=值 参数放入一行
		/// </summary>
		private static EIInfo Values(string[] args)
		{
			if (args.Length < 2) return null;
			EIInfo info = new EIInfo();
			for (int i = 1; i < args.Length; i++)
			{
				int eq = args[i].IndexOf('=');
				if (eq <= 0) continue;
				info.SetColName(i, args[i].Substring(0, eq));
				info.SetColVal(1, args[i].Substring(0, eq), args[i].Substring(eq + 1));
			}
			return info;
		}

		private static List<string> Codes()
		{
			List<string> codes = new List<string>();
			foreach (Type t in typeof(Program).Assembly.GetTypes())
				if (t.IsSubclassOf(typeof(EFForm)) && t.Name.StartsWith("Form")) codes.Add(t.Name.Substring(4));
			codes.Sort();
			return codes;
		}
	}
}
