/*
 * Holds one timeline entry's author name, profile image URL and text as plain get/set properties
 * for data binding.
 */
namespace Trite.Assembly
{
    public class Tweet
    {
        private string _Content;
        private string _Name;
        private string _ImageUrl;

        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string ImageUrl
        {
            get { return _ImageUrl; }
            set { _ImageUrl = value; }
        }

        /// <summary>
        /// Arguments go name, image URL, content; mixing the order silently swaps fields since all
        /// are strings.
        /// </summary>
        public Tweet(string name, string imageUrl, string content)
        {
            this.Name = name;
            this.ImageUrl = imageUrl;
            this.Content = content;
        }
    }
}
