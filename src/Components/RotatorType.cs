namespace EvriRen.Modules.LanraVexRotator.Administration.Components
{
    /// <summary>
    /// The rotator (view) types. The files name each type with several vocabularies: the type
    /// picker (LanraVex*), the saved-type switch of Page_Load, the save and load switches, the size
    /// and configuration-file switches. Each group below is one type; its first name carries the
    /// value, the others are aliases. The values are the ones the settings rows store
    /// (Chameleon 1, Advanced 2, Carousel 10 ... CarouselSwiper 21) and the values of the
    /// rblSelectViewType items.
    /// </summary>
    public enum RotatorType
    {
        // Chameleon slider: pnlChameleonRotator / Panel1012, tbxCR* controls, ChameleonRotatorSettings.
        Chameleon = 1,
        Modern = Chameleon,
        ChameleonSlider = Chameleon,
        StandardResponsive = Chameleon,
        LanraVexSlider = Chameleon,

        // Advanced rotator: pnlAdvancedRSettings / Panel1532, ddlTransition, AdvancedRotatorSettings.
        Advanced = 2,
        Balance = Advanced,
        BasicSlider = Advanced,
        Accordion = Advanced,
        RadialGradient = Advanced,
        LanraVexCFR = Advanced,

        // Flash cube: pnlFCRotator / Panel5, ddlFCRTransition and tbxFCR* controls, FlashCubeRotatorSettings.
        FlashCube = 3,
        FlexCaption = FlashCube,
        FlipCardsLegacy = FlashCube,
        ProductZoom = FlashCube,
        Flash = FlashCube,
        LanraVexRSS = FlashCube,

        // Carousel: pnlCarouselRotator / Panel1013, tbxCarousel* controls, CarouselRotatorSettings.
        Carousel = 10,
        CarouselSlider = Carousel,
        LanraVexNivoSlider = Carousel,

        // Poker carousel: pnlPokerCarouselRotator / Panel1014, *pkr* controls, PokerCarouselRotatorSettings.
        PokerCarousel = 11,
        StandardContentFader = PokerCarousel,
        LanraVexDefault = PokerCarousel,

        // News ticker: pnlNewsTickerRotator / Panel10125, *nt* controls, NewsTickerRotatorSettings.
        NewsTicker = 12,
        Spotlight = NewsTicker,
        LanraVexMultiR = NewsTicker,

        // Size shifter: pnlSizeShifter / Panel1033, *SS* controls, SizeShifterRotatorSettings.
        SizeShifter = 13,
        FancyCarousel = SizeShifter,
        LanraVexLightbox = SizeShifter,

        // The seven template-driven types: pnlMultiROprions / Panel10191, MultiRotatorSettings
        // parsed from the template's options. They are listed in the same order in every switch.
        MultiRowCarousel = 14,
        MultiRotator = MultiRowCarousel,
        SlideShow = MultiRowCarousel,
        Slideshow = MultiRowCarousel,
        LanraVexLightSlider = MultiRowCarousel,
        ResponsiveLightBox = MultiRowCarousel,
        BasicSliderV2 = MultiRowCarousel,
        XSLTSimpleV = MultiRowCarousel,
        Gallery = MultiRowCarousel,

        Parallax = 15,
        TabbedRotator = Parallax,
        Pulse = Parallax,
        SlideshowwThumbs = Parallax,
        LanraVexGD = Parallax,
        GalleryLightBoxVr = Parallax,
        FlipCardsV2 = Parallax,
        XSLTSimpleS = Parallax,

        ContentGrid = 16,
        GalleryRotator = ContentGrid,
        Focus = ContentGrid,
        AdditionalTemplates = ContentGrid,
        LanraVexMBL = ContentGrid,
        GalleryLightBoxXo = ContentGrid,
        FloatingPanelsV2 = ContentGrid,
        XSLTSimpleMedia = ContentGrid,
        ScrollerTremors = ContentGrid,

        ImageGalleryGrid = 17,
        ListRotator = ImageGalleryGrid,
        Spectacle = ImageGalleryGrid,
        EasyCarouselSlider = ImageGalleryGrid,
        LanraVexLRB = ImageGalleryGrid,
        GalleryLightBoxWt = ImageGalleryGrid,
        FancyCarouselV2 = ImageGalleryGrid,
        XSLTFlipBoard = ImageGalleryGrid,
        ScrollerGrid = ImageGalleryGrid,

        ImageGalleryMasonry = 18,
        DropRotator = ImageGalleryMasonry,
        Prezentacja = ImageGalleryMasonry,
        QuovalSlider = ImageGalleryMasonry,
        LanraVexMWB = ImageGalleryMasonry,
        GalleryLightBoxGm = ImageGalleryMasonry,
        ParallaxV2 = ImageGalleryMasonry,
        XSLTXSimpleS = ImageGalleryMasonry,
        ContrastRotator = ImageGalleryMasonry,

        ImageGallery = 19,
        FlipRotator = ImageGallery,
        NewRetro = ImageGallery,
        MultiRName = ImageGallery,
        LanraVexMBL5 = ImageGallery,
        LightBoxGallery = ImageGallery,
        CarouselSwiperV2 = ImageGallery,
        XSLTSimpleVSpecialForRBVelvelix = ImageGallery,
        StepSlider = ImageGallery,

        // The template-driven type with video parameters (rowMultiRVideoParameters).
        ImageGalleryFlow = 20,
        FlowRotator = ImageGalleryFlow,
        Slider = ImageGalleryFlow,
        YTVTName = ImageGalleryFlow,
        LanraVexMBL6 = ImageGalleryFlow,
        Hover3d = ImageGalleryFlow,
        SpotlightV2 = ImageGalleryFlow,
        XSLTSimpleVCreative = ImageGalleryFlow,
        MultiRotatorVideo = ImageGalleryFlow,

        // Carousel swiper: pnlCarouselSwiperRotatorSettings / Panel10246, tbxCarouselSwiper* and
        // *Csr* controls, CarouselSwiperRotatorSettings.
        CarouselSwiper = 21,
        ImageGalleryCoverflow = CarouselSwiper,
        LanraVexSG = CarouselSwiper,

        // Names that share a switch with the type whose branch they would be, or that no branch of
        // the fifteen types reaches: the built-in HTML elements of the load list, the legacy types
        // without a configuration-file writer, and the layouts that keep the sizes unchanged.
        HorizontalMarquee = 101,
        VerticalMarquee = 102,
        Normallist = 103,
        Collage = 104,
        Snapshot = 105,
        Interactivelayers = 106,
        Reflection = 107,
        Crossfade = 108,
        VerticalScroll = 109,
        KeywordTags = 110,
        VerticalFlip = 111,
        Carousell = 112,
        TextCarousell = 113,
        InformationDisplay = 114,
        BulletSlide = 115,
        CrossSlider = 116,
        FancySlider = 117,
        FlipCards = 118,
        FloatingPanels = 119,
        Jukebox = 120,
        Content = 121,
        Slider5 = 122,
        SizeShifterMultiNav = 123,
        Thumbnails = 124
    }
}
