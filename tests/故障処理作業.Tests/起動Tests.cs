/*
 * Checks the form's state right after start-up: the loaded unit price table, combo sources, grid
 * visibility by 班, holiday labels and derived time fields. Two tests check the tab rules for
 * 西新宿対応. Selecting that tab while its check box is off shows a message, and checking the box moves
 * the tab to the front, with only the selected page visible.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 故障処理作業.Tests
{
    public class 起動Tests
    {
        [Fact]
        public void 起動すると単価とコンボが読まれる()
        {
            using 画面 g = new();
            Assert.Equal("故障処理作業システム ： 新規作成", g.form.Text);
            // Start-up loads 166 rows into 単価_DATA.
            Assert.Equal(166, App.ds単価DB.Tables["単価_DATA"].Rows.Count);
            ComboBox 出張所 = g.部品<ComboBox>("cb出張所");
            Assert.Equal(23, ((DataTable)出張所.DataSource).Rows.Count);
            Assert.Equal(0, g.部品<ComboBox>("cbx出動形態_西新宿対応").SelectedValue);
            // Row index 99 exists, so the grid has at least 100 rows.
            DataGridViewComboBoxCell c = (DataGridViewComboBoxCell)g.部品<DataGridView>("dgv工事内容1")[1, 99];
            Assert.Equal("M_CB_01_待機状況_100", ((DataTable)c.DataSource).TableName);
        }

        [Fact]
        public void 単価マスタが読めなければ知らせる()
        {
            using 画面 g = new();
            // App's paths are static, so the second form created below reads this missing path.
            App.m_DB_単価 = g.フォルダ + @"\Def\無い.mdb";
            string 表示 = null;
            画面.応答(f => { 表示 = 画面.本文(f); return true; });
            using Form入力画面 form = new();
            form.Show();
            // Lets the second form handle its queued messages before the message text is checked.
            Application.DoEvents();
            Assert.StartsWith("単価の取得に失敗しました。", 表示);
        }

        [Fact]
        public void 班を切り替えるとその班のグリッドだけが見える()
        {
            using 画面 g = new();
            g.部品<TabControl>("tb1班").SelectedTab = g.部品<TabPage>("tp時間管理");
            // Selecting 2班 should leave only grids 工事内容2 and 待機車両2 visible.
            g.部品<RadioButton>("rb2班").Checked = true;
            for (int i = 1; i <= 5; i++)
            {
                Assert.Equal(i == 2, g.部品<DataGridView>("dgv工事内容" + i).Visible);
                Assert.Equal(i == 2, g.部品<DataGridView>("dgv待機車両" + i).Visible);
            }
        }

        [Fact]
        public void 休日はコメントと控除時間の見出しが変わる()
        {
            using 画面 g = new();
            g.部品<TabControl>("tb1班").SelectedTab = g.部品<TabPage>("tp待機班");
            // With 休日 selected the comment panel is shown and the deduction labels change.
            g.部品<RadioButton>("rb休日").Checked = true;
            Assert.True(g.部品<Panel>("pnコメント").Visible);
            Assert.Equal("控除時間①", g.部品<Label>("lb控除時間1_1").Text);
            Assert.Equal("控除時間②", g.部品<Label>("lb控除時間2_1").Text);
            Assert.False(g.部品<Label>("lb控除時間1_2").Visible);
        }

        [Fact]
        public void 出動指示から出動報告時間と移動時間が入る()
        {
            using 画面 g = new();
            g.入力("tx出動指示_時", "10");
            g.入力("tx出動指示_分", "57");
            // Setting Text does not raise Leave, so the handler is called directly. For 10:57 the
            // report time becomes 11 and 2, an hour with a minute that has no zero padding.
            g.押す("tx出動指示_分_Leave");
            Assert.Equal("11", g.部品<TextBox>("tx出動報告時間_時").Text);
            Assert.Equal("2", g.部品<TextBox>("tx出動報告時間_分").Text);

            g.入力("tx出動報告時間_時", "10");
            g.入力("tx出動報告時間_分", "50");
            g.入力("tx現場到着時間_時", "11");
            g.入力("tx現場到着時間_分", "20");
            // From 10:50 to 11:20 the travel time is 0 hours 30 minutes.
            g.押す("tx現場到着時間_分_Leave");
            Assert.Equal("0", g.部品<TextBox>("tx移動時間_時間").Text);
            Assert.Equal("30", g.部品<TextBox>("tx移動時間_分").Text);
        }

        [Fact]
        public void 西新宿対応タブはチェックしたときだけ選べて先頭になる()
        {
            using 画面 g = new();
            TabControl tab = g.部品<TabControl>("tb1班");
            TabPage 西新宿 = g.部品<TabPage>("tp西新宿対応");
            string 表示 = null;
            // Selecting the tab while the box is unchecked shows a message, and the selection
            // stays on another page.
            画面.応答(f => { 表示 = 画面.本文(f); return true; });
            tab.SelectedTab = 西新宿;
            Assert.NotSame(西新宿, tab.SelectedTab);
            Assert.Contains("チェックされていない場合", 表示);

            g.部品<CheckBox>("cb西新宿対応").Checked = true;
            Assert.Same(西新宿, tab.TabPages[0]);
            Assert.Same(西新宿, tab.SelectedTab);
        }

        [Fact]
        public void 西新宿対応の切替の後も見えるページは選んだページだけ()
        {
            using 画面 g = new();
            TabControl tab = g.部品<TabControl>("tb1班");
            CheckBox 西新宿 = g.部品<CheckBox>("cb西新宿対応");
            System.Collections.Generic.List<string> 選択 = new();
            // Exactly one page, the selected one, must be visible; its text is recorded so the
            // order of selections can be checked at the end.
            void 確かめる()
            {
                Assert.Equal(new[] { tab.SelectedTab }, tab.TabPages.Cast<TabPage>().Where(p => p.Visible));
                選択.Add(tab.SelectedTab.Text);
            }
            確かめる();
            西新宿.Checked = true; 確かめる();
            西新宿.Checked = false; 確かめる();
            tab.SelectedTab = g.部品<TabPage>("tp時間管理"); 確かめる();
            tab.SelectedTab = g.部品<TabPage>("tp待機班"); 確かめる();
            西新宿.Checked = true; 確かめる();
            西新宿.Checked = false; 確かめる();
            tab.SelectedTab = g.部品<TabPage>("tp作業内容"); 確かめる();
            // Checking the box always selects 西新宿対応, and unchecking it returns to 基本情報, even when
            // 待機班 was selected before.
            Assert.Equal(new[] { "基本情報", "西新宿対応", "基本情報", "時間管理", "待機班", "西新宿対応", "基本情報", "作業内容" }, 選択);
        }
    }
}
