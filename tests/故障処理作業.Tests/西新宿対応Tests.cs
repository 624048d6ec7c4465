/*
 * Tests the 西新宿対応 work, first through 西新宿対応Service's date and hour functions and then through the
 * real form. The form tests fill the 西新宿対応 tab with one fixed set of values, work number 45 and
 * 16:00 to 19:00. They then check the hours label, the 内訳書, 処理表 and 写真帳 sheets, the mail
 * attachments, and that a bad hour stops output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using 故障処理作業.Service;
using Xunit;

namespace 故障処理作業.Tests
{
    public class 西新宿対応Tests
    {
        [Fact]
        public void 令和の日時と昼夜の作業時間()
        {
            // Reiwa year 7 becomes 2025, as the assertion shows.
            DateTime 開始 = 西新宿対応Service.ConvertFromReiwaStrings("7", "8", "21", "22", "0");
            Assert.Equal(new DateTime(2025, 8, 21, 22, 0, 0), 開始);
            // From 22:00 to 6:00 the whole 8 hours count as night, giving (0.0, 8.0) as (day,
            // night).
            Assert.Equal((0.0, 8.0), 西新宿対応Service.CalculateWorkHours(開始, 西新宿対応Service.ParseToTimeSpan("6", "0")));
            Assert.Equal((1.5, 2.0), 西新宿対応Service.CalculateWorkHours(new DateTime(2025, 8, 21, 16, 0, 0), new TimeSpan(19, 0, 0)));
        }

        [Fact]
        public void 日時の検証は最初の誤りを知らせる()
        {
            // Each call has exactly one bad input: month 13, minute 60, or 出動形態 0.
            var 月 = 西新宿対応Service.ValidateDateTime("7", "13", "1", "10", "0", "11", "0", 1);
            var 分 = 西新宿対応Service.ValidateDateTime("7", "8", "21", "10", "60", "11", "0", 1);
            var 形態 = 西新宿対応Service.ValidateDateTime("7", "8", "21", "10", "0", "11", "0", 0);
            Assert.False(月.IsValid || 分.IsValid || 形態.IsValid);
            // Three distinct messages show that each error reports its own message.
            Assert.Equal(3, new[] { 月.ErrorMessage, 分.ErrorMessage, 形態.ErrorMessage }.Distinct().Count());
            Assert.Contains("月", 月.ErrorMessage);
            Assert.Contains("出動形態", 形態.ErrorMessage);
            // Reiwa 7 (2025) has no 29 February, so the day is rejected, while Reiwa 6 (2024)
            // accepts it on the next line.
            Assert.Contains("日", 西新宿対応Service.ValidateDateTime("7", "2", "29", "23", "59", "0", "0", 2).ErrorMessage);
            Assert.Equal((true, ""), 西新宿対応Service.ValidateDateTime("6", "2", "29", "23", "59", "0", "0", 2));
        }

        /// <summary>
        /// Fills every field the 西新宿対応 outputs use; with the default hour "16" the work runs from
        /// 16:00 to 19:00, which gives 1.5 day and 2.0 night hours. Passing 時 changes only the
        /// dispatch hour.
        /// </summary>
        static void 入力(画面 g, string 時 = "16")
        {
            g.部品<CheckBox>("cb西新宿対応").Checked = true;
            g.部品<ComboBox>("cb出張所").SelectedValue = 1;
            g.部品<ComboBox>("cbx出動形態_西新宿対応").SelectedValue = 1;
            foreach (var (名, 値) in new[] { ("tb作業番号_西新宿対応", "45"), ("tb出動指示_年_西新宿対応", "7"), ("tb出動指示_月_西新宿対応", "8"), ("tb出動指示_日_西新宿対応", "21"),
                ("tb出動指示_時_西新宿対応", 時), ("tb出動指示_分_西新宿対応", "0"), ("tb完了報告_時_西新宿対応", "19"), ("tb完了報告_分_西新宿対応", "0"),
                ("tb普通作業員_西新宿対応", "2"), ("tb交通誘導員_西新宿対応", "1"), ("tbライトバン_西新宿対応", "1"), ("tb記事_西新宿対応", "西新宿の記事") }) g.入力(名, 値);
        }

        [Fact]
        public void 時刻を入れると昼夜の時間が出る()
        {
            using 画面 g = new();
            入力(g);
            // The label separates day and night with an ideographic space (U+3000).
            Assert.Equal("昼：1.5H \u3000夜：2.0H", g.部品<Label>("lb西新宿対応_時間").Text);
        }

        [Fact]
        public void 内訳書は三項目の昼夜()
        {
            using 画面 g = new();
            入力(g);
            List<string[]> 行 = 帳票Tests.出力(g, "bt内訳書_Click", "内訳書_45.xlsx");
            // Item rows start right after the header row whose first cell is 名称.
            int 先頭 = 行.FindIndex(r => r[0] == "名称") + 1;
            var 単価 = App.ds単価DB.Tables["単価_DATA"];
            double[] 時間 = { 1.5, 2.0 }, 人数 = { 2, 1, 1 };
            for (int i = 0; i < 6; i++)
            {
                // The six items are rows 160 to 165 of 単価_DATA, in table order.
                Assert.Equal(単価.Rows[160 + i]["名称"], 行[先頭 + i][0]);
                // i % 2 picks the day or night hours and i / 2 picks the count, 2, 1 or 1; e.g. i
                // = 3 gives 2.0 × 1 × unit price, floored, and this amount is in column 5.
                Assert.Equal(Math.Floor(時間[i % 2] * 人数[i / 2] * double.Parse(単価.Rows[160 + i]["単価"].ToString())).ToString(), 行[先頭 + i][5]);
            }
            // The 合計 row follows the six items directly.
            Assert.Equal("合計", 行[先頭 + 6][0]);
        }

        [Fact]
        public void 処理票と写真帳を保存する()
        {
            using 画面 g = new();
            入力(g);
            List<string[]> 処理表 = 帳票Tests.出力(g, "bt処理票_Click", "処理表_45.xlsx");
            Assert.Contains(処理表, r => r[0] == "記事" && r[1] == "西新宿の記事");
            Assert.Contains(処理表, r => r[0] == "作業時間" && r[1] == "昼 1.5H　夜 2.0H");
            Assert.Contains(帳票Tests.出力(g, "bt写真帳_Click", "写真帳_45.xlsx"), r => r[0] == "写真6");
        }

        [Fact]
        public void メール送信は西新宿の添付ファイルを作る()
        {
            using 画面 g = new();
            入力(g);
            // Saving first creates Data\西新宿工事, and the mail attachments are written under that
            // folder.
            記録Tests.保存(g, "西新宿工事");
            // Closes whatever dialog the mail send opens.
            画面.応答(f => true);
            g.押す("btメール送信_Click");
            string フォルダ = Path.Combine(g.フォルダ, "Data", "西新宿工事", "添付ファイル");
            // The work number 45 appears as 000045 in both text file names.
            Assert.Equal(new[] { "DB_故障処理作業.png", "DB_故障処理使用単価.png", "中部1_000045K.txt", "中部1_000045T.txt" },
                Directory.GetFiles(フォルダ).Select(Path.GetFileName).OrderBy(f => f));
            string[] K = File.ReadAllLines(Path.Combine(フォルダ, "中部1_000045K.txt"));
            // The 記事 text is on the line right after the [記事] header.
            Assert.Equal("西新宿の記事", K[Array.IndexOf(K, "[記事]") + 1]);
            // The total line must equal the sum of every 金額_手入力 in C完了届list.
            Assert.Contains("[合計金額]\t" + App.dt.ks.ku.C完了届list.Sum(r => double.Parse(r.金額_手入力)), K);
            // One T line for each of the six items.
            Assert.Equal(6, File.ReadAllLines(Path.Combine(フォルダ, "中部1_000045T.txt")).Count(l => l.StartsWith("T")));
        }

        [Fact]
        public void 日付が誤っていれば知らせて何も書かない()
        {
            using 画面 g = new();
            // Hour 25 is out of range.
            入力(g, "25");
            string 表示 = null;
            画面.応答(f => { 表示 = 画面.本文(f); return true; });
            g.押す("bt内訳書_Click");
            Assert.Equal("出動指示の時が正しくありません。", 表示);
            // The check runs before any output, so the 出力 folder is never created.
            Assert.False(Directory.Exists(Path.Combine(g.フォルダ, "出力")));
        }
    }
}
