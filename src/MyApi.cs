/*
 * Static helpers that read trimmed child-element text from XML nodes, turn strings into numbers or
 * booleans, check for and delete files, and read a MAC address through WMI. Most of them catch
 * every exception and return a default supplied by the caller, an empty string or false instead,
 * so callers can chain them without try blocks.
 */
using System;
using System.Management;

using System.Windows.Forms;
using System.IO;
using System.Xml;


namespace LannoTia
{
    class MyApi
    {
      public static string GetXmlNodeString(XmlNode xn, string name, string defValue)
        {
            string rtValue = defValue;

            try
            {
                // The indexer returns the first child element with that name, or null; a missing
                // child or a null node throws, is caught, and the default comes back untrimmed.
                // For example, "<port> 80 </port>" gives "80".
                rtValue = xn[name].InnerText.Trim();
            }
            catch (Exception)
            {
            }

            return rtValue;
        }

        public static string GetXmlElementString(XmlElement xe, string name, string defValue)
        {
            string rtValue = defValue;

            try
            {
                // Same lookup as GetXmlNodeString, for callers that already hold an XmlElement.
                rtValue = xe[name].InnerText.Trim();
            }
            catch (Exception)
            {
            }

            return rtValue;
        }

        public static int StringToInt(string value, int defValue)
        {
            int rtValue = defValue;

            try
            {
                // Convert.ToInt32 returns 0 for a null string rather than throwing, so null gives
                // 0, not defValue; "12.5", "abc" or an out-of-range value like "99999999999" all
                // throw and give defValue.
                rtValue = Convert.ToInt32(value);
            }
            catch (Exception)
            {
            }

            return rtValue;
        }

        public static double StringToDouble(string value, double defValue)
        {
            double rtValue = defValue;

            try
            {
                // Parsed with the current culture's number format, so whether "1,5" or "1.5" is
                // read correctly depends on the machine; null gives 0.
                rtValue = Convert.ToDouble(value);
            }
            catch (Exception)
            {
            }

            return rtValue;
        }

        public static bool StringToBool(string value, bool defValue)
        {
            bool rtValue = defValue;

            // Exact, case-sensitive match on the text bool.ToString() produces; "true" or "1"
            // leave defValue.
            if (value == "True")
            {
                rtValue = true;
            }
            else if (value == "False")
            {
                rtValue = false;
            }

            return rtValue;
        }

        public static bool DeleteFile(string path)
        {
            // The constructor sits outside the try, so an invalid path string throws to the
            // caller.
            FileInfo fiDown = new FileInfo(path);
            if (fiDown.Exists)
            {
                try
                {
                    fiDown.Delete();
                }
                catch (Exception)
                {
                    return false;
                }
            }

            // A file that is already absent counts as success; false comes only from a delete that
            // throws.
            return true;
        }

        public static bool FileExist(string path)
        {
            FileInfo fiDown = new FileInfo(path);
            // FileInfo.Exists is false for a directory, even one at this path.
            return fiDown.Exists;
        }

        public static string GetLocalMac()
        {
            string mac = string.Empty;

            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();

                // Every IP-enabled adapter overwrites mac, so the last one enumerated wins; with
                // none, or if WMI fails, the result is empty.
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"])
                    {
                        mac = mo["MacAddress"].ToString();           
                    }
                }
            }
            catch
            {
            }

            return mac;
        }

    }
}
