/*
 * Posts text as a form-encoded request to the postURL setting's address, authenticating with the
 * stored username and password.
 */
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

           string statusParam = "&status=" + text;

           string sourceParam = "&source=" + HttpUtility.UrlEncode("{ T }rite");
           
           // Character count equals byte count here because both strings are URL-encoded ASCII;
           // e.g. "hi there" becomes &status=hi+there, 16 characters.
           request.ContentLength = statusParam.Length + sourceParam.Length;

           StreamWriter streamWriter = new StreamWriter(request.GetRequestStream(), Encoding.ASCII);

           streamWriter.Write(statusParam);
           streamWriter.Write(sourceParam);
           
           // Closing the writer flushes and ends the body, which must happen before GetResponse
           // reads the reply.
           streamWriter.Close();

           WebResponse response = request.GetResponse();
           response.Close();
        }
    }
}
