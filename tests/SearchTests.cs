/*
 * Raises key-ups by invoking Control's protected OnKeyUp through reflection; the test expects
 * Shift+Enter to keep frmSearch open, while plain Enter or the search button closes it and leaves
 * the typed text in Find.
 */
using System.Windows.Forms;
using Comtest_RS232;
using Xunit;
namespace tests
{
	public class SearchTests
	{
		private static void KeyUp(Control control, Keys keyData)
		{
			typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(keyData) });
		}
		[Fact]
		public void PlainEnterOrButtonClosesAndFindReturnsTheText()
		{
			frmSearch form = new frmSearch("hello");
			form.Show();
			TextBox txtFind = (TextBox)form.Controls["txtFind"];
			Assert.Same(txtFind, form.ActiveControl);
			// The caret starts after the five seed characters, so appended text follows them.
			Assert.Equal(5, txtFind.SelectionStart);
			txtFind.AppendText(" world");
			SearchTests.KeyUp(txtFind, Keys.Return | Keys.Shift);
			Assert.True(form.Visible);
			SearchTests.KeyUp(txtFind, Keys.Return);
			Assert.False(form.Visible);
			Assert.Equal("hello world", form.Find);
			form = new frmSearch();
			form.Show();
			form.Controls["txtFind"].Text = "abc";
			((Button)form.Controls["btnSearch"]).PerformClick();
			Assert.False(form.Visible);
			Assert.Equal("abc", form.Find);
		}
	}
}
