/*
 * Builds the main window in code: a grey gradient background, a caption strip, a label with the
 * current connection state and a list of every network adapter with its MAC address, then scales
 * the form and its direct children to the screen's DPI.
 */
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace SpoofMyWiFi
{
	internal class frmMain : Form
	{
		public frmMain()
		{
			Text = Application.ProductName;
			ClientSize = new Size(360, 240);
			BackgroundImage = GraphicsHelpers.frmBackground(ClientSize.Width, ClientSize.Height);
			BackgroundImageLayout = ImageLayout.Stretch;
			Controls.Add(new PictureBox { Bounds = new Rectangle(0, 0, ClientSize.Width, 24), Image = GraphicsHelpers.frmCaption(ClientSize.Width), SizeMode = PictureBoxSizeMode.StretchImage });
			Controls.Add(new Label { Bounds = new Rectangle(12, 32, 336, 20), BackColor = Color.Transparent, Text = "Connection: " + InternetConnection.ConnectionState });

			globals.myAdapters = new NetAddp.NetworkAdaptersEnum();
			ListBox adapters = new ListBox { Bounds = new Rectangle(12, 56, 336, 172) };
			foreach (NetworkInterface adapter in globals.myAdapters)
			{
				adapters.Items.Add(adapter.Name + "  " + adapter.GetPhysicalAddress());
			}
			Controls.Add(adapters);

			// this can't be passed by ref, so a local holds the form for adjustforDPI.
			Form frm = this;
			GraphicsHelpers.adjustforDPI(ref frm);
		}
	}
}
