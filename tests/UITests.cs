/*
 * Drives the real forms through the shared MyProject.Forms instances with PerformClick and checks
 * the grid and the folder. ShownForm1 resets the reused Form1 with given original names, Number
 * fills the new names through Form2, NewFolder makes a temporary folder, and LoadedForm1 loads one
 * and numbers it with prefix img at three digits.
 */
using System.IO;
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
			// PerformClick only clicks a button that can be selected, which needs the form shown.
			form1.Show();
			// Reset since a test unchecks it and Form1 is shared.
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
			// Index 2 yields three digits and index 1 two, as the first test shows.
			Assert.Equal(2, form2.ComboBox1.SelectedIndex);
			form2.TextBox1.Text = prefix;
			form2.ComboBox1.SelectedIndex = digitIndex;
			form2.Button1.PerformClick();
			// OK disposes Form2, so the next Number gets a fresh one from MyForms.
			Assert.True(form2.IsDisposed);
		}

		private static string[] Column(Form1 form1, int column)
		{
			return form1.DataGridView1.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[column].Value).ToArray();
		}

		private static string NewFolder(params string[] files)
		{
			// A random name under the temp folder keeps runs apart.
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			foreach (string file in files)
			{
				File.WriteAllText(Path.Combine(folder, file), file);
			}
			return folder;
		}

		private static Form1 LoadedForm1(string folder)
		{
			// The placeholder row is dropped when Button1_Click clears the rows.
			Form1 form1 = ShownForm1("old");
			form1.TextBox1.Text = folder;
			form1.Button1.PerformClick();
			Number("img", 2);
			return form1;
		}

		// Clicks the button and closes the message box it shows; false when it shows none.
		private static bool ClickClosingMessage(Button button)
		{
			bool shown = false;
			// The timer is disposed once PerformClick returns, so a click that opens nothing modal
			// leaves shown false.
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
					{
						shown = true;
						form.Close();
					}
				};
				timer.Start();
				button.PerformClick();
			}
			return shown;
		}

		[Fact]
		public void SerialNumbersKeepTheLastExtensionAndEnableTheActions()
		{
			Form1 form1 = ShownForm1("a.jpg", "b.tar.gz", "c");
			Number("img", 2);
			// Only the last extension is kept, so b.tar.gz becomes img002.gz, and c without one
			// gets none.
			Assert.Equal(new[] { "img001.jpg", "img002.gz", "img003" }, Column(form1, 1));
			Assert.True(form1.Button5.Enabled);
			Assert.True(form1.Button7.Enabled);
			form1.CheckBox1.Checked = false;
			// Unchecked, no extension is kept; index 1 gives two digits.
			Number("img", 1);
			Assert.Equal(new[] { "img01", "img02", "img03" }, Column(form1, 1));
		}

		[Fact]
		public void CancelLeavesTheNewNamesAsTheyWere()
		{
			Form1 form1 = ShownForm1("a.jpg");
			form1.DataGridView1.Rows[0].Cells[1].Value = "old";
			form1.Button2.PerformClick();
			MyProject.Forms.Form2.Button2.PerformClick();
			Assert.Equal(new[] { "old" }, Column(form1, 1));
		}

		[Fact]
		public void LoadListsTheFilesOfTheFolderInNameOrder()
		{
			string folder = NewFolder("c", "b.tar.gz", "a.jpg");
			// A subfolder is left out, since GetFiles lists files only.
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			Form1 form1 = LoadedForm1(folder);
			Assert.Equal(new[] { "a.jpg", "b.tar.gz", "c" }, Column(form1, 0));
			Assert.Equal(new[] { "img001.jpg", "img002.gz", "img003" }, Column(form1, 1));
		}

		[Fact]
		public void LoadOfAMissingFolderSaysSoAndKeepsTheList()
		{
			Form1 form1 = ShownForm1("a.jpg");
			// Inside a new empty folder, so the path surely does not exist.
			form1.TextBox1.Text = Path.Combine(NewFolder(), "missing");
			Assert.True(ClickClosingMessage(form1.Button1));
			Assert.Equal(new[] { "a.jpg" }, Column(form1, 0));
		}

		[Fact]
		public void RunRenamesTheFilesAndReloadsTheList()
		{
			string folder = NewFolder("a.jpg", "b.tar.gz", "c");
			Form1 form1 = LoadedForm1(folder);
			Assert.False(ClickClosingMessage(form1.Button5));
			// Sorted here since GetFiles gives no set order.
			Assert.Equal(new[] { "img001.jpg", "img002.gz", "img003" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));
			Assert.Equal(new[] { "img001.jpg", "img002.gz", "img003" }, Column(form1, 0));
			Assert.False(form1.Button5.Enabled);
		}

		[Fact]
		public void RunStopsAtAFailedRenameAndShowsWhatIsOnDisk()
		{
			// a.jpg becomes img001.jpg; b.jpg cannot become img002.jpg, which is there already.
			Form1 form1 = LoadedForm1(NewFolder("a.jpg", "b.jpg", "img002.jpg"));
			Assert.True(ClickClosingMessage(form1.Button5));
			// b.jpg stays unmoved beside the new img001.jpg and the img002.jpg that was there.
			Assert.Equal(new[] { "b.jpg", "img001.jpg", "img002.jpg" }, Column(form1, 0));
		}

		[Fact]
		public void ClearEmptiesTheNewNamesAndDisablesTheActions()
		{
			Form1 form1 = LoadedForm1(NewFolder("a.jpg"));
			form1.Button7.PerformClick();
			// The row stays; only its new name becomes null.
			Assert.Equal(new string[] { null }, Column(form1, 1));
			Assert.False(form1.Button5.Enabled);
			Assert.False(form1.Button7.Enabled);
		}
	}
}
