/*
 * Dialog that edits one data parameter's value as text. Setting Parameter builds the editor
 * through the overridable CreateValueControl, sizes it above the buttons and calls LoadValue. OK
 * calls SaveValue and closes with DialogResult.OK; a thrown exception is shown in a message box
 * instead. When a registry key path can be derived from the host, state is restored under the
 * current user when the handle is created and saved on close. The base LoadValue and SaveValue use
 * _stringValue, so a subclass replacing CreateValueControl must replace both.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;

namespace JallaRel.Common.Design
{
	/// <summary>
	/// Represents a form for editing parameter value.
	/// </summary>
	public class ParameterValueEditorForm : Form
	{
		private Button btOK;
		private Button btCancel;
		private System.ComponentModel.Container components = null;
		private RichTextBox _stringValue;

		/// <summary>
		/// The parameter to edit.
		/// </summary>
		protected IDataParameter parameter;

		/// <summary>
		/// Initializes a new instance of the ParameterValueEditorForm class.
		/// </summary>
		/// <param name="host"></param>
		public ParameterValueEditorForm(object host)
		{
			InitializeComponent();
			_host = host;

			try
			{
				string location = DesignerUtilities.GetRegKeyPathFromCaller(host);
				_SaveState = location.Length > 0;
			}
			catch
			{
				_SaveState = false;
			}

			// A restored state supplies the position, so only unsaved forms center on their
			// parent.
			if (_SaveState)
			{
				StartPosition = FormStartPosition.WindowsDefaultLocation;
			}
			else
			{
				StartPosition = FormStartPosition.CenterParent;
			}
		}

		/// <summary>
		/// Dispose all resources.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gets or sets the parameter to edit.
		/// </summary>
		public IDataParameter Parameter
		{
			get
			{
				return parameter;
			}
			set
			{
				parameter = value;
				if (parameter != null)
				{
					Control editorControl = CreateValueControl();
					editorControl.TabIndex = 0;
					editorControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
					editorControl.Location = new Point(8, 8);
					editorControl.Width = Width - 24;
					// With the OK button's top at 200 and the control's top at 8, the height is
					// 200 - 8 - 8 = 184.
					editorControl.Height = btOK.Top - editorControl.Top - 8;
					Controls.Add(editorControl);
					ActiveControl = editorControl;

					LoadValue();
				}
			}
		}

		/// <summary>
		/// Indicates whether editor should save and restore own state.
		/// </summary>
		public bool SaveState
		{
			get
			{
				return _SaveState;
			}
			set
			{
				// Keeps StartPosition in step with the same rule the constructor applies.
				if (value != _SaveState)
				{
					_SaveState = value;
					if (_SaveState)
					{
						StartPosition = FormStartPosition.WindowsDefaultLocation;
					}
					else
					{
						StartPosition = FormStartPosition.CenterParent;
					}
				}
			}
		}

		/// <summary>
		/// Creates the control to edit value.
		/// </summary>
		/// <returns></returns>
		protected virtual Control CreateValueControl()
		{
			// create RichTextBox control for editing
			_stringValue = new RichTextBox();
			_stringValue.Multiline = true;
			_stringValue.WordWrap = false; // this is a simple text editor
			_stringValue.Text = "";

			return _stringValue;
		}

		/// <summary>
		/// Fills editor control with the value of the parameter.
		/// </summary>
		protected virtual void LoadValue()
		{
			// Null, DBNull and array values such as byte arrays all appear as empty text.
			if (parameter.Value == null || parameter.Value.GetType().IsArray || parameter.Value == System.DBNull.Value)
			{
				_stringValue.Text = "";
			}
			else
			{
				_stringValue.Text = parameter.Value.ToString();
			}
		}

		/// <summary>
		/// Transfers value from editor control to parameter.
		/// </summary>
		protected virtual void SaveValue()
		{
			// Always stores a string, whatever type the parameter held before.
			parameter.Value = _stringValue.Text;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			// Skips registry access while the form is hosted in a designer.
			if (DesignMode)
				return;

			if (_SaveState)
			{
				// Uses the same key as the save on close: the caller's path plus the form name.
				DesignerUtilities.RestoreFormStateDefault(Registry.CurrentUser,
					DesignerUtilities.GetRegKeyPathFromCaller(_host) + "ParameterValueEditorForm", this);
			}

			base.OnHandleCreated (e);
		}

		private void InitializeComponent()
		{
			this.btOK = new Button();
			this.btCancel = new Button();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btOK.Location = new Point(385, 200);
			this.btOK.Name = "btOK";
			this.btOK.Size = new Size(75, 25);
			this.btOK.TabIndex = 100;
			this.btOK.Text = "OK";
			this.btOK.Click += new EventHandler(btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btCancel.DialogResult = DialogResult.Cancel;
			this.btCancel.Location = new Point(466, 200);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new Size(75, 25);
			this.btCancel.TabIndex = 101;
			this.btCancel.Text = "Cancel";
			// 
			// ParameterValueEditorForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoScaleBaseSize = new Size(5, 14);
			this.CancelButton = this.btCancel;
			this.ClientSize = new Size(556, 234);
			this.Controls.AddRange(new Control[] { this.btOK, this.btCancel });
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(204)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(200, 100);
			this.Name = "ParameterValueEditorForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "Parameter Value Editor";
			this.Closed += new EventHandler(ParameterValueEditorForm_Closed);
			this.ResumeLayout(false);
		}

		private void ParameterValueEditorForm_Closed(object sender, EventArgs e)
		{
			if (_SaveState)
			{
				DesignerUtilities.SaveFormState(Registry.CurrentUser,
					DesignerUtilities.GetRegKeyPathFromCaller(_host) + "ParameterValueEditorForm", this);
			}
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (parameter != null)
				{
					SaveValue();
				}
				// Setting DialogResult closes a modal form; if SaveValue throws, this line is
				// skipped and the form stays open.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Kept so the registry path can be recomputed when the handle is created and when the form
		/// closes.
		/// </summary>
		private object _host;
		// help implement save/restore form state
		private bool _SaveState = true;
	}
}
