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
            try
            {
                HttpWebRequest hr = (HttpWebRequest)WebRequest.Create(url);
                long httpLenth = hr.GetResponse().ContentLength;
                if (httpLenth <= 0)
                {
                    return true;
                }
                else
                {
                    FileInfo fileInfo = new FileInfo(filePath);
                    if (fileInfo.Exists)
                    {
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

                FileStream fs = new FileStream(filePath, FileMode.Create);
                Stream sm = hr.GetResponse().GetResponseStream();
                try
                {
                    Byte[] b = new Byte[4096];
                    int count = sm.Read(b, 0, 4096);
                    int cur = count;
                    while (count > 0)
                    {
                        if (mf != null)
                            mf.UpdateProgress((int)httpLenth, cur);
                        fs.Write(b, 0, count);
                        count = sm.Read(b, 0, 4096);
                        cur += count;
                    }
                }
                catch (Exception)
                {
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
        }
    }
}
