namespace EvriRen.Modules.LanraVexRotator.Library
{
    public static class ChameleonRotatorDB
    {
        /// <summary>
        /// The version of the Chameleon script that is stored with the module's settings.
        /// </summary>
        public static string ChameleonVersion
        {
            get { return "1.0"; }
        }
    }
}
