/*
 * Tests saving, opening, new and registration through the real form, with dialogs handled by
 * 画面.応答. 保存 answers the project-name dialog, and the saved project is later reopened by choosing
 * its Data folder in the folder browser. The tests then check that text boxes, check boxes, combo
 * boxes and grid cells return as they were. Other tests check the Def text files written for
 * defaults and lists: 初期設定.txt, 依頼者.txt and 現場責任者.txt, all read as Shift_JIS.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace 故障処理作業.Tests
{
    public class 記録Tests
    {
        /// <summary>
        /// Types the project name into the first TextBox of the save dialog and presses 保存; the
        /// callback returns false because that button closes the dialog. The handler is registered
        /// before bt保存_Click because the dialog blocks that call.
        /// </summary>
        internal static void 保存(画面 g, string 工事名)
        {
            画面.応答(f =>
            {
                画面.部品一覧(f).OfType<TextBox>().First().Text = 工事名;
                画面.押す(f, "保存");
                return false;
            });
            g.押す("bt保存_Click");
        }

        [Fact]
        public void 保存して新規作成し開くと入力が戻る()
        {
            using 画面 g = new();
            g.入力("tx作業番号", "123");
            g.入力("tx記事", "記事です");
            g.部品<CheckBox>("cb本管洗浄").Checked = true;
            g.部品<ComboBox>("cb出張所").SelectedValue = 11;
            DataGridView 工事内容 = g.部品<DataGridView>("dgv工事内容2");
            (工事内容[1, 3].Value, 工事内容[2, 3].Value, 工事内容[3, 3].Value) = (3, "9:00", "10:30");
            // Sets the cell value directly without an edit, unlike 入れる.
            g.部品<DataGridView>("dgv自由入力班外_待機")[1, 5].Value = "2.5";
            保存(g, "テスト工事");

            string フォルダ = Path.Combine(g.フォルダ, "Data", "テスト工事");
            Assert.True(File.Exists(Path.Combine(フォルダ, "DB_故障処理作業.mdb")));
            Assert.True(File.Exists(Path.Combine(フォルダ, "DB_故障処理使用単価.mdb")));
            // A successful save puts the project name in the form's title.
            Assert.Equal("故障処理作業システム ： テスト工事", g.form.Text);

            // 新規作成 clears the inputs and sets the title back to 新規作成, so the checks after opening
            // show values that came from the saved files.
            g.押す("bt新規作成_Click");
            Assert.Equal("", g.部品<TextBox>("tx作業番号").Text);
            Assert.False(g.部品<CheckBox>("cb本管洗浄").Checked);
            Assert.Equal("故障処理作業システム ： 新規作成", g.form.Text);

            // Picks the saved project folder in the folder browser and presses OK.
            画面.応答(f => 画面.フォルダ選択(f, フォルダ));
            g.押す("bt開く_Click");
            Assert.Equal("故障処理作業システム ： テスト工事", g.form.Text);
            Assert.Equal("123", g.部品<TextBox>("tx作業番号").Text);
            Assert.Equal("記事です", g.部品<TextBox>("tx記事").Text);
            Assert.True(g.部品<CheckBox>("cb本管洗浄").Checked);
            // SelectedValue is an object, so the boxed 11 is compared by value.
            Assert.Equal(11, g.部品<ComboBox>("cb出張所").SelectedValue);
            Assert.Equal((3, "9:00", "10:30"), (工事内容[1, 3].Value, 工事内容[2, 3].Value, 工事内容[3, 3].Value));
            Assert.Equal("2.5", g.部品<DataGridView>("dgv自由入力班外_待機")[1, 5].Value);
        }

        /// <summary>セルを編集して値を入れ、右のセルへ移って確定する（画面で入力するのと同じ道筋）</summary>
        static void 入れる(DataGridView dgv, int 列, int 行, string 値)
        {
            // Moving to the cell and calling BeginEdit goes through the editing control, the same
            // way a user types.
            dgv.CurrentCell = dgv[列, 行];
            dgv.BeginEdit(true);
            // A combo cell gets its item chosen by exact display text; if the text is missing,
            // FindStringExact returns -1 and nothing is selected.
            if (dgv.EditingControl is ComboBox cb) cb.SelectedIndex = cb.FindStringExact(値);
            else dgv.EditingControl.Text = 値;
            // Moving to the cell on the right commits the edit, so 列 + 1 must be a valid column.
            dgv.CurrentCell = dgv[列 + 1, 行];
        }

        /// <summary>
        /// Each row of grids 1 and 5 must have seven cells, a combo cell in column 1 and text cells
        /// elsewhere. Every combo must list blank, 待機, 控除 and 出動, and only row 0 of grid 1 may show
        /// 一行目.
        /// </summary>
        static void 工事内容の列を確かめる(画面 g, string 一行目)
        {
            foreach (string 名 in new[] { "dgv工事内容1", "dgv工事内容5" })
            {
                foreach (DataGridViewRow r in g.部品<DataGridView>(名).Rows)
                {
                    Assert.Equal("TCTTTTT", string.Concat(r.Cells.Cast<DataGridViewCell>().Select(c => c is DataGridViewComboBoxCell ? "C" : c is DataGridViewTextBoxCell ? "T" : "?")));
                    DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)r.Cells[1];
                    Assert.Equal(new[] { "", "待機", "控除", "出動" }, ((System.Data.DataTable)cb.DataSource).Rows.Cast<System.Data.DataRow>().Select(x => x[cb.DisplayMember]));
                    Assert.Equal(名 == "dgv工事内容1" && r.Index == 0 ? 一行目 : "", cb.FormattedValue);
                }
            }
        }

        [Fact]
        public void 工事内容グリッドは列がずれず出動の行が保存と開くで戻る()
        {
            using 画面 g = new();
            工事内容の列を確かめる(g, "");
            // Shows the 時間管理 tab before editing the grid, as a user would.
            g.部品<TabControl>("tb1班").SelectedTab = g.部品<TabPage>("tp時間管理");
            DataGridView dgv = g.部品<DataGridView>("dgv工事内容1");
            入れる(dgv, 1, 0, "出動");
            入れる(dgv, 2, 0, "9:05");
            入れる(dgv, 3, 0, "15:20");
            保存(g, "時間管理");

            g.押す("bt新規作成_Click");
            工事内容の列を確かめる(g, "");
            画面.応答(f => 画面.フォルダ選択(f, Path.Combine(g.フォルダ, "Data", "時間管理")));
            g.押す("bt開く_Click");
            工事内容の列を確かめる(g, "出動");
            Assert.Equal(("9:05", "15:20"), (dgv[2, 0].Value, dgv[3, 0].Value));
            g.押す("bt計算開始_Click");
            // The second line of the result text holds the computed hours for 9:05 to 15:20.
            Assert.Equal("6.5", g.部品<RichTextBox>("tx時間管理_計算結果2").Text.Split('\n')[1]);
        }

        [Fact]
        public void 工事名が空なら保存しない()
        {
            using 画面 g = new();
            string 表示 = null;
            // The outer callback handles the name dialog. It registers an inner handler for the
            // message box and then presses 保存 with the name still empty. The message box is modal,
            // so PerformClick returns only after the inner handler closes it. The outer callback
            // then returns true to close the name dialog.
            画面.応答(f =>
            {
                画面.応答(m => { 表示 = 画面.本文(m); return true; });
                画面.押す(f, "保存");
                // The name dialog stays open after the refusal.
                Assert.True(f.Visible);
                return true;
            });
            g.押す("bt保存_Click");
            Assert.Equal("工事名を入力してください。", 表示);
            // Nothing was saved, and App.工事名 keeps its initial value.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(g.フォルダ, "Data")));
            Assert.Equal("misettei未設定", App.工事名);
        }

        [Fact]
        public void デフォルト登録の内容が新規作成で入る()
        {
            using 画面 g = new();
            g.入力("tx施工会社", "下水道工業");
            g.入力("tx作業場所", "新宿区西新宿");
            g.押す("btデフォルト登録_Click");
            string[] 行 = File.ReadAllLines(Path.Combine(g.フォルダ, "Def", "初期設定.txt"), Encoding.GetEncoding("Shift_JIS"));
            Assert.Contains("施工会社\t下水道工業", 行);

            // The field is cleared first, so the value seen after 新規作成 can only come from the
            // registered default.
            g.入力("tx施工会社", "");
            g.押す("bt新規作成_Click");
            Assert.Equal("下水道工業", g.部品<TextBox>("tx施工会社").Text);
            Assert.Equal("新宿区西新宿", g.部品<TextBox>("tx作業場所").Text);
        }

        [Fact]
        public void 西新宿対応のデフォルト登録はファイルを作って四項目を書く()
        {
            using 画面 g = new();
            string パス = Path.Combine(g.フォルダ, "Def", "初期設定.txt");
            // Even with empty fields each of the four keys is written exactly once.
            g.押す("btデフォルト登録_西新宿対応_Click");
            string[] 行 = File.ReadAllLines(パス, Encoding.GetEncoding("Shift_JIS"));
            foreach (string 項目 in new[] { "施工会社", "現場責任者名", "代表取締役名", "代表理事名" })
            {
                Assert.Single(行, l => l.StartsWith(項目 + "_西新宿対応\t"));
            }

            g.入力("tb施工会社_西新宿対応", "西新宿工業");
            // A second registration updates the value of the existing key.
            g.押す("btデフォルト登録_西新宿対応_Click");
            Assert.Contains("施工会社_西新宿対応\t西新宿工業", File.ReadAllLines(パス, Encoding.GetEncoding("Shift_JIS")));
        }

        [Fact]
        public void 依頼者を登録して呼び出す()
        {
            using 画面 g = new();
            // Adds two rows to the registration grid and presses 登録; returning true closes the
            // dialog afterwards.
            画面.応答(f =>
            {
                DataGridView dgv = 画面.部品一覧(f).OfType<DataGridView>().First();
                dgv.Rows.Add("依頼者A", "担当A", "03-1111");
                dgv.Rows.Add("依頼者B", "担当B", "03-2222");
                画面.押す(f, "登録");
                return true;
            });
            g.押す("bt依頼者登録_Click");
            // Each row becomes one tab-separated line, in grid order.
            Assert.Equal(new[] { "依頼者A\t担当A\t03-1111", "依頼者B\t担当B\t03-2222" },
                File.ReadAllLines(Path.Combine(g.フォルダ, "Def", "依頼者.txt"), Encoding.GetEncoding("Shift_JIS")));

            // Row 1 is 依頼者B.
            画面.応答(f => 選ぶ(f, 1));
            g.押す("bt依頼者呼出_Click");
            Assert.Equal(("依頼者B", "担当B", "03-2222"), (g.部品<TextBox>("tx依頼者1").Text, g.部品<TextBox>("tx依頼者2").Text, g.部品<TextBox>("tx依頼者連絡先").Text));

            // Closing the picker without choosing leaves the fields as they were.
            画面.応答(f => true);
            g.押す("bt依頼者呼出_Click");
            Assert.Equal("依頼者B", g.部品<TextBox>("tx依頼者1").Text);
        }

        [Fact]
        public void 現場責任者を登録して両方の欄に呼び出す()
        {
            using 画面 g = new();
            // The file is written directly; both buttons read it, and each fills its own field.
            File.WriteAllLines(Path.Combine(g.フォルダ, "Def", "現場責任者.txt"), new[] { "山田", "佐藤" }, Encoding.GetEncoding("Shift_JIS"));
            画面.応答(f => 選ぶ(f, 1));
            g.押す("bt現場責任者呼出_Click");
            Assert.Equal("佐藤", g.部品<TextBox>("tx現場責任者名").Text);
            画面.応答(f => 選ぶ(f, 0));
            g.押す("bt現場責任者呼出_西新宿対応_Click");
            Assert.Equal("山田", g.部品<TextBox>("tb現場責任者名_西新宿対応").Text);
        }

        /// <summary>
        /// Moves the current cell to the given row and presses 選択; that button closes the picker,
        /// so the callback returns false.
        /// </summary>
        static bool 選ぶ(Form f, int 行)
        {
            DataGridView dgv = 画面.部品一覧(f).OfType<DataGridView>().First();
            dgv.CurrentCell = dgv[0, 行];
            画面.押す(f, "選択");
            return false;
        }

        [Fact]
        public void バージョン情報と終了の確認()
        {
            using 画面 g = new();
            string 表示 = null;
            // Collects the text of every control in the version window.
            画面.応答(f => { 表示 = string.Join(" ", 画面.部品一覧(f).Select(c => c.Text)); return true; });
            g.押す("バージョン情報ToolStripMenuItem_Click");
            Assert.Contains(typeof(App).Assembly.GetName().Version.ToString(), 表示);

            // Answering No keeps the form open.
            画面.応答(f => { 表示 = 画面.本文(f); 画面.押す(f, "No"); return false; });
            g.押す("bt終了_Click");
            Assert.Equal("終了してもよろしいでしょうか", 表示);
            Assert.True(g.form.Visible);
        }
    }
}
