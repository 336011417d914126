/*
 * Builds a bindable list of profile image URLs, one per user element, loaded once from the
 * friendslist setting's XML at construction.
 */
using System;
using System.Xml.Linq;
using System.Collections.ObjectModel;

namespace Trite.Assembly
{
    public class FriendCollection : ObservableCollection<String>
    {

        public FriendCollection()
        {
            XDocument xd = XDocument.Load(ConfigWrapper.GetSetting("friendslist"));

            foreach (XElement xe in xd.Elements("users").Elements("user"))
            {
                base.Add(xe.Element("profile_image_url").Value);
            }
        }
    }
}
