/*
 * Builds a bindable list of Tweet objects from the userTimeline setting's XML, once at
 * construction.
 */
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace Trite.Assembly
{
    public class TweetCollection : ObservableCollection<Tweet>
    {
        public TweetCollection()
        {
            XDocument xd = XDocument.Load(ConfigWrapper.GetSetting("userTimeline"));

            // The document root must be named statuses, else Element returns null and the loop
            // throws.
            foreach (XElement xe in xd.Element("statuses").Elements("status"))
            {
                base.Add(new Tweet(
                    xe.Element("user").Element("screen_name").Value,
                    xe.Element("user").Element("profile_image_url").Value,
                    xe.Element("text").Value));
            }
        }
    }
}
