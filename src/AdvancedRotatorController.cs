/*
 * Loads and saves one AdvancedRotatorSettings object per module through DataProvider. Each call
 * passes the module id and the controller's own name, which nameof turns into a fixed string.
 * GetSettings names the settings type as the generic argument and gets back an object of that
 * type. InsertUpdateSettings hands over the whole object and takes the module id from inside it.
 * Nothing is kept here between calls, so the two methods can be called in any order.
 */
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator
{
    /// <summary>
    /// Stores the Advanced rotator's settings, one object per module.
    /// </summary>
    public static class AdvancedRotatorController
    {
        /// <summary>
        /// Holds values only, with no logic and no defaults: a new instance has null strings, false
        /// flags and zero numbers until its properties are set or it is loaded.
        /// </summary>
        public class AdvancedRotatorSettings
        {
            public string AligneList { get; set; }
            public bool AutoAjust { get; set; }
            public bool CenterImages { get; set; }
            public string CPaligment { get; set; }
            public bool CPappears { get; set; }
            public int Delay { get; set; }
            public int DelayBlock { get; set; }
            public int DelayHStripe { get; set; }
            public int DelayVStripe { get; set; }
            public int DescriptionLenght { get; set; }
            public bool DisplayButton { get; set; }
            public bool DisplayIndicator { get; set; }
            public bool DisplayNumber { get; set; }
            public bool DisplaySelArrow { get; set; }
            public bool DisplayThumb { get; set; }
            public int ItemHeight { get; set; }
            public int ItemWidth { get; set; }
            /// <summary>
            /// InsertUpdateSettings reads this property to pick the module it writes, so it must be
            /// set before saving. GetSettings takes its id as an argument instead.
            /// </summary>
            public int ModuleID { get; set; }
            public int NumListItems { get; set; }
            public bool PauseRotation { get; set; }
            public bool PlayOnce { get; set; }
            public bool RotationStart { get; set; }
            public int RotatorTypeID { get; set; }
            public bool ScrollVisible { get; set; }
            public string ScrolType { get; set; }
            public string SettingsViewState { get; set; }
            public bool Shuffle { get; set; }
            public int SizeBlock { get; set; }
            public int SizeHStripe { get; set; }
            public int SizeVStripe { get; set; }
            public int SubTitleLenght { get; set; }
            public bool TBappears { get; set; }
            public int TBPosLeft { get; set; }
            public int TBPosTop { get; set; }
            public int TBTitleLenght { get; set; }
            public string TBtransition { get; set; }
            public int TextBoxH { get; set; }
            public int TextBoxW { get; set; }
            public string Timeraligment { get; set; }
            public bool TISync { get; set; }
            public int TitleLenght { get; set; }
            public string Transition { get; set; }
            public int TransitionSpeed { get; set; }
        }

        /// <summary>
        /// The module's stored settings, or null when none are stored.
        /// </summary>
        public static AdvancedRotatorSettings GetSettings(int moduleId)
        {
            // The key string comes from nameof, so renaming this class changes the key passed to
            // DataProvider.
            return DataProvider.LoadSettings<AdvancedRotatorSettings>(moduleId, nameof(AdvancedRotatorController));
        }

        /// <summary>
        /// Inserts or replaces the settings of settings.ModuleID; true when they were written.
        /// </summary>
        public static bool InsertUpdateSettings(AdvancedRotatorSettings settings)
        {
            // settings is dereferenced for ModuleID before anything is saved, so a null argument
            // throws a NullReferenceException.
            return DataProvider.SaveSettings(settings.ModuleID, nameof(AdvancedRotatorController), settings);
        }
    }
}
