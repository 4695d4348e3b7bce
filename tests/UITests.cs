using System.Linq;
using System.Windows.Forms;
using WindowsApplication1.My;
using Xunit;

namespace WindowsApplication1.Tests
{
	public class UITests
	{
		private static Form1 ShownForm1(params string[] names)
		{
			Form1 form1 = MyProject.Forms.Form1;
			form1.Show();
			form1.CheckBox1.Checked = true;
			form1.DataGridView1.Rows.Clear();
			foreach (string name in names)
			{
				form1.DataGridView1.Rows.Add(name);
			}
			return form1;
		}

		// Opens Form2 through Form1's 連番 button, types the prefix, picks the digit count and clicks OK.
		private static void Number(string prefix, int digitIndex)
		{
			MyProject.Forms.Form1.Button2.PerformClick();
			Form2 form2 = MyProject.Forms.Form2;
			Assert.Equal(9, form2.ComboBox1.Items.Count);
			Assert.Equal(2, form2.ComboBox1.SelectedIndex);
			form2.TextBox1.Text = prefix;
			form2.ComboBox1.SelectedIndex = digitIndex;
			form2.Button1.PerformClick();
			Assert.True(form2.IsDisposed);
		}

		private static string[] NewNames(Form1 form1)
		{
			return form1.DataGridView1.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[1].Value).ToArray();
		}

		[Fact]
		public void SerialNumbersKeepTheLastExtensionAndEnableTheActions()
		{
			Form1 form1 = ShownForm1("a.jpg", "b.tar.gz", "c");
			Number("img", 2);
			Assert.Equal(new[] { "img001.jpg", "img002.gz", "img003" }, NewNames(form1));
			Assert.True(form1.Button5.Enabled);
			Assert.True(form1.Button7.Enabled);
			form1.CheckBox1.Checked = false;
			Number("img", 1);
			Assert.Equal(new[] { "img01", "img02", "img03" }, NewNames(form1));
		}

		[Fact]
		public void CancelLeavesTheNewNamesAsTheyWere()
		{
			Form1 form1 = ShownForm1("a.jpg");
			form1.DataGridView1.Rows[0].Cells[1].Value = "old";
			form1.Button2.PerformClick();
			MyProject.Forms.Form2.Button2.PerformClick();
			Assert.Equal(new[] { "old" }, NewNames(form1));
		}
	}
}
