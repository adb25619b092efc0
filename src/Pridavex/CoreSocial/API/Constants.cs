namespace Pridavex.CoreSocial.API
{
    public static class Constants
    {
        /// <summary>
        /// This value is returned by <see cref="Pridavex.CoreSocial.API.Model.Score.Mode"/> 
        /// if it is not set to a valid value.
        /// </summary>
        public const int InvalidMode = int.MinValue;

        /// <summary>
        /// This value is returned by <see cref="Pridavex.CoreSocial.API.Model.Score.Rank"/>,
        /// if no rank has been determined.
        /// </summary>
        public const ulong InvalidRank = 0;

        /// <summary>
        /// The length used if <see cref="Pridavex.CoreSocial.API.Model.Range.Length"/> is unspecified.
        /// </summary>
        public const int DefaultRangeLength = 25;
    }
}
