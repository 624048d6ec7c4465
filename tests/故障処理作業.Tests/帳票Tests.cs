/*
 * Tests of the report buttons. Each test goes through 出力, which records the notice text and checks
 * that the file name appears in it. 出力 then opens the workbook from the 出力 folder with EPPlus and
 * returns the used range of the first worksheet as rows of strings. The tests then find label and
 * value cells by their column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace 故障処理作業.Tests
{
    public class 帳票Tests
    {
        /// <summary>ボタンを押し、保存の知らせを閉じて、できたブックの全セルを行ごとに返す</summary>
        public static List<string[]> 出力(画面 g, string ハンドラ, string ファイル)
        {
            string 知らせ = null;
            画面.応答(f => { 知らせ = 画面.本文(f); return true; });
            g.押す(ハンドラ);
            string パス = Path.Combine(g.フォルダ, "出力", ファイル);
            Assert.Contains(ファイル, 知らせ);
            using ExcelPackage p = new(new FileInfo(パス));
            ExcelWorksheet ws = p.Workbook.Worksheets[1];
            // Every row and column from 1 to the end of the used range is read, with empty cells
            // as "", so a list index is always the sheet column minus one.
            return Enumerable.Range(1, ws.Dimension.End.Row)
                .Select(r => Enumerable.Range(1, ws.Dimension.End.Column).Select(c => Convert.ToString(ws.Cells[r, c].Value) ?? "").ToArray()).ToList();
        }

        static void 待機班の時刻(画面 g)
        {
            // Work number 123, Reiwa 7 August 21, and times from 8:30 to 17:16; shared by the 内訳書
            // and 処理票 tests.
            g.入力("tx作業番号", "123");
            g.入力("tx出動指示_年", "7");
            g.入力("tx出動指示_月", "8");
            g.入力("tx出動指示_日", "21");
            g.入力("tx出動報告時間_時", "8");
            g.入力("tx出動報告時間_分", "30");
            g.入力("tx完了報告時間_時", "17");
            g.入力("tx完了報告時間_分", "16");
        }

        [Fact]
        public void 内訳書は完了届の行と合計と消費税相当額()
        {
            using 画面 g = new();
            待機班の時刻(g);
            List<string[]> 行 = 出力(g, "bt内訳書_Click", "内訳書_123.xlsx");
            List<C完了届> 届 = App.dt.ks.ku.C完了届list;
            Assert.Equal(2, 届.Count);
            // The data rows start right after the row labelled 名称.
            int 先頭 = 行.FindIndex(r => r[0] == "名称") + 1;
            for (int i = 0; i < 届.Count; i++)
            {
                // Columns 0, 3, 4 and 5 hold name, quantity, unit price and amount; the quantity
                // is compared after trimming.
                Assert.Equal(new[] { 届[i].名称_手入力, 届[i].数量_手入力.Trim(), 届[i].単価_手入力, 届[i].金額_手入力 }, new[] { 行[先頭 + i][0], 行[先頭 + i][3], 行[先頭 + i][4], 行[先頭 + i][5] });
            }
            double 合計 = 届.Sum(r => double.Parse(r.金額_手入力));
            Assert.Equal(new[] { "合計", 合計.ToString() }, new[] { 行[先頭 + 2][0], 行[先頭 + 2][5] });
            // The two rows after the data hold the total and a tax of Floor(total / 10): a total
            // of 12345 gives 1234.
            Assert.Equal(new[] { "消費税相当額", Math.Floor(合計 / 10).ToString() }, new[] { 行[先頭 + 3][0], 行[先頭 + 3][5] });
        }

        [Fact]
        public void 処理票は画面の項目を載せる()
        {
            using 画面 g = new();
            待機班の時刻(g);
            g.入力("tx作業場所", "新宿区西新宿二丁目");
            g.入力("tx施工会社", "下水道工業");
            g.部品<CheckBox>("cb施設名_人孔").Checked = true;
            g.部品<CheckBox>("cb臭気").Checked = true;
            g.入力("tx記事", "記事の本文");
            g.入力("tx保安要員使用人数", "2");
            g.入力("tx苦情報告", "なし");
            List<string[]> 行 = 出力(g, "bt処理票_Click", "処理票_123.xlsx");
            // Reads column 1 of the first row whose column 0 is the label; a missing label throws.
            string 値(string 項目) => 行.First(r => r[0] == 項目)[1];
            Assert.Equal("123", 値("作業番号"));
            Assert.Equal("新宿区西新宿二丁目", 値("作業場所"));
            Assert.Equal("下水道工業", 値("施工会社"));
            Assert.Equal("人孔", 値("施設名"));
            Assert.Equal("臭気", 値("工事内容"));
            // The sheet pads the hour: input 8 and 30 shows as "08:30".
            Assert.Equal("08:30", 値("出動報告時間"));
            Assert.Equal("17:16", 値("完了報告時間"));
            Assert.Equal("記事の本文", 値("記事"));
            Assert.Equal("2", 値("保安要員使用人数"));
            Assert.Equal("なし", 値("苦情事故等の報告"));
        }

        [Fact]
        public void 写真帳は見出しと写真枠()
        {
            using 画面 g = new();
            g.入力("tx作業番号", "77");
            g.入力("tx作業場所", "渋谷区");
            List<string[]> 行 = 出力(g, "bt写真帳_Click", "写真帳_77.xlsx");
            Assert.Contains(行, r => r[0] == "作業場所" && r[1] == "渋谷区");
            // Six photo frames are expected: rows that start with 写真, other than the 写真帳 title.
            Assert.Equal(6, 行.Count(r => r[0].StartsWith("写真") && r[0] != "写真帳"));
        }

        [Fact]
        public void 時間管理表は班の工事内容と台数()
        {
            using 画面 g = new();
            g.入力("tx作業番号", "5");
            DataGridView dgv = g.部品<DataGridView>("dgv工事内容1");
            (dgv[1, 0].Value, dgv[2, 0].Value, dgv[3, 0].Value, dgv[4, 0].Value) = (1, "8:30", "17:15", "詰所");
            g.部品<DataGridView>("dgv待機車両1")[0, 0].Value = "2";
            List<string[]> 行 = 出力(g, "bt印刷_Click", "時間管理表_5.xlsx");
            Assert.Contains(行, r => r.Take(9).SequenceEqual(new[] { "1班", "1", "待機", "8:30", "17:15", "詰所", "", "", "2" }));
            // Only one row may start with 1班.
            Assert.Single(行, r => r[0] == "1班");
        }

        [Fact]
        public void 選任届は地域判別の広域あて()
        {
            using 画面 g = new();
            g.部品<ComboBox>("cb出張所").SelectedValue = 11;
            g.入力("tx施工会社", "下水道工業");
            g.入力("tx代表取締役", "代表 太郎");
            g.入力("tx現場責任者名", "現場 次郎");
            // With no work number, the file name ends in an empty suffix.
            List<string[]> 行 = 出力(g, "bt選任届印刷_Click", "選任届_.xlsx");
            // Row 2 must name the region that belongs to 出張所 11.
            Assert.StartsWith("東部第一", 行[1][0]);
            Assert.Contains(行, r => r[0] == "施工会社" && r[1] == "下水道工業");
            Assert.Contains(行, r => r[0] == "代表取締役" && r[1] == "代表 太郎");
            Assert.Contains(行, r => r[0] == "現場責任者名" && r[1] == "現場 次郎");
        }

        [Fact]
        public void 発生量報告書は土砂等と種類()
        {
            using 画面 g = new();
            g.入力("tx土砂等", "0.5");
            g.部品<CheckBox>("cb種類_ラード等").Checked = true;
            List<string[]> 行 = 出力(g, "bt発生量報告書印刷_Click", "発生量報告書_.xlsx");
            Assert.Contains(行, r => r[0] == "土砂等" && r[1] == "0.5");
            Assert.Contains(行, r => r[0] == "種類" && r[1] == "ラード等");
        }

        [Fact]
        public void 待機班外の車両名はグリッドの行と同じ()
        {
            using 画面 g = new();
            DataGridView dgv = g.部品<DataGridView>("dgv出動車両_班外");
            CExOut ex = new();
            // The 30 vehicle names used for attachments must equal the grid's row headers, index
            // by index.
            for (int j = 0; j < 30; j++) Assert.Equal(dgv.Rows[j].HeaderCell.Value, ex.出動車両班外名称_添付(j));
        }
    }
}
