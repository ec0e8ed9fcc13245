using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Stores the CarouselSwiper rotator's settings, one object per module.
    /// </summary>
    public static class CarouselSwiperRotatorController
    {
        public class CarouselSwiperRotatorSettings
        {
            public bool Autoplay { get; set; }
            public int AutoplayDelay { get; set; }
            public bool AutoSlidesPerView { get; set; }
            public bool DisplayDescription { get; set; }
            public bool DisplayTitle { get; set; }
            public bool IsNavigationEnabled { get; set; }
            public bool IsPaginationEnabled { get; set; }
            public int ItemDescriptionLimit { get; set; }
            public int ItemTitleLimit { get; set; }
            public int ModuleID { get; set; }
            public CarouselPaginationType PaginationType { get; set; }
            public int RotatorTypeID { get; set; }
            public int SlidesPerColumn { get; set; }
            public int SlidesPerView { get; set; }
            public int SpaceBetweenSlides { get; set; }
            public int TransitionSpeed { get; set; }
            public int UID { get; set; }
        }

        /// <summary>
        /// Swiper's pagination kinds; the values are those of the rblPaginationType items.
        /// </summary>
        public enum CarouselPaginationType
        {
            Bullets = 0,
            Fraction = 1,
            Progressbar = 2
        }

        /// <summary>
        /// The module's stored settings, or null when none are stored.
        /// </summary>
        public static CarouselSwiperRotatorSettings GetSettings(int moduleId)
        {
            return DataProvider.LoadSettings<CarouselSwiperRotatorSettings>(moduleId, nameof(CarouselSwiperRotatorController));
        }

        /// <summary>
        /// Inserts or replaces the settings of settings.ModuleID; true when they were written.
        /// </summary>
        public static bool InsertUpdateSettings(CarouselSwiperRotatorSettings settings)
        {
            return DataProvider.SaveSettings(settings.ModuleID, nameof(CarouselSwiperRotatorController), settings);
        }
    }
}
