/*
 * Event handlers that Main attaches to CoreHost.AppContext. A successful registration shows a
 * message and then switches to a new frmMain. Expired and previous-version keys only show a
 * message.
 */
using Microsoft.VisualBasic;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SpoofMyWiFi
{
	internal static class local
	{
		public static bool local_startMainApp()
		{
			// Returning false lets globals.startMainApp continue and open frmMain.
			return false;
		}

		public static void programRegister()
		{
			Interaction.MsgBox(string.Concat("Thank you for registering your copy of ", Application.ProductName, "!"), MsgBoxStyle.Information, "Key Accepted");
			xcore.CoreHost.AppContext.SwitchTo(new frmMain(), true);
		}

		public static void programRegister_EXPIRED()
		{
			Interaction.MsgBox("Your key has expired and must be upgraded for to restore full access.", MsgBoxStyle.OkOnly, null);
		}
		public static void oldKey(string key)
		{
			Interaction.MsgBox("Your unlock code is for a previous version.", MsgBoxStyle.OkOnly, null);
		}

		public class ExtendedAppAPI : xcore.AppAPI
		{
			public void newCommand()
			{
			}
		}

	}
}
