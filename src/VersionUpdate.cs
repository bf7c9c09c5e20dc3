/*
 * Decides whether the program should update. It downloads an XML manifest to a temporary file,
 * copies its fields into static properties and compares the manifest version with the running
 * assembly's version. If ucfg.xml in the update directory records an earlier download, Check
 * either discards it or, once that download is at least seven days old, reuses the package it
 * names. Check stores its decision in UpdateMode1, and GetNewVer must be called after it, because
 * it downloads only in LOAD_UPDATE mode. All state is static and shared by both methods.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace LannoTia
{
    class VersionUpdate
    {
        public enum  AutoRunMode
        {
            ARM_UNDEFINE = 0,      //默认
            ARM_GENERAL = 1        //常规
        }

        /// <summary>
        /// Check picks the mode and GetNewVer acts on it: only LOAD_UPDATE triggers a download.
        /// </summary>
        public enum UpdateMode
        {
            NOT_UPDATE = 0,       //不用更新
            LOAD_UPDATE = 1,    //下载更新
            EXIST_UPDATE = 2   //存在更新
        }

        /// <summary>
        /// Read once when the type initialises, from the running assembly.
        /// </summary>
        static Version curVersion = Assembly.GetExecutingAssembly().GetName().Version;

        static Version newVersion = null;
        internal static Version NewVersion
        {
            get { return VersionUpdate.newVersion; }
            set { VersionUpdate.newVersion = value; }
        }

        static string newVersionUrl = string.Empty;
        public static string NewVersionUrl
        {
            get { return VersionUpdate.newVersionUrl; }
            set { VersionUpdate.newVersionUrl = value; }
        }

        static string newVerFilename = string.Empty;
        public static string NewVerFilename
        {
            get { return VersionUpdate.newVerFilename; }
            set { VersionUpdate.newVerFilename = value; }
        }

        static int newVerFilesize = 0;
        public static int NewVerFilesize
        {
            get { return VersionUpdate.newVerFilesize; }
            set { VersionUpdate.newVerFilesize = value; }
        }

        static string newVerTitle = string.Empty;
        public static string NewVerTitle
        {
            get { return VersionUpdate.newVerTitle; }
            set { VersionUpdate.newVerTitle = value; }
        }

        static string newVerContent = string.Empty;
        public static string NewVerContent
        {
            get { return VersionUpdate.newVerContent; }
            set { VersionUpdate.newVerContent = value; }
        }

     
        public static AutoRunMode autoRunMode = AutoRunMode.ARM_UNDEFINE;
        public static AutoRunMode AutoRunMode1
        {
            get { return VersionUpdate.autoRunMode; }
            set { VersionUpdate.autoRunMode = value; }
        }

        static UpdateMode updateMode = UpdateMode.NOT_UPDATE;
        public static UpdateMode UpdateMode1
        {
            get { return VersionUpdate.updateMode; }
            set { VersionUpdate.updateMode = value; }
        }

        public static bool Check()
        {
            string dstPath = System.IO.Path.GetTempFileName();

            // On a failed download the temp file is removed and UpdateMode1 keeps whatever value
            // it had before, because the reset below has not run yet.
            if (!HttpDownloader.Load(Config.UPDATE_XML, dstPath, null) || !MyApi.FileExist(dstPath))
            {
                MyApi.DeleteFile(dstPath);
                return false;
            }

            UpdateMode1 = UpdateMode.NOT_UPDATE;
 
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external DTDs and entities in the downloaded XML are not fetched.
            xmldoc.XmlResolver = null;
            try
            {
                xmldoc.Load(dstPath);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The finally block runs on success too; the document is already in memory, so the
                // temp file is no longer needed.
                MyApi.DeleteFile(dstPath);
            }
                
            // "xml" selects the root element only if it is named xml; otherwise Check returns
            // false at the end with mode NOT_UPDATE.
            XmlNode node = xmldoc.SelectSingleNode("xml");
           
            if(node != null)
            {
                UpdateMode1 = UpdateMode.LOAD_UPDATE;

                //第一步 获取版本信息
                string s;
                s = MyApi.GetXmlNodeString(node, "version", "");
                // The Version constructor throws on an empty or malformed string, and nothing here
                // catches it, so the exception reaches Check's caller.
                NewVersion = new Version(s);

                NewVersionUrl = MyApi.GetXmlNodeString(node, "url", "");
                NewVerFilename = string.Format("{0}\\{1}", Config.UpdateDirPath, MyApi.GetXmlNodeString(node, "filename", ""));
                // Rejects a filename that resolves outside the update directory; an empty filename
                // also fails, since the path then equals the directory itself.
                if (!IsInsideDir(Config.UpdateDirPath, NewVerFilename))
                {
                    UpdateMode1 = UpdateMode.NOT_UPDATE;
                    return false;
                }
                s = MyApi.GetXmlNodeString(node, "filesize", "");
                // A missing or non-numeric filesize becomes 0.
                NewVerFilesize = MyApi.StringToInt(s, 0);
                NewVerTitle = MyApi.GetXmlNodeString(node, "title", "");
                NewVerContent = MyApi.GetXmlNodeString(node, "content", "");

                s = MyApi.GetXmlNodeString(node, "auto_run", "");
                // Any integer is cast without a range check: "1" gives ARM_GENERAL, while missing
                // text gives ARM_UNDEFINE.
                AutoRunMode1 = (AutoRunMode)MyApi.StringToInt(s, 0);

                //第二步 判断配置文件信息 ucfg.xml
                string cfgPath = string.Format("{0}\\{1}", Config.UpdateDirPath, "ucfg.xml");
                FileInfo fiCfg = new FileInfo(cfgPath);
                if (fiCfg.Exists)//升级平台部分已经替换了文件，已经存在这个文件
                {
                    try
                    {
                        // The same XmlDocument is reused. A failure here returns false but leaves
                        // UpdateMode1 at LOAD_UPDATE.
                        xmldoc.Load(cfgPath);
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                    node = xmldoc.SelectSingleNode("xml");
                    if (node != null)
                    {
                        //读报文中版本号
                        s = MyApi.GetXmlNodeString(node, "version", "");
                        // The filename from ucfg.xml is used exactly as written, without joining
                        // it to the update directory.
                        Version ucfgVer = new Version(s);
                        string updateFileName = MyApi.GetXmlNodeString(node, "filename", "");
                        //如果程序的当前版本比xml文档中记录的新版却不一样 当前程序是一台新的，使用新的 更新程序
                        if (curVersion > ucfgVer)
                        {
                            // When the running program is newer than the version recorded in
                            // ucfg.xml, the old config and its package are deleted. The answer
                            // then depends only on the server version, and the mode stays
                            // LOAD_UPDATE so GetNewVer downloads.
                            MyApi.DeleteFile(cfgPath);
                            MyApi.DeleteFile(updateFileName);
                            return NewVersion > curVersion;
                        }

                        //如果ucfg存在，文件不存在 则删除配置文件 则重新升级
                        if (!MyApi.FileExist(updateFileName))
                        {
                            // If the config names a package that is gone, the config is dropped
                            // and the result falls back to the server-version comparison, which
                            // triggers a fresh download.
                            MyApi.DeleteFile(cfgPath);
                            return NewVersion > curVersion;
                        }


                        //当前日期-下载日期  7天
                        s = MyApi.GetXmlNodeString(node, "time", "");
                        DateTime dt = new DateTime();
                        try
                        {
                            // The time field must be exactly eight digits in yyyyMMdd order;
                            // anything else returns false.
                            dt = DateTime.ParseExact(s, "yyyyMMdd", null);
                        }
                        catch (Exception)
                        {
                            return false;
                        }

                        TimeSpan ts = DateTime.Now - dt;//7天
                        // Days counts whole days only, so a gap of 6 days 23 hours gives 6 and
                        // returns false.
                        if (ts.Days >= 7)
                        {
                            // Pointing NewVerFilename at the stored package and switching to
                            // EXIST_UPDATE makes GetNewVer skip the download and return true.
                            NewVerFilename = updateFileName; //如果有更新包，则不去服务器下载
                            UpdateMode1 = UpdateMode.EXIST_UPDATE;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else //ucfg.xml这个文件不存在，客户端自己发起更新请求 为什么会有新版 或者服务器端校验出现不一致,下载第一步版本信息中的版本
                {
                    // With no ucfg.xml, any package left at the target path is removed before a
                    // fresh download.
                    MyApi.DeleteFile(NewVerFilename);
                    
                    if (NewVersion <= curVersion)
                    {
                        return false;
                    }
                    
                    // UpdateMode1 is always LOAD_UPDATE at this point, set earlier and reset only
                    // on the path that returns, so this returns true.
                    return (UpdateMode.NOT_UPDATE != UpdateMode1);
                }
            }
            
            return false;
        }

        private static bool IsInsideDir(string dir, string path)
        {
            try
            {
                string baseDir = Path.GetFullPath(string.Format("{0}\\", dir));
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }
                string fullPath = Path.GetFullPath(path);
                // The path must be strictly longer than the base, so the directory itself does not
                // count. An invalid path that makes GetFullPath throw gives false.
                return fullPath.Length > baseDir.Length
                    && fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool GetNewVer(MainForm mf)
        {
            // NOT_UPDATE and EXIST_UPDATE both return true without downloading, so a true result
            // alone does not mean a file was fetched.
            if (UpdateMode.LOAD_UPDATE == UpdateMode1)
            {
                bool flag;
                flag = HttpDownloader.Load(NewVersionUrl, NewVerFilename, mf);
                return flag;
            }            
            return true;
        }
    }
}
