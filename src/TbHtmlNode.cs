/*
 * A plain data holder for one listed item, with eleven string properties and one double. Each is
 * backed by a private field that starts as an empty string or zero, so an unset property reads as
 * "" or 0 rather than null. The setters do no checking or conversion, so assigning null stores
 * null.
 */
namespace LannoTia
{
    class TbHtmlNode
    {
        private string itemUrl = string.Empty;
        public string ItemUrl
        {
            get { return itemUrl; }
            set { itemUrl = value; }
        }

        private string nick = string.Empty;
        public string Nick
        {
            get { return nick; }
            set { nick = value; }
        }

        private string userId = string.Empty;
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        private string shopUrl = string.Empty;
        public string ShopUrl
        {
            get { return shopUrl; }
            set { shopUrl = value; }
        }

        private string imageUrl = string.Empty;
        public string ImageUrl
        {
            get { return imageUrl; }
            set { imageUrl = value; }
        }

        private string title = string.Empty;
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Price is kept as raw text; no parsing happens here.
        /// </summary>
        private string price = string.Empty;
        public string Price
        {
            get { return price; }
            set { price = value; }
        }

        private string level = string.Empty;
        public string Level
        {
            get { return level; }
            set { level = value; }
        }

        /// <summary>
        /// Like Price and SaleTotal, the rate is text and is stored exactly as assigned.
        /// </summary>
        private string goodRate = string.Empty;
        public string GoodRate
        {
            get { return goodRate; }
            set { goodRate = value; }
        }

        private string address = string.Empty;
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Commission is the only numeric member, defaulting to 0.
        /// </summary>
        private double commission = 0;
        public double Commission
        {
            get { return commission; }
            set { commission = value; }
        }

        private string saleTotal = string.Empty;
        public string SaleTotal
        {
            get { return saleTotal; }
            set { saleTotal = value; }
        }
        
      
    }
}
