/*
 * Unit tests that call library code directly, with no running site. They check the version gate on
 * RotatorBase, that the save and load code's different enum names for one kind share a value, and
 * that portal id lists round-trip through StringHelpers text. Each test builds its own inputs and
 * shares no state with the others.
 */
using System.Collections.Generic;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Helpers;
using EvriRen.Modules.LanraVexRotator.Library;
using Xunit;

namespace EvriRen.Modules.LanraVexRotator.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void VersionGateOpensFromTheMinimumVersionOn()
        {
            var rotator = new RotatorBase();
            // Null, empty and non-numeric text must each fail both gates; the loop checks every
            // one against both methods.
            foreach (var version in new[] { null, "", "none" })
            {
                Assert.False(rotator.HasMinNewsVersion(version));
                Assert.False(rotator.HasMinGalleryVersion(version));
            }
            // These asserts pin the boundary between 0.9.9 and 1.0.0: 1.0.0 passes both gates, and
            // higher versions such as 10.2.0 and 9.0.0 pass too.
            Assert.True(rotator.HasMinNewsVersion("1.0.0"));
            Assert.True(rotator.HasMinGalleryVersion("1.0.0"));
            Assert.True(rotator.HasMinNewsVersion("10.2.0"));
            Assert.True(rotator.HasMinGalleryVersion("9.0.0"));
            Assert.False(rotator.HasMinNewsVersion("0.9.9"));
            // 0.9 has only two parts, so the gallery gate must also reject a shorter version
            // string rather than pass it.
            Assert.False(rotator.HasMinGalleryVersion("0.9"));
        }

        [Fact]
        public void SaveAndLoadNamesOfOneKindShareOneValue()
        {
            // Rotator types: the save switch (SaveRotatorSettings) names the first, the load switch (LoadRotatorSettings) the second.
            Assert.Equal(RotatorType.Chameleon, RotatorType.Modern);
            Assert.Equal(RotatorType.MultiRotator, RotatorType.MultiRowCarousel);
            Assert.Equal(RotatorType.TabbedRotator, RotatorType.Parallax);
            Assert.Equal(RotatorType.GalleryRotator, RotatorType.ContentGrid);
            Assert.Equal(RotatorType.ListRotator, RotatorType.ImageGalleryGrid);
            Assert.Equal(RotatorType.DropRotator, RotatorType.ImageGalleryMasonry);
            Assert.Equal(RotatorType.FlipRotator, RotatorType.ImageGallery);
            Assert.Equal(RotatorType.FlowRotator, RotatorType.ImageGalleryFlow);
            Assert.Equal(RotatorType.CarouselSwiper, RotatorType.ImageGalleryCoverflow);
            // Content and StandardResponsive are the one pair asserted to differ, so they must
            // stay distinct kinds.
            Assert.NotEqual(RotatorType.Content, RotatorType.StandardResponsive);

            // Sources: stored by the save code (SaveSettings), compared by Page_Init,
            // switched on by the source picker (rblContentSourceSelection_SelectedIndexChanged) and the clean-up (DeleteSourceContent).
            var groups = new[]
            {
                new[] { RotatorSourceType.DNNPages, RotatorSourceType.DynamicCategories, RotatorSourceType.RotatorList, RotatorSourceType.List },
                new[] { RotatorSourceType.NewsModule, RotatorSourceType.LatestArticles, RotatorSourceType.News, RotatorSourceType.RSS },
                new[] { RotatorSourceType.ImageGalleryModule, RotatorSourceType.Folder, RotatorSourceType.Gallery, RotatorSourceType.SimpleGallery },
                new[] { RotatorSourceType.ImageGravityModule, RotatorSourceType.GalleryCategories, RotatorSourceType.GravityGallery }
            };
            // kinds collects the first name of each group; HashSet.Add returns false on a
            // duplicate, so two groups that shared a value would fail the test.
            var kinds = new HashSet<RotatorSourceType>();
            foreach (var group in groups)
            {
                // Every name must equal its group's first name; for example LatestArticles, News
                // and RSS must all equal NewsModule.
                Assert.All(group, name => Assert.Equal(group[0], name));
                Assert.True(kinds.Add(group[0]));
            }
        }

        [Fact]
        public void PortalIdListsRoundTripThroughTheirText()
        {
            // The hidden field holds StringHelpers.ToString (Page_Load); posts are read by ToList (InitPortalSharing).
            var ids = StringHelpers.ToList("0, 3,,x,12", ',');
            Assert.Equal(new List<int> { 0, 3, 12 }, ids);
            // Writing the list to text and reading it back must give the same ids in the same
            // order.
            Assert.Equal(ids, StringHelpers.ToList(StringHelpers.ToString(ids, ','), ','));
            // An empty list writes as an empty string, and an empty string reads back as an empty
            // list, so an empty hidden field stays empty.
            Assert.Equal("", StringHelpers.ToString(new List<int>(), ','));
            Assert.Empty(StringHelpers.ToList("", ','));
        }
    }
}
