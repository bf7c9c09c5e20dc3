/*
 * Holds one tree node: a name, a Cid and a ParentId string, a sort key kept as text, and a flag
 * for whether it is a parent. The strings start empty and the flag starts false.
 */
namespace LannoTia
{
    class TbTreeNode
    {
        private string name = string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string cid = string.Empty;
        public string Cid
        {
            get { return cid; }
            set { cid = value; }
        }

        private string parentId = string.Empty;
        public string ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }

        /// <summary>
        /// The sort key is text, so nothing here gives it numeric order.
        /// </summary>
        private string sortOrder = string.Empty;
        public string SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

       
        private bool isParent;
        public bool IsParent
        {
            get { return isParent; }
            set { isParent = value; }
        }
    }
}
