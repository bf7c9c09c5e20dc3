namespace LannoTia
{
    class OneTaobaoItem
    {
        private string itemClick = string.Empty;
        public string ItemClick
        {
            get { return itemClick; }
            set { itemClick = value; }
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

        private string shopClick = string.Empty;
        public string ShopClick
        {
            get { return shopClick; }
            set { shopClick = value; }
        }

        private string image = string.Empty;
        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        private string title = string.Empty;
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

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
        
      
    }
}
