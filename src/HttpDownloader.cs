/*
 * Downloads one URL to a local file and skips the transfer when a file of the advertised length
 * already exists. Progress goes to the main form in 4096-byte steps. Every failure, from the
 * request to the last write, becomes a false return rather than an exception. The response, the
 * file and the network stream are closed on each path.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace LannoTia
{
    class HttpDownloader
    {
        public static bool Load(String url, String filePath, MainForm mf)
        {
            WebResponse response = null;
            try
            {
                HttpWebRequest hr = (HttpWebRequest)WebRequest.Create(url);
                response = hr.GetResponse();
                // -1: the server sent no length, so the whole reply is read below.
                long httpLenth = response.ContentLength;
                // An empty reply counts as success and leaves any existing file at filePath
                // untouched.
                if (httpLenth == 0)
                {
                    return true;
                }
                else
                {
                    FileInfo fileInfo = new FileInfo(filePath);
                    if (fileInfo.Exists)
                    {
                        // A file whose size equals the advertised length is taken as already
                        // downloaded; with an unknown length (-1) no file can match, so the file
                        // is deleted and fetched again.
                        if (fileInfo.Length == httpLenth)
                        {
                            return true;
                        }
                        else
                        {
                            fileInfo.Delete();
                        }
                    }
                }

                // FileMode.Create truncates any file still at this path.
                FileStream fs = new FileStream(filePath, FileMode.Create);
                Stream sm = response.GetResponseStream();
                try
                {
                    Byte[] b = new Byte[4096];
                    int count = sm.Read(b, 0, 4096);
                    // cur counts the bytes read so far, including the chunk about to be written;
                    // after the first 4096-byte read of a 10000-byte reply the form is told 4096
                    // of 10000.
                    int cur = count;
                    while (count > 0)
                    {
                        // Progress is reported only when a form is given and the length is known,
                        // because UpdateProgress takes the total as its first argument.
                        if (mf != null && httpLenth > 0)
                            mf.UpdateProgress((int)httpLenth, cur);
                        fs.Write(b, 0, count);
                        count = sm.Read(b, 0, 4096);
                        cur += count;
                    }
                    // A reply that ends short of its length was cut off.
                    if (httpLenth > 0 && cur != httpLenth)
                        return false;
                }
                catch (Exception)
                {
                    // A read or write error leaves the partial file on disk and reports failure;
                    // the finally block below still closes both streams.
                    return false;
                }
                finally
                {
                    fs.Close();
                    sm.Close();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
        }
    }
}
