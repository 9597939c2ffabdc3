using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace JallaRel.Common.Design
{
	/// <summary>
	/// Saves and restores the state of designer forms in the registry.
	/// </summary>
	internal static class DesignerUtilities
	{
		/// <summary>
		/// Gets the registry key path of the caller, ending with a backslash, so a form name can
		/// follow it. A null host throws, and the caller then saves no state.
		/// </summary>
		public static string GetRegKeyPathFromCaller(object host)
		{
			return "Software\\" + host.GetType().FullName.Replace('.', '\\') + "\\";
		}

		/// <summary>
		/// Restores the placement and size saved under the key; a form with no saved state keeps
		/// its default placement.
		/// </summary>
		public static void RestoreFormStateDefault(RegistryKey root, string path, Form form)
		{
			using (RegistryKey key = root.OpenSubKey(path))
			{
				if (key == null)
					return;

				Rectangle bounds = form.Bounds;
				form.Bounds = new Rectangle(
					(int)key.GetValue("Left", bounds.Left),
					(int)key.GetValue("Top", bounds.Top),
					(int)key.GetValue("Width", bounds.Width),
					(int)key.GetValue("Height", bounds.Height));
			}
		}

		/// <summary>
		/// Saves the placement and size of the form under the key.
		/// </summary>
		public static void SaveFormState(RegistryKey root, string path, Form form)
		{
			// A maximized or minimized form saves the bounds it returns to.
			Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
			using (RegistryKey key = root.CreateSubKey(path))
			{
				key.SetValue("Left", bounds.Left);
				key.SetValue("Top", bounds.Top);
				key.SetValue("Width", bounds.Width);
				key.SetValue("Height", bounds.Height);
			}
		}
	}
}
