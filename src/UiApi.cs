/*
 * Fills DevComponents combo boxes with credit, sort and area choices, and maps a sort label to a
 * sort key string. The credit picker gets twenty image items, five levels for each of four badge
 * sets, each tagged with a text key. The sort picker gets seven text labels whose exact wording
 * MapSort matches, and the area picker is bound to one static table shared across calls. Each Init
 * method returns without effect for a null box, and the credit and sort pickers are not cleared
 * first, so a second call on the same box doubles their entries.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using LannoTia.Properties;

namespace LannoTia
{
    class UiApi
    {
        /// <summary>
        /// Holds one column named area; it stays empty until InitAreaCtrl first runs and is then
        /// bound as the data source of every area picker, so changing its rows changes all of them.
        /// </summary>
        private static DataTable areaDatas = new DataTable();

        /// <summary>
        /// 初始化信用选择下拉列表
        /// </summary>
        public static void InitCreditCtrl( ComboBoxEx cbb, int selectIndex )
        {
            if( cbb == null )
                return;

            // Items go in this fixed order, so on a box that started empty index n is level (n mod
            // 5)+1 of set n/5: for example index 7 is the third blue item, tagged 3diamond.
            AddCbbNodeFromRes( cbb, Resources.s_red_1, "1heart" );
            AddCbbNodeFromRes( cbb, Resources.s_red_2, "2heart" );
            AddCbbNodeFromRes( cbb, Resources.s_red_3, "3heart" );
            AddCbbNodeFromRes( cbb, Resources.s_red_4, "4heart" );
            AddCbbNodeFromRes( cbb, Resources.s_red_5, "5heart" );

            AddCbbNodeFromRes( cbb, Resources.s_blue_1, "1diamond" );
            AddCbbNodeFromRes( cbb, Resources.s_blue_2, "2diamond" );
            AddCbbNodeFromRes( cbb, Resources.s_blue_3, "3diamond" );
            AddCbbNodeFromRes( cbb, Resources.s_blue_4, "4diamond" );
            AddCbbNodeFromRes( cbb, Resources.s_blue_5, "5diamond" );

            AddCbbNodeFromRes( cbb, Resources.s_cap_1, "1crown" );
            AddCbbNodeFromRes( cbb, Resources.s_cap_2, "2crown" );
            AddCbbNodeFromRes( cbb, Resources.s_cap_3, "3crown" );
            AddCbbNodeFromRes( cbb, Resources.s_cap_4, "4crown" );
            AddCbbNodeFromRes( cbb, Resources.s_cap_5, "5crown" );

            AddCbbNodeFromRes( cbb, Resources.s_crown_1, "1goldencrown" );
            AddCbbNodeFromRes( cbb, Resources.s_crown_2, "2goldencrown" );
            AddCbbNodeFromRes( cbb, Resources.s_crown_3, "3goldencrown" );
            AddCbbNodeFromRes( cbb, Resources.s_crown_4, "4goldencrown" );
            AddCbbNodeFromRes( cbb, Resources.s_crown_5, "5goldencrown" );

            // An out-of-range index, such as -1, or 20 and above on a box that started empty,
            // leaves the selection untouched instead of throwing.
            if( selectIndex >= 0 && selectIndex < cbb.Items.Count )
                cbb.SelectedIndex = selectIndex;
        }

        /// <summary>
        /// 往下拉列表中添加一个节点
        /// </summary>
        private static void AddCbbNodeFromRes( ComboBoxEx cbb, System.Drawing.Bitmap item, string tag )
        {
            // No Text is assigned, so the item carries only the image and the tag string.
            ComboItem citem = new ComboItem();

            citem.Image = item;
            citem.ImagePosition = HorizontalAlignment.Center;
            citem.Tag = tag;

            cbb.Items.Add( citem );
        }

        /// <summary>
        /// 初始化排序下拉列表
        /// </summary>
        public static void InitSortCtrl( ComboBoxEx cbb )
        {
            if( cbb == null )
                return;

            // These labels must match the case strings in MapSort exactly; index 0, the default,
            // maps to commissionRate_desc.
            cbb.Items.Add( "默认排序" );
            cbb.Items.Add( "价格从低到高" );
            cbb.Items.Add( "价格从高到低" );
            cbb.Items.Add( "信用从高到低" );
            cbb.Items.Add( "信用从低到高" );
            cbb.Items.Add( "成交量从高到低" );
            cbb.Items.Add( "成交量从低到高" );
            // Index 0 is the default label only if the box was empty before this call; on a reused
            // box it selects whatever item was already first.
            cbb.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化地区排序下拉列表
        /// </summary>
        public static void InitAreaCtrl( ComboBoxEx cbb )
        {
            if( cbb == null )
                return;

            // The table is static and shared by every picker, so it is filled on the first call
            // only; later calls bind the same rows.
            if( areaDatas.Columns.Count == 0 )
            {
                // Adding the column is what marks the table as filled, since the check above tests
                // the column count.
                areaDatas.Columns.Add( "area" );
                // The first row, 所有地区, is the one that SelectedIndex 0 below selects.
                areaDatas.Rows.Add( new object[] { "所有地区" } );
                areaDatas.Rows.Add( new object[] { "海外" } );
                areaDatas.Rows.Add( new object[] { "北京" } );
                areaDatas.Rows.Add( new object[] { "上海" } );
                areaDatas.Rows.Add( new object[] { "杭州" } );
                areaDatas.Rows.Add( new object[] { "广州" } );
                areaDatas.Rows.Add( new object[] { "深圳" } );
                areaDatas.Rows.Add( new object[] { "南京" } );
                areaDatas.Rows.Add( new object[] { "武汉" } );
                areaDatas.Rows.Add( new object[] { "天津" } );
                areaDatas.Rows.Add( new object[] { "成都" } );
                areaDatas.Rows.Add( new object[] { "哈尔滨" } );
                areaDatas.Rows.Add( new object[] { "重庆" } );
                areaDatas.Rows.Add( new object[] { "宁波" } );
                areaDatas.Rows.Add( new object[] { "无锡" } );
                areaDatas.Rows.Add( new object[] { "济南" } );
                areaDatas.Rows.Add( new object[] { "苏州" } );
                areaDatas.Rows.Add( new object[] { "温州" } );
                areaDatas.Rows.Add( new object[] { "青岛" } );
                areaDatas.Rows.Add( new object[] { "沈阳" } );
                areaDatas.Rows.Add( new object[] { "福州" } );
                areaDatas.Rows.Add( new object[] { "西安" } );
                areaDatas.Rows.Add( new object[] { "长沙" } );
                areaDatas.Rows.Add( new object[] { "合肥" } );
                areaDatas.Rows.Add( new object[] { "南宁" } );
                areaDatas.Rows.Add( new object[] { "南昌" } );
                areaDatas.Rows.Add( new object[] { "郑州" } );
                areaDatas.Rows.Add( new object[] { "厦门" } );
                areaDatas.Rows.Add( new object[] { "大连" } );
                areaDatas.Rows.Add( new object[] { "常州" } );
                areaDatas.Rows.Add( new object[] { "石家庄" } );
                areaDatas.Rows.Add( new object[] { "东莞" } );
                areaDatas.Rows.Add( new object[] { "安徽" } );
                areaDatas.Rows.Add( new object[] { "福建" } );
                areaDatas.Rows.Add( new object[] { "甘肃" } );
                areaDatas.Rows.Add( new object[] { "广东" } );
                areaDatas.Rows.Add( new object[] { "广西" } );
                areaDatas.Rows.Add( new object[] { "贵州" } );
                areaDatas.Rows.Add( new object[] { "海南" } );
                areaDatas.Rows.Add( new object[] { "河北" } );
                areaDatas.Rows.Add( new object[] { "黑龙江" } );
                areaDatas.Rows.Add( new object[] { "河南" } );
                areaDatas.Rows.Add( new object[] { "湖北" } );
                areaDatas.Rows.Add( new object[] { "湖南" } );
                areaDatas.Rows.Add( new object[] { "江苏" } );
                areaDatas.Rows.Add( new object[] { "江西" } );
                areaDatas.Rows.Add( new object[] { "吉林" } );
                areaDatas.Rows.Add( new object[] { "辽宁" } );
                areaDatas.Rows.Add( new object[] { "内蒙古" } );
                areaDatas.Rows.Add( new object[] { "宁夏" } );
                areaDatas.Rows.Add( new object[] { "青海" } );
                areaDatas.Rows.Add( new object[] { "山东" } );
                areaDatas.Rows.Add( new object[] { "山西" } );
                areaDatas.Rows.Add( new object[] { "陕西" } );
                areaDatas.Rows.Add( new object[] { "四川" } );
                areaDatas.Rows.Add( new object[] { "新疆" } );
                areaDatas.Rows.Add( new object[] { "西藏" } );
                areaDatas.Rows.Add( new object[] { "云南" } );
                areaDatas.Rows.Add( new object[] { "浙江" } );
            }

            // DisplayMember names the area column so each row shows its text; with a data source
            // bound, the box's items come from the table rather than from Items.Add.
            cbb.DataSource = areaDatas;
            cbb.DisplayMember = "area";
            // Autocomplete draws on the list items, so typing the start of a name suggests and
            // appends the matching area.
            cbb.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbb.SelectedIndex = 0;
        }

        /// <summary>
        /// The parameter receives one of the labels that InitSortCtrl adds, and the result is a key
        /// in field_direction form, for example 价格从低到高 gives price_asc.
        /// </summary>
        public static string MapSort(string credit)
        {
            // Any text not among the seven labels, including null, matches no case and returns
            // this empty string.
            string sort = string.Empty;

            switch (credit)
            {
                case "默认排序":
                    // The default label maps to a descending commission-rate ordering rather than
                    // to an unsorted key.
                    sort = "commissionRate_desc";
                    break;
                case "价格从低到高":
                    sort = "price_asc";
                    break;
                case "价格从高到低":
                    sort = "price_desc";
                    break;
                case "信用从高到低":
                    sort = "credit_desc";
                    break;
                case "信用从低到高":
                    sort = "credit_asc";
                    break;
                case "成交量从高到低":
                    sort = "commissionNum_desc";
                    break;
                case "成交量从低到高":
                    sort = "commissionNum_asc";
                    break;
            }

            return sort;
        }
    }
}
