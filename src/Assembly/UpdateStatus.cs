using System.Text;
using System.IO;
using System.Net;
using System.Web;

namespace Trite.Assembly
{
    public class UpdateStatus
    {
        public void Send(string text)
        {
            string xmlURL = ConfigWrapper.GetSetting("postURL");

           text = HttpUtility.UrlEncode(text);

           WebRequest request = WebRequest.Create(xmlURL);
           string username = ConfigWrapper.GetSetting("username");  
           string password = ConfigWrapper.GetSetting("password");

           request.Credentials = new NetworkCredential(username, password);
    
           request.Method = "POST";

           request.ContentType = "application/x-www-form-urlencoded";

           string post_param1 = "&status=" + text;

           string post_param2 = "{ T }rite";
           post_param2 = HttpUtility.UrlEncode(post_param2);

           string post_param3 = "&source=" + post_param2;
           
           request.ContentLength = post_param1.Length + post_param3.Length;

           StreamWriter streamWriter = new StreamWriter(request.GetRequestStream(), Encoding.ASCII);

           streamWriter.Write(post_param1);
           streamWriter.Write(post_param3);
           
           streamWriter.Close();

           WebResponse response = request.GetResponse();
           response.Close();
        }
    }
}
