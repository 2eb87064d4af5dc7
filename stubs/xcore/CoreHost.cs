// Stand-in for xcore, the maker's app host and licence library, which can't be had here.
// It hosts the program's windows and reads the screen's scale. There is no licence server,
// so no key is ever accepted and none of the registration events is raised.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace xcore
{
	public class AppAPI
	{
	}

	public class HostContext : ApplicationContext
	{
		public event Action OnStartMainApp;
#pragma warning disable 67 // the registration events: never raised, as no key is accepted
		public event Action OnAppRegistered;
		public event Action<string> OnInputOldKey;
		public event Action OnAppRegisteredEXP;
#pragma warning restore 67

		/// <summary>
		/// The form becomes the main form and is shown; the window it replaces is closed and the
		/// message loop goes on.
		/// </summary>
		public void SwitchTo(Form form, bool registered)
		{
			Form replaced = MainForm;
			MainForm = form;
			form.Show();
			if (replaced != null && replaced != form)
			{
				replaced.Close();
			}
		}

		internal void StartMainApp()
		{
			OnStartMainApp?.Invoke();
		}
	}

	public static class CoreHost
	{
		public static float scaleX = 1f;
		public static float scaleY = 1f;
		public static AppAPI myAPI;
		public static readonly HostContext AppContext = new HostContext();

		/// <summary>
		/// The screen's DPI over 96.
		/// </summary>
		public static void getScales(ref float x, ref float y)
		{
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
			{
				x = g.DpiX / 96f;
				y = g.DpiY / 96f;
			}
		}

		public static bool setupApp(string[] args, ref Form mainForm)
		{
			AppContext.MainForm = mainForm;
			AppContext.StartMainApp();
			mainForm = AppContext.MainForm;
			return true;
		}
	}
}
