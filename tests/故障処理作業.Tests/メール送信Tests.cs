/*
 * xUnit tests of the mail button. After a record is saved, the button must write K.txt and T.txt
 * into that record's 添付ファイル folder, list the same files in the dialog, and store the used prices
 * in the record's database. A locked K.txt, a missing price table and an unsaved record must each
 * end in a message. App is static, so the App.dt read here holds the state the button left behind.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace 故障処理作業.Tests
{
    public class メール送信Tests
    {
        /// <summary>
        /// Reset on each 送信 call, so a list from an earlier call can't pass an assertion.
        /// </summary>
        static List<string> 一覧 = null;

        static void 送信(画面 g)
        {
            一覧 = null;
            // Takes the item strings of the first ListBox on the form handed to the callback.
            画面.応答(f => { 一覧 = 画面.部品一覧(f).OfType<ListBox>().First().Items.Cast<string>().ToList(); return true; });
            g.押す("btメール送信_Click");
        }

        static void 入力(画面 g)
        {
            g.部品<ComboBox>("cb出張所").SelectedValue = 1;
            // Sets work number 123, Reiwa 7 August dates and times of 8:30 and 17:16, plus the two
            // text fields that the K.txt assertions look for.
            foreach (var (名, 値) in new[] { ("tx作業番号", "123"), ("tx着手年月日_年", "7"), ("tx着手年月日_月", "8"), ("tx着手年月日_日", "21"), ("tx竣工年月日_年", "7"),
                ("tx竣工年月日_月", "8"), ("tx竣工年月日_日", "22"), ("tx出動指示_年", "7"), ("tx出動指示_月", "8"), ("tx出動指示_日", "21"), ("tx出動報告時間_時", "8"),
                ("tx出動報告時間_分", "30"), ("tx完了報告時間_時", "17"), ("tx完了報告時間_分", "16"), ("tx記事", "記事の本文"), ("tx対応方法_記事", "対応の記事") }) g.入力(名, 値);
        }

        [Fact]
        public void 保存済みの記録から添付ファイルを作る()
        {
            using 画面 g = new();
            入力(g);
            記録Tests.保存(g, "テスト工事");
            送信(g);

            string フォルダ = Path.Combine(g.フォルダ, "Data", "テスト工事", "添付ファイル");
            // 出張所 value 1 and work number 123 padded to six digits give this file name.
            string[] K = File.ReadAllLines(Path.Combine(フォルダ, "中部1_000123K.txt"), Encoding.UTF8);
            Assert.Equal("[故障処理]", K[0]);
            // The last line is blank because WriteLine adds a line end after [データEND].
            Assert.Equal("[データEND]", K.Last(l => l != ""));
            Assert.Equal("記事の本文", K[System.Array.IndexOf(K, "[記事]") + 1]);
            List<C完了届> 届 = App.dt.ks.ku.C完了届list;
            Assert.Equal(2, 届.Count);
            // The total is written with the default double formatting, so the sum of the row
            // amounts, formatted the same way, must appear.
            Assert.Contains("[合計金額]\t" + 届.Sum(r => double.Parse(r.金額_手入力)), K);

            string[] T = File.ReadAllLines(Path.Combine(フォルダ, "中部1_000123T.txt"), Encoding.UTF8);
            int 見出し = System.Array.IndexOf(T, "単価コード\t単位\t数量\t単価\t金額\t単価区分\t施工区分\t名称\t形状\t数量1\t数量2");
            Assert.Equal(届.Select(r => r.単価番号_手入力), T.Skip(見出し + 1).Take(2).Select(l => l.Split('\t')[0]));
            // The END tag sitting three lines after the header proves that there are exactly two
            // data rows.
            Assert.Equal("[単価コードEND]", T[見出し + 3]);

            Assert.Equal(new[] { "DB_故障処理作業.png", "DB_故障処理使用単価.png", "中部1_000123K.txt", "中部1_000123T.txt" }, 一覧);
            Assert.Equal(new[] { "DB_故障処理作業.png", "DB_故障処理使用単価.png", "中部1_000123K.txt", "中部1_000123T.txt" },
                Directory.GetFiles(フォルダ).Select(Path.GetFileName).OrderBy(f => f));

            ClassMdb mdb = new();
            mdb.Connect(Path.Combine(g.フォルダ, "Data", "テスト工事", "DB_故障処理使用単価.mdb"));
            DataTable 使用単価 = C故障処理作業KS.取得(mdb._con, "SELECT 名称, 金額, 作業番号 FROM T_使用単価 ORDER BY 行");
            mdb.Disconnect();
            // The rows, ordered by 行, must match the completion list in name and amount, each with
            // work number 123.
            Assert.Equal(届.Select(r => (r.名称_手入力, r.金額_手入力, "123")), 使用単価.Rows.Cast<DataRow>().Select(r => (r[0].ToString(), r[1].ToString(), r[2].ToString())));
        }

        [Fact]
        public void 使用中の添付ファイルは書かずに知らせる()
        {
            using 画面 g = new();
            g.部品<ComboBox>("cb出張所").SelectedValue = 1;
            g.入力("tx作業番号", "9");
            記録Tests.保存(g, "使用中");
            string フォルダ = Path.Combine(g.フォルダ, "Data", "使用中", "添付ファイル");
            Directory.CreateDirectory(フォルダ);
            string 表示 = null;
            // FileShare.None keeps the file locked, so 書込 must skip it.
            using (FileStream 開いたまま = new(Path.Combine(フォルダ, "中部1_000009K.txt"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                // After the message, the inner callback answers the next form with true.
                画面.応答(m => { 表示 = 画面.本文(m); 画面.応答(f => true); return true; });
                g.押す("btメール送信_Click");
            }
            Assert.Contains("使用中ではありませんか？", 表示);
            // FileMode.Create left the file empty, and it must stay empty.
            Assert.Equal(0, new FileInfo(Path.Combine(フォルダ, "中部1_000009K.txt")).Length);
        }

        [Fact]
        public void 使用単価を書けなければ失敗を知らせて添付しない()
        {
            using 画面 g = new();
            入力(g);
            記録Tests.保存(g, "壊れた単価");
            ClassMdb mdb = new();
            mdb.Connect(App.m_DB_使用単価);
            // With the table gone, storing the used prices fails, and no image of that database
            // may be written.
            C故障処理作業KS.実行(mdb._con, null, "DROP TABLE T_使用単価");
            mdb.Disconnect();
            string 表示 = null;
            画面.応答(f => { 表示 = 画面.本文(f); return true; });
            g.押す("btメール送信_Click");
            Assert.Equal("添付ファイル作成が失敗しました。", 表示);
            Assert.False(File.Exists(Path.Combine(g.フォルダ, "Data", "壊れた単価", "添付ファイル", "DB_故障処理使用単価.png")));
        }

        [Fact]
        public void 保存していなければ作らない()
        {
            using 画面 g = new();
            string 表示 = null;
            画面.応答(f => { 表示 = 画面.本文(f); return true; });
            g.押す("btメール送信_Click");
            Assert.Equal("データがありません。データを選択もしくは保存してください", 表示);
            // No 出力 folder may be created.
            Assert.False(Directory.Exists(Path.Combine(g.フォルダ, "出力")));
        }
    }
}
