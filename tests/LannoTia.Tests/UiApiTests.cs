/*
 * Checks how UiApi fills the sort and area pickers and maps the sort labels.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace LannoTia.Tests
{
    public class UiApiTests
    {
        [Fact]
        public void EachSortLabelMapsToTheKeySentToTheApi()
        {
            ComboBoxEx sortType = new ComboBoxEx();
            UiApi.InitSortCtrl(sortType);

            // The keys follow the order of the labels InitSortCtrl adds, so label i must map to
            // keys[i], and the two counts must match.
            string[] keys = { "commissionRate_desc", "price_asc", "price_desc", "credit_desc", "credit_asc",
                "commissionNum_desc", "commissionNum_asc" };
            Assert.Equal(keys.Length, sortType.Items.Count);
            for (int i = 0; i < keys.Length; i++)
            {
                Assert.Equal(keys[i], UiApi.MapSort(sortType.Items[i].ToString()));
            }
        }

        [Fact]
        public void EveryAreaPickerListsTheSameRegionsFromAllRegions()
        {
            // Two new pickers must each get the same 59 regions with the all-regions entry shown.
            // Neither sits on a form, so each is given its own BindingContext first.
            foreach (ComboBoxEx nickArea in new[] { new ComboBoxEx(), new ComboBoxEx() })
            {
                nickArea.BindingContext = new BindingContext();
                UiApi.InitAreaCtrl(nickArea);

                Assert.Equal(59, nickArea.Items.Count);
                Assert.Equal("所有地区", nickArea.Text);
            }
        }
    }
}
