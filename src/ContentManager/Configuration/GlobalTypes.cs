namespace ContentManager.Configuration
{
    public static class GlobalTypes
    {
        /// <summary>
        /// The kind of content a control carries for its host.
        /// </summary>
        public enum eType
        {
            Audio,
            Video,
            Image
        }
    }
}
