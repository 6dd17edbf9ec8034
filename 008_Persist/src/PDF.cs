namespace Persist
{
    public class PDF
    {
        #region Methods

        /// <summary>
        /// Returns string.Empty for every path and system, without touching either argument.
        /// </summary>
        public static string Export(string path, Types.System system)
        {
            return string.Empty;
        }
        #endregion
    }
}
