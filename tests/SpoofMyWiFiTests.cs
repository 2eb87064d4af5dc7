/*
 * Checks the main window's start-up and registration through the host context, the gradient and
 * caption bitmaps, DPI scaling, resource lookup and connection state. Tests that change shared
 * statics, such as the scales, the context's MainForm or its start handler, put them back or close
 * the forms they open.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using SpoofMyWiFi;
using Xunit;

// WinForms under mono wants one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SpoofMyWiFiTests
{
	[Fact]
	public void StartShowsAFreshMainWindowWithTheAdapters()
	{
		Form first = new frmMain();
		Form mainForm = first;
		// setupApp raises OnStartMainApp; the handler must put a new, visible frmMain in place of
		// the passed form, and it is removed in finally so later calls don't run it.
		xcore.CoreHost.AppContext.OnStartMainApp += globals.startMainApp;
		try
		{
			Assert.True(xcore.CoreHost.setupApp(new string[0], ref mainForm));
		}
		finally
		{
			xcore.CoreHost.AppContext.OnStartMainApp -= globals.startMainApp;
		}
		Assert.IsType<frmMain>(mainForm);
		Assert.NotSame(first, mainForm);
		Assert.Same(mainForm, xcore.CoreHost.AppContext.MainForm);
		Assert.True(mainForm.Visible);
		ListBox adapters = mainForm.Controls.OfType<ListBox>().Single();
		// Each entry is the name, two spaces and the MAC, so the text before the first space is
		// compared with each adapter name in order.
		Assert.Equal(NetworkInterface.GetAllNetworkInterfaces().Select(n => n.Name), adapters.Items.Cast<string>().Select(s => s.Split(' ')[0]));
		Assert.Contains(mainForm.Controls.OfType<Label>(), l => l.Text.Contains(InternetConnection.ConnectionState.ToString()));
		mainForm.Close();
	}

	[Fact]
	public void StartThatFailsReportsItsErrorAndExitCode()
	{
		ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(globals).Assembly.Location + "\"") { UseShellExecute = false, RedirectStandardError = true };
		// Without DISPLAY the child process can't open a window, so it must exit non-zero and name
		// DISPLAY on standard error.
		start.EnvironmentVariables.Remove("DISPLAY");
		using (Process run = Process.Start(start))
		{
			string error = run.StandardError.ReadToEnd();
			run.WaitForExit();
			Assert.NotEqual(0, run.ExitCode);
			Assert.Contains("DISPLAY", error);
		}
	}

	[Fact]
	public void ProgramRegisterSwitchesToAFreshMainWindowAfterItsMessage()
	{
		Form before = xcore.CoreHost.AppContext.MainForm;
		string closed = null;
		// While programRegister runs, this 200 ms timer closes each open form that isn't a frmMain
		// and records its title, which must be Key Accepted.
		using (Timer closer = new Timer { Interval = 200 })
		{
			closer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMain)).ToList())
				{
					closed = f.Text;
					f.Close();
				}
			};
			closer.Start();
			local.programRegister();
		}
		Assert.Equal("Key Accepted", closed);
		Assert.IsType<frmMain>(xcore.CoreHost.AppContext.MainForm);
		Assert.NotSame(before, xcore.CoreHost.AppContext.MainForm);
		xcore.CoreHost.AppContext.MainForm.Close();
	}

	[Fact]
	public void GradientsAreDarkAtTheEdgesAndLightInTheMiddle()
	{
		// Width 1001 puts the centre at pixel 500, blend position 0.5, so pixels 0, 500 and 1000
		// land exactly on the three blend colours.
		Bitmap background = GraphicsHelpers.frmBackground(1001, 10);
		Assert.Equal(ColorTranslator.FromHtml("#b7b7b7").ToArgb(), background.GetPixel(0, 5).ToArgb());
		Assert.Equal(ColorTranslator.FromHtml("#dcdcdc").ToArgb(), background.GetPixel(500, 5).ToArgb());
		Assert.Equal(ColorTranslator.FromHtml("#b7b7b7").ToArgb(), background.GetPixel(1000, 5).ToArgb());

		Bitmap caption = GraphicsHelpers.frmCaption(1001);
		Assert.Equal(24, caption.Height);
		Assert.Equal(ColorTranslator.FromHtml("#525252").ToArgb(), caption.GetPixel(1000, 10).ToArgb());
		Assert.Equal(ColorTranslator.FromHtml("#9e9e9e").ToArgb(), caption.GetPixel(500, 10).ToArgb());
		Assert.Equal(ColorTranslator.FromHtml("#6d6d6d").ToArgb(), caption.GetPixel(500, 22).ToArgb());
		Assert.Equal(ColorTranslator.FromHtml("#c9c9c9").ToArgb(), caption.GetPixel(500, 23).ToArgb());
	}

	[Fact]
	public void AdjustForDpiScalesDirectChildrenAndTheForm()
	{
		// The scales are shared statics, so they are saved here and restored in finally.
		float scaleX = xcore.CoreHost.scaleX, scaleY = xcore.CoreHost.scaleY;
		xcore.CoreHost.scaleX = 1.25f;
		xcore.CoreHost.scaleY = 1.5f;
		try
		{
			Form frm = new Form { Size = new Size(400, 300) };
			Panel direct = new Panel { Bounds = new Rectangle(40, 20, 200, 100) };
			Button nested = new Button { Bounds = new Rectangle(8, 8, 80, 20) };
			direct.Controls.Add(nested);
			frm.Controls.Add(direct);

			Assert.Null(GraphicsHelpers.adjustforDPI(ref frm));
			// (40,20,200,100) times 1.25 across and 1.5 down gives (50,30,250,150); the nested
			// button keeps its bounds, and the 400x300 form becomes 500x450.
			Assert.Equal(new Rectangle(50, 30, 250, 150), direct.Bounds);
			Assert.Equal(new Rectangle(8, 8, 80, 20), nested.Bounds);
			Assert.Equal(new Size(500, 450), frm.Size);

			// With x given, 320 times 1.25 and 200 times 1.5 set the size to 400x300 directly
			// instead of scaling 500x450.
			GraphicsHelpers.adjustforDPI(ref frm, 320, 200);
			Assert.Equal(new Size(400, 300), frm.Size);
		}
		finally
		{
			xcore.CoreHost.scaleX = scaleX;
			xcore.CoreHost.scaleY = scaleY;
		}
	}

	[Fact]
	public void ResourcesFindTheCapImageAndNothingForAMissingKey()
	{
		Assert.Equal(24, globals.Resources.GetImage("cap").Height);
		Assert.Null(globals.Resources.GetImage(12));
		Assert.Null(globals.Resources.GetImage("missing"));
		// A non-string or unknown key yields null, while GetIcon on an image key throws
		// InvalidCastException.
		Assert.Throws<InvalidCastException>(() => globals.Resources.GetIcon("cap"));
	}

	[Fact]
	public void ConnectionStateFollowsTheDefaultRoute()
	{
		// A /proc/net/route line whose tab-separated destination field is 00000000 is a default
		// route; with one the state must be LAN, without one DISCONNECTED.
		bool defaultRoute = File.ReadLines("/proc/net/route").Skip(1).Any(l => l.Split('\t')[1] == "00000000");
		Assert.Equal(defaultRoute, InternetConnection.HasConnection);
		Assert.Equal(defaultRoute ? InternetConnection.InternetConnectionState.LAN : InternetConnection.InternetConnectionState.DISCONNECTED, InternetConnection.ConnectionState);
	}
}
