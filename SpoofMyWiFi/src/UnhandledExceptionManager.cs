using System;
using System.Windows.Forms;

namespace uiexp
{
	/// <summary>
	/// Shows any exception that nothing else catches to the user.
	/// </summary>
	internal static class UnhandledExceptionManager
	{
		public static void AddHandler()
		{
			Application.ThreadException += (sender, e) => ShowException(e.Exception);
			AppDomain.CurrentDomain.UnhandledException += (sender, e) => ShowException((Exception)e.ExceptionObject);
		}

		private static void ShowException(Exception ex)
		{
			MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
