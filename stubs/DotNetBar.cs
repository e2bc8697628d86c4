// Stand-in for DevComponents DotNetBar, a commercial control library that no registry serves:
// plain Windows Forms controls with only the members that frmSearch sets.
namespace DevComponents.DotNetBar
{
	public enum eButtonColor
	{
		Flat
	}
	public enum eDotNetBarStyle
	{
		StyleManagerControlled
	}
	public enum eCornerType
	{
		Square
	}
	public class ButtonX : System.Windows.Forms.Button
	{
		public eButtonColor ColorTable
		{
			get;
			set;
		}
		public eDotNetBarStyle Style
		{
			get;
			set;
		}
	}
}
namespace DevComponents.DotNetBar.Controls
{
	public class TextBoxBorder
	{
		public string Class
		{
			get;
			set;
		}
		public DevComponents.DotNetBar.eCornerType CornerType
		{
			get;
			set;
		}
	}
	public class TextBoxX : System.Windows.Forms.TextBox
	{
		private TextBoxBorder m_border = new TextBoxBorder();
		public TextBoxBorder Border
		{
			get
			{
				return this.m_border;
			}
		}
		public bool PreventEnterBeep
		{
			get;
			set;
		}
	}
}
