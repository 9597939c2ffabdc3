using System;
using System.Data;
using System.Windows.Forms;
using JallaRel.Common.Design;
using JallaRel.PostgreSql;

namespace ParameterEditor
{
	/// <summary>
	/// Opens the parameter value editor on a parameter, types a value (the text given as the first
	/// argument) and presses OK, then prints the parameter's value. The dialog's placement is kept
	/// in the registry under this program's key.
	/// </summary>
	internal class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			string typed = args.Length > 0 ? args[0] : "Hello, PostgreSQL";
			IDataParameter parameter = new PgSqlParameter("name", 1);
			Console.WriteLine("before: " + parameter.ParameterName + " = " + parameter.Value);

			using (ParameterValueEditorForm form = new ParameterValueEditorForm(new Program()))
			{
				form.Parameter = parameter;
				form.Shown += delegate
				{
					Console.WriteLine("editor shows: \"" + form.ActiveControl.Text + "\" at " + form.Bounds);
					form.ActiveControl.Text = typed;
					((Button)form.Controls["btOK"]).PerformClick();
				};
				DialogResult result = form.ShowDialog();
				Console.WriteLine("dialog: " + result);
			}

			Console.WriteLine("after: " + parameter.ParameterName + " = " + parameter.Value
				+ " (" + parameter.Value.GetType().Name + ")");
		}
	}
}
