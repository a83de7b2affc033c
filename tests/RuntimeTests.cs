/*
 * Checks two runtime rules directly: DDouble's multiplication operator raises a double to the
 * DDouble's value, and drawing on a CEnhancedForm lands on its surface bitmap and is wiped when
 * BackColor is set.
 */
using System.Drawing;
using Telnorel;
using Telnorel.EnhancedControls;
using Xunit;

/// <summary>The runtime's rules that the screens rest on.</summary>
public class RuntimeTests
{
	[Fact]
	public void PowerOperatorRaisesToTheExponent()
	{
		// 2.0 * new DDouble(3.0) is 2 raised to the power 3, which is 8.
		Assert.Equal(8.0, 2.0 * new DDouble(3.0));
	}

	[Fact]
	public void DrawingsFillTheirCornersAndBackColorClearsThem()
	{
		using (App app = new App())
		{
			CEnhancedForm form = app.Control<CEnhancedForm>("frmabout");
			Bitmap red = new Bitmap(4, 4);
			using (Graphics g = Graphics.FromImage(red))
				g.Clear(Color.Red);
			int background = app.On(() => form.BackColor.ToArgb());
			// The 4×4 red bitmap is stretched over the rectangle with corners (10, 20) and (30,
			// 60), so (20, 50) turns red and (35, 70), just outside, keeps the background.
			app.On(() => form.drawImage(form.graphics, red, 10, 20, 30, 60));
			Assert.Equal(Color.Red.ToArgb(), app.On(() => form.surface.GetPixel(20, 50).ToArgb()));
			Assert.Equal(background, app.On(() => form.surface.GetPixel(35, 70).ToArgb()));
			// The line call with both flags set colours (75, 85), a point inside the box spanned
			// by its two end points.
			app.On(() => form.line(form.graphics, 90, 90, 70, 80, Color.Blue, true, true));
			Assert.Equal(Color.Blue.ToArgb(), app.On(() => form.surface.GetPixel(75, 85).ToArgb()));
			app.On(() => form.circle(form.graphics, 150, 150, 10, Color.Lime, true));
			// A filled circle of radius 10 at (150, 150) covers (157, 150) but not (163, 150).
			Assert.Equal(Color.Lime.ToArgb(), app.On(() => form.surface.GetPixel(157, 150).ToArgb()));
			Assert.Equal(background, app.On(() => form.surface.GetPixel(163, 150).ToArgb()));
			// Setting BackColor, even to the colour it already has, clears all the earlier drawing
			// back to that colour.
			app.On(() => form.BackColor = Color.FromArgb(background));
			Assert.Equal(background, app.On(() => form.surface.GetPixel(20, 50).ToArgb()));
			Assert.Equal(background, app.On(() => form.surface.GetPixel(75, 85).ToArgb()));
		}
	}
}
