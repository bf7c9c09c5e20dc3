/*
 * Checks that the search settings on the Taobao page survive closing MainForm. One fresh
 * application domain sets the fields and closes the form. A second domain opens a new MainForm in
 * the same current folder and reads the fields back. Static state does not cross domains, so only
 * what was saved to disk can carry the values over.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Xunit;

namespace LannoTia.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void TaobaoSettingsSetOnThePageComeBackInTheNextMainForm()
        {
            string[] read = null;
            TestSupport.InNewCurrentFolder(() =>
            {
                // Both domains run inside the same new current folder, where App.config is kept.
                TestSupport.InNewDomain(SetTaobaoSettingsAndClose);
                read = (string[])TestSupport.InNewDomain(ReadTaobaoSettings);
            });

            // sortType is read back as its label text, the two credit pickers as index numbers,
            // and the check box as True.
            Assert.Equal(new[] { "120", "880", "价格从低到高", "2", "17", "上海", "True" }, read);
        }

        static TaobaoForm ShowMainForm(out MainForm main)
        {
            // Requests go to a closed port, so loading here needs no sites.
            TestSupport.NoSites();
            main = new MainForm();
            main.Show();
            TaobaoForm taobao = TestSupport.Field<TaobaoForm>(main, "taobaoForm");
            DevComponents.AdvTree.AdvTree tree = TestSupport.Field<DevComponents.AdvTree.AdvTree>(taobao, "leftTree");
            // Loaded, and done with the category tree (no site answers).
            if (!TestSupport.PumpUntil(() => tree.Nodes.Count > 0))
                throw new System.TimeoutException("the Taobao page did not load");
            return taobao;
        }

        static void SetTaobaoSettingsAndClose()
        {
            MainForm main;
            TaobaoForm taobao = ShowMainForm(out main);
            TestSupport.Field<IntegerInput>(taobao, "priceStart").Value = 120;
            TestSupport.Field<IntegerInput>(taobao, "priceEnd").Value = 880;
            TestSupport.Field<ComboBoxEx>(taobao, "sortType").SelectedIndex = 1;
            TestSupport.Field<ComboBoxEx>(taobao, "creditStart").SelectedIndex = 2;
            TestSupport.Field<ComboBoxEx>(taobao, "creditEnd").SelectedIndex = 17;
            TestSupport.Field<ComboBoxEx>(taobao, "nickArea").Text = "上海";
            TestSupport.Field<CheckBoxX>(taobao, "userBless").Checked = true;
            // Closing the form is the only step after the values are set, so they must be saved on
            // close or as each value changes.
            main.Close();
        }

        static void ReadTaobaoSettings()
        {
            MainForm main;
            TaobaoForm taobao = ShowMainForm(out main);
            // Each value is read the way its control shows it, so a setting that did not come back
            // shows up as a different string in the compared array.
            TestSupport.SetResult(new[]
            {
                TestSupport.Field<IntegerInput>(taobao, "priceStart").Text,
                TestSupport.Field<IntegerInput>(taobao, "priceEnd").Text,
                TestSupport.Field<ComboBoxEx>(taobao, "sortType").Text,
                TestSupport.Field<ComboBoxEx>(taobao, "creditStart").SelectedIndex.ToString(),
                TestSupport.Field<ComboBoxEx>(taobao, "creditEnd").SelectedIndex.ToString(),
                TestSupport.Field<ComboBoxEx>(taobao, "nickArea").Text,
                TestSupport.Field<CheckBoxX>(taobao, "userBless").Checked.ToString(),
            });
            main.Close();
        }
    }
}
