/*
 * Fetches one file over HTTP and writes it to disk, copying 1 KB at a time while letting the UI
 * thread process events.
 */
namespace FenvoVel
{
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    public class Upgrade
    {
        public Upgrade()
        {
        }

        /// <summary>Sends a request to the HTTP server  to download  and save a specific file.</summary>
        /// <returns>if download and save a specific file is success, return true, else return false</returns>
        /// <param name="url" type="string">Url file server</param>
        /// <param name="downloadFileName" type="string">Download file name</param>
        /// <param name="prjPath" type="string">Project path</param>
        /// <param name="saveFileName" type="string">save file name</param>
        public static bool Download(string url, string downloadFileName, string prjPath, string saveFileName)
        {
            byte[] buffer = new byte[1024];
            // Each pair is joined with no separator, so url and prjPath must already end with one.
            string fileUrl = url + downloadFileName;
            string filePath = prjPath + saveFileName;
            Stream inStream = null;
            Stream outStream = null;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fileUrl);
                // Timeout bounds getting the response; stream reads fall under ReadWriteTimeout,
                // which is left at its default.
                request.Timeout = 2000;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                inStream = response.GetResponseStream();
                // FileMode.Create overwrites any existing file of that name.
                outStream = new FileStream(filePath, FileMode.Create);
                int readBytesCount = inStream.Read(buffer, 0, buffer.Length);
                while (readBytesCount > 0)
                {
                    // Keeps the form responsive during the copy, so other event handlers may run
                    // between chunks.
                    Application.DoEvents();
                    outStream.Write(buffer, 0, readBytesCount);
                    readBytesCount = inStream.Read(buffer, 0, buffer.Length);
                }

                outStream.Close();
                inStream.Close();
                return true;
            }
            catch
            {
                // Any failure, from a bad URL to a write error, returns false with no detail; the
                // streams opened so far are closed and a partly written file is deleted.
                if (outStream != null)
                {
                    outStream.Close();
                    File.Delete(filePath);
                }
                if (inStream != null)
                {
                    inStream.Close();
                }
                return false;
            }
        }
    }
}
