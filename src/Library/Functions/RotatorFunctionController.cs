namespace EvriRen.Modules.LanraVexRotator.Library.Functions
{
    public static class RotatorFunctionController
    {
        /// <summary>
        /// Encloses each id in the ";"-joined id lists of the author and group trees, so that
        /// ";12;" matches only the id 12.
        /// </summary>
        public const string AliasSeperator = ";";
    }
}
