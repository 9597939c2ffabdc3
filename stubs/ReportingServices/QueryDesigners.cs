// Stand-in for the Reporting Services host (the report designer's query designer control),
// which can't run here. It shows a text editor on the command text, or a field for the
// stored procedure name; either edits the command it was given.
using System.Windows.Forms;
using Microsoft.ReportingServices.DataProcessing;

namespace Microsoft.ReportingServices.QueryDesigners
{
	public class VDTQueryDesigner : UserControl
	{
		protected IDbCommand m_command;

		/// <summary>
		/// The command the report designer hands in to be edited.
		/// </summary>
		public IDbCommand Command
		{
			get { return m_command; }
			set { m_command = value; }
		}

		public virtual bool InitializeQueryDesigner()
		{
			return m_command != null && InitQueryDesigner();
		}

		protected bool InitQueryDesigner()
		{
			return ShowEditor("QueryText", true);
		}

		protected bool InitializeStoredProcQueryDesigner()
		{
			return ShowEditor("StoredProcedureName", false);
		}

		private bool ShowEditor(string name, bool multiline)
		{
			TextBox editor = new TextBox();
			editor.Name = name;
			editor.Multiline = multiline;
			editor.Dock = multiline ? DockStyle.Fill : DockStyle.Top;
			editor.Text = m_command.CommandText;
			editor.TextChanged += delegate { m_command.CommandText = editor.Text; };
			Controls.Clear();
			Controls.Add(editor);
			return true;
		}
	}
}
