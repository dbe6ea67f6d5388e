using Xunit;

namespace LanmeVex.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Start_ShowsTheTourThenTheList()
        {
            using var app = new AppSession(skipTour: false);
            Assert.Contains("WalkthroughFirstPage", app.Text);
            app.Tap("Skip");
            Assert.Contains("Level 5", app.Text);
        }
    }
}
