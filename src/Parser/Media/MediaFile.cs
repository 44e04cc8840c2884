namespace Parser.Media
{
    /// <summary>
    /// One media file; FileName is the text the control shows for it.
    /// </summary>
    public class MediaFile
    {
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        private string fileName;
    }
}
