namespace EasyEmailClassLibrary
{
    public static class C_MimeType
    {
        /// <summary>The MIME type for a file name's extension, "application/octet-stream" when unknown.</summary>
        public static string GetMIMEType(string fileName)
        {
            return MimeKit.MimeTypes.GetMimeType(fileName);
        }
    }
}
