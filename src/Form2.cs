/*
 * A dialog that renumbers every row of Form1's grid. On OK it writes the TextBox1 text, then a
 * zero-padded serial number starting at 1, then, when Form1's CheckBox1 is checked, the extension
 * taken from column 0, into column 1 of each row. It then enables Form1's Button5 and Button7 and
 * closes. Cancel closes without changing anything.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WindowsApplication1
{
	[DesignerGenerated]
	public class Form2 : Form
	{
		private IContainer components;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("TextBox1")]
		private TextBox _TextBox1;

		[AccessedThroughProperty("Button1")]
		private Button _Button1;

		[AccessedThroughProperty("Button2")]
		private Button _Button2;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("ComboBox1")]
		private ComboBox _ComboBox1;

		public Form2()
		{
			// Form handlers are attached before InitializeComponent. The Button1 and Button2 click
			// handlers are attached later, when InitializeComponent assigns those properties.
			Load += new EventHandler(Form2_Load);
			this.SizeChanged += new EventHandler(Form2_SizeChanged);
			this.InitializeComponent();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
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

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			Label1 = new System.Windows.Forms.Label();
			TextBox1 = new System.Windows.Forms.TextBox();
			Button1 = new System.Windows.Forms.Button();
			Button2 = new System.Windows.Forms.Button();
			Label2 = new System.Windows.Forms.Label();
			Label3 = new System.Windows.Forms.Label();
			ComboBox1 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			Label1.AutoSize = true;
			Label1.Font = new System.Drawing.Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			Label1.Location = new System.Drawing.Point(8, 9);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(165, 16);
			Label1.TabIndex = 0;
			Label1.Text = "連番を指定してください。";
			TextBox1.Font = new System.Drawing.Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			TextBox1.Location = new System.Drawing.Point(81, 28);
			TextBox1.Name = "TextBox1";
			TextBox1.Size = new System.Drawing.Size(156, 23);
			TextBox1.TabIndex = 1;
			Button1.Location = new System.Drawing.Point(99, 101);
			Button1.Name = "Button1";
			Button1.Size = new System.Drawing.Size(63, 25);
			Button1.TabIndex = 2;
			Button1.Text = "Ｏ Ｋ";
			Button1.UseVisualStyleBackColor = true;
			Button2.Location = new System.Drawing.Point(168, 101);
			Button2.Name = "Button2";
			Button2.Size = new System.Drawing.Size(69, 25);
			Button2.TabIndex = 3;
			Button2.Text = "キャンセル";
			Button2.UseVisualStyleBackColor = true;
			Label2.AutoSize = true;
			Label2.Font = new System.Drawing.Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			Label2.Location = new System.Drawing.Point(33, 31);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(42, 16);
			Label2.TabIndex = 4;
			Label2.Text = "ヘッダ";
			Label3.AutoSize = true;
			Label3.Font = new System.Drawing.Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			Label3.Location = new System.Drawing.Point(7, 59);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(72, 16);
			Label3.TabIndex = 5;
			Label3.Text = "連番桁数";
			ComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboBox1.Font = new System.Drawing.Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			ComboBox1.FormattingEnabled = true;
			ComboBox1.Location = new System.Drawing.Point(85, 56);
			ComboBox1.Name = "ComboBox1";
			ComboBox1.Size = new System.Drawing.Size(64, 24);
			ComboBox1.TabIndex = 6;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(249, 135);
			this.Controls.Add(ComboBox1);
			this.Controls.Add(Label3);
			this.Controls.Add(Label2);
			this.Controls.Add(Button2);
			this.Controls.Add(Button1);
			this.Controls.Add(TextBox1);
			this.Controls.Add(Label1);
			this.Name = "Form2";
			this.Text = "更新後連番指定";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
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
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Moves the click handler from the old button to the new one, so only the current
				// button triggers Button1_Click.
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

		internal virtual Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		internal virtual Label Label3
		{
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}

		internal virtual ComboBox ComboBox1
		{
			get
			{
				return _ComboBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ComboBox1 = value;
			}
		}

		private void Form2_Load(object sender, EventArgs e)
		{
			// Opens the dialog at the same screen position as Form1.
			this.Location = My.MyProject.Forms.Form1.Location;
			ComboBox1.Items.Add((object)"１桁");
			ComboBox1.Items.Add((object)"２桁");
			ComboBox1.Items.Add((object)"３桁");
			ComboBox1.Items.Add((object)"４桁");
			ComboBox1.Items.Add((object)"５桁");
			ComboBox1.Items.Add((object)"６桁");
			ComboBox1.Items.Add((object)"７桁");
			ComboBox1.Items.Add((object)"８桁");
			ComboBox1.Items.Add((object)"９桁");
			// Index 2 is the third item, so the default width is 3 digits.
			ComboBox1.SelectedIndex = 2;
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			string zeroFormat = "";
			// The width is the selected index plus one, so index 0 gives 1 digit and index 8 gives
			// 9. With index 2 the loop builds "000".
			int digits = checked(ComboBox1.SelectedIndex + 1);
			for (int index = 1; index <= digits; index = checked(index + 1))
			{
				zeroFormat += "0";
			}

			int serial = 1;
			int rowCount = My.MyProject.Forms.Form1.DataGridView1.RowCount;
			for (int row = 0; row <= checked(rowCount - 1); row = checked(row + 1))
			{
				string extension;
				if (My.MyProject.Forms.Form1.CheckBox1.Checked)
				{
					// The extension is the substring from the last dot, dot included. For example
					// "a.b.txt" gives ".txt". A name with no dot gives no extension.
					extension = Conversions.ToString(My.MyProject.Forms.Form1.DataGridView1.Rows[row].Cells[0].Value);
					if (extension.LastIndexOf(".") >= 0)
					{
						extension = extension.Substring(extension.LastIndexOf("."));
					}
					else
					{
						extension = "";
					}
				}
				else
				{
					extension = "";
				}
				// The zeros are used as a custom numeric format. With "000", serial 7 becomes
				// "007", so the header "img" and ".jpg" give "img007.jpg". Numbers wider than the
				// format are not cut, so 1234 stays "1234".
				My.MyProject.Forms.Form1.DataGridView1.Rows[row].Cells[1].Value = TextBox1.Text + string.Format("{0:" + zeroFormat + "}", serial) + extension;
				serial = checked(serial + 1);
			}

			// These two Form1 buttons are enabled only after new names have been written.
			My.MyProject.Forms.Form1.Button5.Enabled = true;
			My.MyProject.Forms.Form1.Button7.Enabled = true;
			this.Close();
		}

		private void Form2_SizeChanged(object sender, EventArgs e)
		{
			// Every size change is reset to 265×173, which keeps the dialog at a fixed size.
			Size = new System.Drawing.Size(265, 173);
		}
	}
}
