using System.Net;
using System.Text;

namespace LinkCheck
{
    /// <summary>
    /// 获取网页源码
    /// </summary>
    public class ClassWebClient
    {
        /// <summary>
        /// Downloads the page and decodes it with the given encoding, or with Encoding.Default
        /// when it is null. A page that cannot be fetched gives "".
        /// </summary>
        /// <param name="sUrl">URL</param>
        /// <param name="encoding">网页的读取编码格式</param>
        /// <returns>返回网页源码</returns>
        public string GetWebClient(string sUrl, Encoding encoding)
        {
            try
            {
                using (WebClient myWebClient = new WebClient())
                {
                    return (encoding ?? Encoding.Default).GetString(myWebClient.DownloadData(sUrl));
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
