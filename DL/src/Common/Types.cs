namespace DL.Common
{
    /// <summary>
    /// Product ids that the data layer's callers compare with.
    /// </summary>
    public static class Types
    {
        /// <summary>
        /// Parent products of a trim: curves of a Cage trim are in percent open, those of a
        /// Degree (rotary) trim in degrees of rotation.
        /// </summary>
        public enum Model
        {
            Cage = 801,
            Degree = 802
        }
    }
}
