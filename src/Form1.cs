/*
 * Batch-renames the files of one folder from a two-column grid: Button1 loads the file names into
 * column 0, Button2 opens Form2 to fill column 1, Button5 moves each file from its column 0 name
 * to its column 1 name inside the folder in TextBox1, and Button7 blanks column 1. Load and Clear
 * both disable Button5 and Button7, which also start disabled.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WindowsApplication1
{
	[DesignerGenerated]
	public class Form1 : Form
	{
		private IContainer components;

		[AccessedThroughProperty("TextBox1")]
		private TextBox _TextBox1;

		[AccessedThroughProperty("Button1")]
		private Button _Button1;

		[AccessedThroughProperty("DataGridView1")]
		private DataGridView _DataGridView1;

		[AccessedThroughProperty("CheckBox1")]
		private CheckBox _CheckBox1;

		[AccessedThroughProperty("Button2")]
		private Button _Button2;

		[AccessedThroughProperty("Button5")]
		private Button _Button5;

		[AccessedThroughProperty("Button7")]
		private Button _Button7;

		public Form1()
		{
			this.InitializeComponent();
		}

		[STAThread]
		public static void Main()
		{
			// Runs the shared instance from MyProject.Forms, the same Form1 that the tests reach.
			Application.Run(My.MyProject.Forms.Form1);
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// base.Dispose sits in finally so it runs even if disposing components throws;
			// components is never assigned here and may be null.
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Controls are assigned through the properties, whose setters attach the Click handlers.
		/// AllowUserToAddRows is off so Rows holds only file rows, which Button5_Click moves one to
		/// one.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			TextBox1 = new System.Windows.Forms.TextBox();
			Button1 = new System.Windows.Forms.Button();
			DataGridView1 = new System.Windows.Forms.DataGridView();
			CheckBox1 = new System.Windows.Forms.CheckBox();
			Button2 = new System.Windows.Forms.Button();
			Button5 = new System.Windows.Forms.Button();
			Button7 = new System.Windows.Forms.Button();
			((ISupportInitialize)DataGridView1).BeginInit();
			this.SuspendLayout();
			TextBox1.Location = new System.Drawing.Point(12, 14);
			TextBox1.Name = "TextBox1";
			TextBox1.Size = new System.Drawing.Size(375, 19);
			TextBox1.TabIndex = 0;
			Button1.Location = new System.Drawing.Point(393, 12);
			Button1.Name = "Button1";
			Button1.Size = new System.Drawing.Size(75, 25);
			Button1.TabIndex = 1;
			Button1.Text = "読込";
			Button1.UseVisualStyleBackColor = true;
			DataGridView1.AllowUserToAddRows = false;
			DataGridView1.Columns.Add("Column1", "元のファイル名");
			DataGridView1.Columns.Add("Column2", "変更後ファイル名");
			DataGridView1.Columns[0].Width = 200;
			DataGridView1.Columns[1].Width = 200;
			DataGridView1.Location = new System.Drawing.Point(12, 41);
			DataGridView1.Name = "DataGridView1";
			DataGridView1.Size = new System.Drawing.Size(456, 278);
			DataGridView1.TabIndex = 2;
			Button2.Location = new System.Drawing.Point(12, 325);
			Button2.Name = "Button2";
			Button2.Size = new System.Drawing.Size(75, 25);
			Button2.TabIndex = 3;
			Button2.Text = "連番";
			Button2.UseVisualStyleBackColor = true;
			CheckBox1.AutoSize = true;
			CheckBox1.Checked = true;
			CheckBox1.Location = new System.Drawing.Point(93, 329);
			CheckBox1.Name = "CheckBox1";
			CheckBox1.TabIndex = 4;
			CheckBox1.Text = "拡張子を残す";
			CheckBox1.UseVisualStyleBackColor = true;
			Button5.Enabled = false;
			Button5.Location = new System.Drawing.Point(312, 325);
			Button5.Name = "Button5";
			Button5.Size = new System.Drawing.Size(75, 25);
			Button5.TabIndex = 5;
			Button5.Text = "実行";
			Button5.UseVisualStyleBackColor = true;
			Button7.Enabled = false;
			Button7.Location = new System.Drawing.Point(393, 325);
			Button7.Name = "Button7";
			Button7.Size = new System.Drawing.Size(75, 25);
			Button7.TabIndex = 6;
			Button7.Text = "クリア";
			Button7.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(Button7);
			this.Controls.Add(Button5);
			this.Controls.Add(CheckBox1);
			this.Controls.Add(Button2);
			this.Controls.Add(DataGridView1);
			this.Controls.Add(Button1);
			this.Controls.Add(TextBox1);
			this.Name = "Form1";
			this.Text = "ファイル名一括変更";
			((ISupportInitialize)DataGridView1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual TextBox TextBox1
		{
			get
			{
				return _TextBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox1 = value;
			}
		}

		internal virtual Button Button1
		{
			get
			{
				return _Button1;
			}
			// Detaches the handler from the old button before attaching it to the new one, so a
			// replaced button keeps no handler and none is attached twice.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = Button1_Click;
				Button button = _Button1;
				if (button != null)
				{
					button.Click -= handler;
				}
				_Button1 = value;
				button = _Button1;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		internal virtual DataGridView DataGridView1
		{
			get
			{
				return _DataGridView1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_DataGridView1 = value;
			}
		}

		internal virtual CheckBox CheckBox1
		{
			get
			{
				return _CheckBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_CheckBox1 = value;
			}
		}

		internal virtual Button Button2
		{
			get
			{
				return _Button2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = Button2_Click;
				Button button = _Button2;
				if (button != null)
				{
					button.Click -= handler;
				}
				_Button2 = value;
				button = _Button2;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		internal virtual Button Button5
		{
			get
			{
				return _Button5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = Button5_Click;
				Button button = _Button5;
				if (button != null)
				{
					button.Click -= handler;
				}
				_Button5 = value;
				button = _Button5;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		internal virtual Button Button7
		{
			get
			{
				return _Button7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = Button7_Click;
				Button button = _Button7;
				if (button != null)
				{
					button.Click -= handler;
				}
				_Button7 = value;
				button = _Button7;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			// A missing folder returns before Rows.Clear, so the current list stays.
			if (!Directory.Exists(TextBox1.Text))
			{
				MessageBox.Show("フォルダが見つかりません。");
				return;
			}
			// Sorted by name, since the serial numbers follow the row order.
			string[] files = Directory.GetFiles(TextBox1.Text);
			// Ordinal compares code points, so for example "B.txt" sorts before "a.txt".
			Array.Sort(files, StringComparer.Ordinal);
			DataGridView1.Rows.Clear();
			foreach (string file in files)
			{
				// Only names are stored; Button5_Click rejoins them with TextBox1.Text, so
				// changing the text box after loading makes the moves target another folder.
				DataGridView1.Rows.Add(Path.GetFileName(file));
			}
			// Any earlier new names were cleared with the rows, so there is nothing to run or
			// clear.
			Button5.Enabled = false;
			Button7.Enabled = false;
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			// Show, not ShowDialog: Close disposes the dialog, so each opening gets a fresh one.
			My.MyProject.Forms.Form2.Show();
		}

		private void Button5_Click(object sender, EventArgs e)
		{
			try
			{
				// Moves run in row order; the first IOException ends the loop, and the moves
				// before it stay done.
				foreach (DataGridViewRow row in DataGridView1.Rows)
				{
					File.Move(Path.Combine(TextBox1.Text, Conversions.ToString(row.Cells[0].Value)), Path.Combine(TextBox1.Text, Conversions.ToString(row.Cells[1].Value)));
				}
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
			}
			// Reloading lists what is now on disk and disables Button5 and Button7 again.
			Button1_Click(sender, e);
		}

		private void Button7_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in DataGridView1.Rows)
			{
				// Column 0 keeps the original names; only the new names go.
				row.Cells[1].Value = null;
			}
			Button5.Enabled = false;
			Button7.Enabled = false;
		}
	}
}
