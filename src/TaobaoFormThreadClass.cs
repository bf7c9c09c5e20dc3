/*
 * Wraps a TaobaoForm and offers two parameterless methods that fit a thread start. One loads the
 * form's Tree with treeImageList and then shows it. The other runs an item search and passes its
 * success flag to ShowItems.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LannoTia.Properties;

namespace LannoTia
{
    internal class TaobaoFormThreadClass
    {
        private TaobaoForm taobaoForm;
        public TaobaoFormThreadClass(TaobaoForm imp)
        {
            taobaoForm = imp;
        }

        public void LoadTreeThreadProc()
        {
            taobaoForm.Tree.Load(taobaoForm.treeImageList);
            taobaoForm.ShowTree();
        }

        public void SearchThreadProc()
        {
            bool SearchDone = TbApi.SearchTaoBaoItems(taobaoForm.IsFirstSearch, taobaoForm.UsNode);
            taobaoForm.ShowItems(SearchDone);
        }
    }
}
