/*
 * Holds process-wide settings as static state: API credentials, the user name, local file paths
 * and page URLs, which any part of the program reads and writes through the static properties. The
 * path fields start empty, so callers must assign them before code that opens files relies on
 * them. The URL fields are built once, when the type is initialized, from the site root; two of
 * them also take the current browse background color from ScreenColor.
 */
using System;

namespace LannoTia
{
    class Config
    {
        public static string AppKey
        {
            get { return Config.appKey; }
            set { Config.appKey = value; }
        }

        public static string AppSecret
        {
            get { return Config.appSecret; }
            set { Config.appSecret = value; }
        }

        public static string Username
        {
            get { return Config.username; }
            set { Config.username = value; }
        }

        public static string UpdateDirPath
        {
            get { return Config.updateDirPath; }
            set { Config.updateDirPath = value; }
        }

        public static string TaobaoHtmlPath
        {
            get { return Config.taobaoHtmlPath; }
            set { Config.taobaoHtmlPath = value; }
        }

        public static string ChunqiuHtmlPath
        {
            get { return Config.chunqiuHtmlPath; }
            set { Config.chunqiuHtmlPath = value; }
        }

        public static string UserConfigDirPath
        {
            get { return Config.userConfigDirPath; }
            set { Config.userConfigDirPath = value; }
        }

        public static string UserDefalutCfgFilePath
        {
            get { return Config.userDefalutCfgFilePath; }
            set { Config.userDefalutCfgFilePath = value; }
        }


        /// <summary>
        /// Backing fields for the properties above; a setter replaces the value for the rest of the
        /// process.
        /// </summary>
        private static string appKey = "YOUR_APP_KEY";
        private static string appSecret = "YOUR_APP_SECRET";
        private static string username = "demo_nick";
        /// <summary>
        /// Empty until assigned; TbApi passes TaobaoHtmlPath to FileInfo and StreamWriter, which
        /// reject an empty path.
        /// </summary>
        private static string updateDirPath = string.Empty;
        private static string taobaoHtmlPath = string.Empty;
        private static string chunqiuHtmlPath = string.Empty;
        private static string userConfigDirPath = string.Empty;
        private static string userDefalutCfgFilePath = string.Empty;


        //网站网页
        public static string WEB_SITE = "http://shop-portal.example";
        /// <summary>
        /// Static field initializers run in textual order, so WEB_SITE is already set here; moving
        /// these lines above it would concatenate onto null and leave only the path suffix.
        /// </summary>
        public static string UPDATE_XML = WEB_SITE + "/update/update.xml";
        /// <summary>
        /// A composite format string; the caller fills {0}.
        /// </summary>
        public static string ApplicationNameFormat = "看侃购物 - {0}";
        public static string homeFormUrl = WEB_SITE + "/index14.php";
        public static string taobaoFormUrl = WEB_SITE + "/taobao14.php";
        public static string planeFormUrl = WEB_SITE + "/feiji14.php";
        /// <summary>
        /// The color is read once, when Config is first used; with the default 207,221,238 the
        /// query becomes bg=rgb(207,221,238), and later changes to ScreenColor.ItemWebbrowseBKColor
        /// do not rebuild this URL.
        /// </summary>
        public static string channelFormUrl = WEB_SITE + string.Format("/pindao.php?bg={0}",ScreenColor.GetRGBString(ScreenColor.ItemWebbrowseBKColor));
        public static string hotFormUrl = WEB_SITE + string.Format("/cuxiao.php?bg={0}",ScreenColor.GetRGBString(ScreenColor.ItemWebbrowseBKColor));
        public static string Fit_Form_URL = WEB_SITE + "/shiyijian.php";
        public static string Timer_Buy_Url = WEB_SITE + "/xianshi.php";
        public static string Box_Url = WEB_SITE + "/box.php";
        public static string Tuan_Url = WEB_SITE + "/tuan.php";

        public static string Version = "2.09";

        public static string UnionStr = "sky";
    }
}
