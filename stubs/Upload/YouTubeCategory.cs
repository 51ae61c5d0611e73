// Stand-in for the maker's YouTube category list (Zenvitor.Net.Upload.YouTubeCategory): YouTube's assignable video categories as plain data.
namespace Zenvitor.Net.Upload
{
    public class YouTubeCategory
    {
        internal static readonly YouTubeCategory[] All =
        {
            new YouTubeCategory(1, "Film & Animation"), new YouTubeCategory(2, "Autos & Vehicles"),
            new YouTubeCategory(10, "Music"), new YouTubeCategory(15, "Pets & Animals"),
            new YouTubeCategory(17, "Sports"), new YouTubeCategory(19, "Travel & Events"),
            new YouTubeCategory(20, "Gaming"), new YouTubeCategory(22, "People & Blogs"),
            new YouTubeCategory(23, "Comedy"), new YouTubeCategory(24, "Entertainment"),
            new YouTubeCategory(25, "News & Politics"), new YouTubeCategory(26, "Howto & Style"),
            new YouTubeCategory(27, "Education"), new YouTubeCategory(28, "Science & Technology"),
            new YouTubeCategory(29, "Nonprofits & Activism"),
        };

        private readonly string name;

        private YouTubeCategory(int id, string name)
        {
            ID = id;
            this.name = name;
        }

        public int ID { get; }

        public override string ToString()
        {
            return name;
        }
    }
}
