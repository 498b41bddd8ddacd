using System.IO;
using System.Linq;
using System.Windows.Forms;
using WebStandIn;
using Xunit;

namespace SocialAutoBot.Tests
{
    public class YouTubeDownloaderTests
    {
        private static readonly string[] Sites =
        {
            "pagesize 2",
            "bestofyoutube best1", "bestofyoutube best2", "bestofyoutube best3", "bestofyoutube best4", "bestofyoutube best5",
            "devour first-clip dev1", "devour big-wave-surfing-spot dev2", "devour third-clip dev3", "devour fourth-clip dev4",
        };

        private static string Start(Screen screen, string site, string count)
        {
            string csv = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            FBGlobals.path_LinuxYouTubeDownloaderLink = csv;
            FBGlobals.path_YouTubeDownloaderLink = csv;
            screen.Do(() =>
            {
                screen.Get<TextBox>("txtNoOfCount").Text = count;
                screen.Get<ComboBox>("cmbYouTubeDownLoadVideo").SelectedItem = site;
            });
            screen.Click("btnProcessStart");
            return csv;
        }

        [Theory]
        [InlineData("http://bestofyoutube.com", "best1 best2 best3")]
        [InlineData("http://devour.com", "dev1 dev3 dev4")]
        public void StartWritesTheAskedNumberOfWatchLinks(string site, string videoIds)
        {
            StandInServer web = Screen.StartWeb(Sites);
            using (Screen screen = new Screen("youtube"))
            {
                string csv = Start(screen, site, "3");
                Assert.True(Screen.WaitFor(() => screen.Log("textviewYouTubeDownLoader").Contains("Process completed."), 30));
                Assert.Equal(videoIds.Split(' ').Select(id => "https://www.youtube.com/watch?v=" + id), File.ReadAllLines(csv));
            }
            web.Stop();
        }

        [Theory]
        [InlineData("http://bestofyoutube.com", "best1 best2 best3")]
        [InlineData("http://devour.com", "dev1 dev2 dev3")]
        public void AVideoListedTwiceIsWrittenAndCountedOnce(string site, string videoIds)
        {
            StandInServer web = Screen.StartWeb("pagesize 2", "bestofyoutube best1", "bestofyoutube best2", "bestofyoutube best2", "bestofyoutube best3",
                "devour first-clip dev1", "devour second-clip dev2", "devour first-clip-again dev1", "devour third-clip dev3");
            using (Screen screen = new Screen("youtube"))
            {
                string csv = Start(screen, site, "3");
                Assert.True(Screen.WaitFor(() => screen.Log("textviewYouTubeDownLoader").Contains("Process completed."), 30));
                Assert.Equal(videoIds.Split(' ').Select(id => "https://www.youtube.com/watch?v=" + id), File.ReadAllLines(csv));
            }
            web.Stop();
        }

        [Fact]
        public void StartRefusesACountThatIsNoNumberAndAMissingSite()
        {
            using (Screen screen = new Screen("youtube"))
            {
                string csv = Start(screen, "http://devour.com", "ten");
                Assert.True(Screen.WaitFor(() => screen.Log("textviewYouTubeDownLoader").Contains("Please Enter Proper Count Settings"), 10));
                Start(screen, null, "3");
                Assert.True(Screen.WaitFor(() => screen.Log("textviewYouTubeDownLoader").Contains("Please Select One option from DropDown"), 10));
                Assert.False(File.Exists(csv));
            }
        }
    }
}
