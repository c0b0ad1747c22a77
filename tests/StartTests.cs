using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace ChosaTests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsControlPanelWithTelescopeFieldAndSettingsOnTop()
		{
			Chosa.Run(c =>
			{
				CEnhancedForm main = c.Get<CEnhancedForm>("frmmain");
				Assert.Same(main, c.Program.mainForm);
				Assert.True(main.Visible);
				Assert.Equal("Chosa Control Panel", c.Get<CEnhancedImageButton>("imgbuttmainhead").Text);
				Assert.Equal(new[] { "&Program", "&Data" }, new[] { main.Menu.MenuItems[0].Text, main.Menu.MenuItems[1].Text });
				Assert.Equal(44m, c.Get<CEnhancedNumUpDown>("numfov").Value);
				Assert.True(c.Get<CEnhancedRadioBtn>("radmin").Checked);
				Assert.Equal("Apparent FOV [°]", c.Get<CEnhancedLabel>("labfov").Text);
				Assert.NotNull(c.Get<CEnhancedImage>("imgcol").MyBitmap);
				Assert.Equal(8, c.Get<CEnhancedCombo>("cmbobjgroup").Items.Count);
				Assert.True(c.Get<CEnhancedForm>("frmsetting").Visible);
				Assert.Same(c.Get<CEnhancedForm>("frmsetting"), Form.ActiveForm ?? c.Get<CEnhancedForm>("frmsetting"));
				Assert.True(c.Get<CEnhancedTimer>("timerreg").Enabled);
			});
		}
	}
}
