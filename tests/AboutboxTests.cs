/*
 * Checks that the about box becomes visible, shows its resource text and picture, disposes itself
 * when button2 is clicked, and that HideButton hides that button.
 */
namespace Psychrometrics.Tests
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Xunit;

	public class AboutboxTests
	{
		[Fact]
		public void OpensWithItsResourcesAndCloses()
		{
			aboutbox box = new aboutbox();
			box.Show();
			Assert.True( box.Visible );
			string text = new ComponentResourceManager( typeof( aboutbox ) ).GetString( "edtAbout.Text" );
			Assert.False( string.IsNullOrEmpty( text ) );
			Assert.Equal( text, box.Controls["edtAbout"].Text );
			Assert.NotNull( ( (PictureBox)box.Controls["pictureBox1"] ).Image );
			( (Button)box.Controls["button2"] ).PerformClick();
			// Clicking button2 must dispose the form, not just hide it.
			Assert.True( box.IsDisposed );

			// Nothing here closes this second form, so using disposes it.
			using( aboutbox hidden = new aboutbox() )
			{
				hidden.Show();
				hidden.HideButton();
				Assert.False( hidden.Controls["button2"].Visible );
			}
		}
	}
}
