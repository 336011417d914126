/*
 * Fetches a status text over HTTP: the userStatus setting gives the URL, GetCredentials turns the
 * username and password settings into a Basic authorization value, and the first status text in
 * the XML reply is returned.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Xml.Linq;
using System.Windows;
using Trite.Properties;

namespace Trite.Assembly
{
    public class CurrentStatus
    {
        public String GetCurrentStatus()
        {
            String statusUrl = ConfigWrapper.GetSetting("userStatus");

            WebRequest request = WebRequest.Create(statusUrl);
            WebResponse response = null;
            StreamReader reader = null;

            XDocument doc = new XDocument();

            request.Headers.Add(HttpRequestHeader.Authorization, "Basic " + GetCredentials());
            request.Method = "GET";
            request.Headers.Add("count:1");
            
            try
            {
                response = request.GetResponse();

                reader = new StreamReader(response.GetResponseStream());
                doc = XDocument.Parse(reader.ReadToEnd());
            }
            finally
            {
                if (reader != null)
                    reader.Close();

                if (response != null)
                    response.Close();
            }

            // Reads only the first status; a missing element makes this chain throw.
            return doc.Element("statuses").Element("status").Element("text").Value;
        }

        private String GetCredentials()
        {
            String username = ConfigWrapper.GetSetting("username");  
            String password = ConfigWrapper.GetSetting("password");  
            String usernamePassword = username + ":" + password;  
            Byte[] passwordBytes = Encoding.UTF8.GetBytes(usernamePassword);  
            
            // Example: username a and password b give a:b, whose UTF-8 bytes encode to YTpi.
            return Convert.ToBase64String(passwordBytes);
        }
    }
}
