/*
 * Main is the entry point. It sets up visual styles, the exception handler, DPI scales, the API
 * object and the AppContext event handlers. It then passes a new frmMain to CoreHost.setupApp and
 * runs the message loop on AppContext. cResources loads images and icons by key from the
 * "hidemymac.Images" resource set in this assembly. startup_args, myAdapters and Resources are
 * shared static state.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SpoofMyWiFi
{
	internal static class globals
	{
		public static string[] startup_args;

		[AccessedThroughProperty("myAdapters")]
		private static NetAddp.NetworkAdaptersEnum _myAdapters;

		public static NetAddp.NetworkAdaptersEnum myAdapters
		{
			
			get {
				return _myAdapters; }
			// Synchronized on a static setter locks on the type; the getter does not take that
			// lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _myAdapters = value; }
		}

		public static cResources Resources = new cResources();

		public const int NO_CONNECTION_WARNING = 15;
		public const int NO_CONNECTION_EXPIRE = 30;
		public const int GLOBAL_WEB_TIMEOUT = 10000;

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		[STAThread]
		public static void Main(string[] Args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			uiexp.UnhandledExceptionManager.AddHandler();

			// Must run before any form calls GraphicsHelpers.adjustforDPI, which reads these
			// scales.
			xcore.CoreHost.getScales(ref xcore.CoreHost.scaleX, ref xcore.CoreHost.scaleY)
			;
			startup_args = Args;
			xcore.CoreHost.myAPI = new local.ExtendedAppAPI();

			// Handlers are attached before setupApp and Run so that events raised during setup
			// reach them.
			xcore.CoreHost.AppContext.OnStartMainApp += startMainApp;

			xcore.CoreHost.AppContext.OnAppRegistered += local.programRegister;
			xcore.CoreHost.AppContext.OnInputOldKey += local.oldKey;
			xcore.CoreHost.AppContext.OnAppRegisteredEXP += local.programRegister_EXPIRED;

			Form mainForm = new frmMain();
			// If setupApp returns false, EndApp ends the application before the message loop
			// starts.
			if (!xcore.CoreHost.setupApp(Args, ref mainForm))
			{
				ProjectData.EndApp();
			}
			try
			{
				// A NullReferenceException leaving the message loop is recorded in VB's Err state
				// and immediately cleared, so Main returns normally.
				Application.Run(xcore.CoreHost.AppContext);
			}
			catch (NullReferenceException ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
        }
		public static void startMainApp()
		{

			// local_startMainApp returns false, so execution always reaches SwitchTo.
			if (local.local_startMainApp())
			{
				return;
			}

			xcore.CoreHost.AppContext.SwitchTo(new frmMain(), false);
		}

    }

    public class cResources
    {
        System.Resources.ResourceManager m_images;

        public cResources()
        {
            // GetObject returns null for a key that is not in this resource set, so the getters
            // below then return null.
            m_images = new System.Resources.ResourceManager("hidemymac.Images", System.Reflection.Assembly.GetExecutingAssembly());
        }

        public System.Resources.ResourceManager Images
        {
            get { return m_images; }
        }

        public System.Drawing.Image GetImage(int imageId)
        {
            // The numeric id becomes an invariant-culture string key, for example 5 becomes "5",
            // and is looked up the same way as the string overload.
            return (System.Drawing.Image)m_images.GetObject(imageId.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);

        }
        public System.Drawing.Image GetImage(string imageId)
        {
            return (System.Drawing.Image)m_images.GetObject(imageId, System.Globalization.CultureInfo.InvariantCulture);
        }

        public System.Drawing.Icon GetIcon(int imageId)
        {
            return (System.Drawing.Icon)m_images.GetObject(imageId.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
        }

        public System.Drawing.Icon GetIcon(string imageId)
        {
            return (System.Drawing.Icon)m_images.GetObject(imageId, System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
