/*
 * Tests the parameter value editor form: it shows a parameter's value as text, empty for null,
 * DBNull and a byte array, writes the edited text back as a string when OK is clicked, and stores
 * its bounds under a registry key derived from the host so a later form opens in the same place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JallaRel.Common.Design;
using JallaRel.PostgreSql;
using Microsoft.Win32;
using Xunit;

namespace JallaRel.Tests
{
	public class ParameterEditorTests
	{
		[Fact]
		public void EditorLoadsTheValueAsTextAndSavesTheTextOnOk()
		{
			object[] values = { null, DBNull.Value, new byte[] { 1, 2 }, "abc", 42 };
			string[] shown = { "", "", "", "abc", "42" };
			for (int i = 0; i < values.Length; i++)
			{
				IDataParameter parameter = new PgSqlParameter("p", values[i]);
				using (ParameterValueEditorForm form = new ParameterValueEditorForm(null))
				{
					Assert.False(form.SaveState);
					form.Parameter = parameter;
					Assert.Equal(shown[i], form.ActiveControl.Text);

					form.Show();
					form.ActiveControl.Text = shown[i] + "x";
					((Button)form.Controls["btOK"]).PerformClick();

					Assert.Equal(DialogResult.OK, form.DialogResult);
					// The value saved is always the text, so 42 comes back as the string "42x",
					// not an int.
					Assert.Equal(shown[i] + "x", parameter.Value);
				}
			}
		}

		[Fact]
		public void EditorRestoresItsPlacementFromTheRegistry()
		{
			Host host = new Host();
			string path = DesignerUtilities.GetRegKeyPathFromCaller(host) + "ParameterValueEditorForm";
			// Deleting the key before and after keeps placements left from earlier runs out of the
			// result.
			Registry.CurrentUser.DeleteSubKeyTree(path, false);
			Rectangle placement = new Rectangle(123, 134, 400, 300);

			using (ParameterValueEditorForm form = new ParameterValueEditorForm(host))
			{
				form.Show();
				form.Bounds = placement;
				form.Close();
			}
			using (ParameterValueEditorForm form = new ParameterValueEditorForm(host))
			{
				form.Show();
				Assert.Equal(placement, form.Bounds);
				form.Close();
			}
			Registry.CurrentUser.DeleteSubKeyTree(path, false);
		}

		private class Host
		{
		}
	}
}
