/*
 * Loads named sets of HTML template pieces from an XML resource into a static list and makes the
 * first set current. ChunqiuHStyle holds eleven strings, and Init turns each non-comment child of
 * the root element into one holder, appends it to Styles and, if any were added, points CurStyles
 * at the first. Styles and CurStyles are static and shared by all callers, so Init has to run
 * before either holds real content.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using LannoTia.Properties;

namespace LannoTia
{
    /// <summary>
    /// 春秋风格实体类
    /// </summary>
    class ChunqiuHStyle
    {
		/// <summary>
		/// 风格名称
		/// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

		/// <summary>
		/// 价格部署头
		/// </summary>
        public string Head
        {
            get { return head; }
            set { head = value; }
        }

		/// <summary>
		/// 价格为假的时候的显示
		/// </summary>
        public string PriceFalse
        {
            get { return priceFalse; }
            set { priceFalse = value; }
        }

		/// <summary>
		/// 定义价格为真的时候的显示
		/// </summary>
        public string PriceTrue
        {
            get { return priceTrue; }
            set { priceTrue = value; }
        }

		/// <summary>
		/// 价格部署和航班之间的插入字符
		/// </summary>
        public string Insert1
        {
            get { return insert1; }
            set { insert1 = value; }
        }

		/// <summary>
		/// 航线标题
		/// </summary>
        public string FlightTitle
        {
            get { return flightTitle; }
            set { flightTitle = value; }
        }

		/// <summary>
		/// 航线标题和航线首部之间的插入字符串
		/// </summary>
        public string Insert2
        {
            get { return insert2; }
            set { insert2 = value; }
        }

		/// <summary>
		/// 航班信息头
		/// </summary>
        public string FlightHead
        {
            get { return flightHead; }
            set { flightHead = value; }
        }

		/// <summary>
		/// 航班信息
		/// </summary>
        public string Flight
        {
            get { return flight; }
            set { flight = value; }
        }

		/// <summary>
		/// 航班信息尾部
		/// </summary>
        public string FilghtTail
        {
            get { return filghtTail; }
            set { filghtTail = value; }
        }

		/// <summary>
		/// 尾部
		/// </summary>
        public string Tail
        {
            get { return tail; }
            set { tail = value; }
        }

        /// <summary>
        /// Every field starts as the empty string, so a holder that is never filled hands back
        /// empty text rather than null.
        /// </summary>
        string name = string.Empty;
        string head = string.Empty;
        string priceFalse = string.Empty;
        string priceTrue = string.Empty;
        string insert1 = string.Empty;
        string flightTitle = string.Empty;
        string insert2 = string.Empty;
        string flightHead = string.Empty;
        string flight = string.Empty;
        string filghtTail = string.Empty;
        string tail = string.Empty;
    }

    /// <summary>
    /// 春秋有价模板类
    /// </summary>
    class ChunqiuHtmlStyle
    {
        /// <summary>
        /// 定义风格集合
        /// </summary>
        static List<ChunqiuHStyle> styles = new List<ChunqiuHStyle>( );

        /// <summary>
        /// Init appends through this property, so if another list is assigned first, the loaded
        /// styles go into that list instead of the initial one.
        /// </summary>
        internal static List<ChunqiuHStyle> Styles
        {
            get { return styles; }
            set { styles = value; }
        }

        /// <summary>
        /// 当前选择的风格
        /// </summary>
        static ChunqiuHStyle curStyles = new ChunqiuHStyle();
        /// <summary>
        /// Until Init succeeds this is a blank holder whose pieces are all empty; after a
        /// successful Init it is the first loaded style.
        /// </summary>
        internal static ChunqiuHStyle CurStyles
        {
            get { return curStyles; }
            set { curStyles = value; }
        }

        /// <summary>
        /// 初始化模板
        /// </summary>
        public static bool Init( )
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver the parser does not fetch external DTDs or entities that the markup
            // refers to.
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(Resources.chunqiuHtmlStyle);
            }
            catch( Exception )
            {
                // Malformed markup ends the load here with nothing added to Styles.
                return false;
            }
            
            // The document element must be named xml; any other root name skips the loop and
            // returns false.
            XmlNode rootNode = doc.SelectSingleNode( "xml" );
            if( rootNode != null )
            {
                XmlNodeList hStyleNodes = rootNode.ChildNodes;
                foreach( XmlNode node in hStyleNodes )
                {
                    // Comment nodes are skipped; every other child becomes one style, read in
                    // document order.
                    if( node.Name == "#comment" )
                        continue;

                    ChunqiuHStyle hStyle = new ChunqiuHStyle();
                    hStyle.Name = MyApi.GetXmlNodeString( node, "name", "" );
                    hStyle.Head = MyApi.GetXmlNodeString( node, "head", "" );
                    hStyle.PriceFalse = MyApi.GetXmlNodeString( node, "priceFalse", "" );
                    hStyle.PriceTrue = MyApi.GetXmlNodeString( node, "priceTrue", "" );
                    hStyle.Insert1 = MyApi.GetXmlNodeString( node, "insert1", "" );
                    hStyle.FlightTitle = MyApi.GetXmlNodeString( node, "flightTitle", "" );
                    hStyle.Insert2 = MyApi.GetXmlNodeString( node, "insert2", "" );
                    hStyle.FlightHead = MyApi.GetXmlNodeString( node, "flightHead", "" );
                    hStyle.Flight = MyApi.GetXmlNodeString( node, "flight", "" );
                    // The element read here is flightTail, while the property it fills is spelled
                    // FilghtTail.
                    hStyle.FilghtTail = MyApi.GetXmlNodeString( node, "flightTail", "" );
                    hStyle.Tail = MyApi.GetXmlNodeString( node, "tail", "" );
                    
                    // Styles is never cleared, so calling Init a second time appends a second copy
                    // of every style.
                    Styles.Add( hStyle );
                }

                // For example, a root holding one comment and two style elements gives Count 2 and
                // makes the first style current; a root holding only comments gives 0 and returns
                // false.
                if( Styles.Count > 0 )
                {
                    CurStyles = Styles[0];
                    return true;
                }
            }

            return false;
        }
    }
}
