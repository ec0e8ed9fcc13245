/*
 * Opens the settings page through the shared site fixture and checks what a first request shows.
 * The cases are a new module's default choices, the message a user without rights gets instead of
 * the form, and the redirect when the query carries mid instead of moduleid.
 */
using Xunit;

namespace EvriRen.Modules.LanraVexRotator.Tests
{
    [Collection("site")]
    public class OpenPageTests
    {
        private readonly Site site;

        public OpenPageTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void NewModuleOpensWithDefaults()
        {
            var page = site.Open(201);
            Assert.Equal(200, (int)page.Status);
            Assert.DoesNotContain("dnnFormValidationSummary", page.Html);
            Assert.Equal("1", page.Value("rblSelectViewType"));
            Assert.Equal("0", page.Value("rblContentSourceSelection"));
        }

        [Fact]
        public void PlainUserSeesNoPermissionMessageAndNoForm()
        {
            var page = site.Open(202, "&user=plain");
            Assert.Equal(200, (int)page.Status);
            // The view-type list is missing, which shows the settings form was not rendered for
            // this user.
            Assert.DoesNotContain("rblSelectViewType", page.Html);
            Assert.Contains("permission", page.Html);
        }

        [Fact]
        public void RequestWithoutModuleQueryIsSentToTheSettingsUrl()
        {
            // A separate PageClient that does not follow redirects, so the 302 and its Location
            // header stay visible.
            var page = new PageClient().Open("http://127.0.0.1:" + site.Port + "/Default.aspx?tabid=1&mid=203");
            Assert.Equal(302, (int)page.Status);
            Assert.Contains("moduleid=203", page.Location);
        }
    }
}
