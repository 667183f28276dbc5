// Stand-in for the maker's HTTP helper (Renewaldropofflink.PostAPIRequest): POSTs a JSON body and
// sets response to the status code, "_" and the reply body; a call that gets no reply throws.
using System.IO;
using System.Net;
using System.Text;

namespace Renewaldropofflink
{
    public class PostAPIRequest
    {
        public void callApi(string url, string credentials, string body, ref string response)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            if (credentials != null)
                request.Headers[HttpRequestHeader.Authorization] = credentials;
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            using (var stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
            HttpWebResponse reply;
            try
            {
                reply = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                reply = (HttpWebResponse)ex.Response;
            }
            using (reply)
            using (var reader = new StreamReader(reply.GetResponseStream()))
                response = (int)reply.StatusCode + "_" + reader.ReadToEnd();
        }

        public void callApi2(string url, string body, ref string response)
        {
            callApi(url, null, body, ref response);
        }
    }
}
