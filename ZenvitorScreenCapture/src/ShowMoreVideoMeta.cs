/*
 * Carries the file and descriptive settings for one video upload and formats them as a single line
 * for logging.
 */
using Zenvitor.CommUtilities.Showmore;

namespace Zenvitor.ScreenCapture
{
    class ShowMoreVideoMeta
    {
        public string FilePath { get; set; }

        public string Title { get; set; }

        public CategoryInfo Category { get; set; }

        public string Desc { get; set; }

        public string Password { get; set; }

        public enumVideoPermission Permission { get; set; }

        public override string ToString()
        {
            // The password appears only as true or false, depending on whether it is non-empty, so
            // the formatted text shows a flag instead of the value.
            return string.Format("File: {0}, Title: {1}, Category: {2}, Desc: {3}, Password: {4}, Permission: {5}", FilePath, Title, Category, Desc,
                (string.IsNullOrEmpty(Password)) ? false : true, Permission);
        }
    }
}
