/*
 * Tests of the time calculations, some run through the screen and some run on Class時間計算 directly
 * after App.dt is replaced, because its static state would otherwise carry over from earlier
 * tests. The expected quantities are in half hours and come from day and night bands split at 8:30
 * and 17:15.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 故障処理作業.Tests
{
    public class 時間計算Tests
    {
        [Fact]
        public void 待機班の時間計算が自由入力と内訳に入る()
        {
            using 画面 g = new();
            g.部品<RadioButton>("rb平日昼").Checked = true;
            g.部品<RadioButton>("rb2t高圧洗浄車トラック").Checked = true;
            g.入力("tx出動報告時間_時", "8");
            g.入力("tx出動報告時間_分", "30");
            g.入力("tx完了報告時間_時", "17");
            g.入力("tx完了報告時間_分", "16");
            g.押す("bt時間計算開始_Click");

            DataGridView dgv = g.部品<DataGridView>("dgv自由入力待機班");
            // 8:30 to 17:16 on a weekday: the 525 minutes up to 17:15 are expected as 9.0, and the
            // one minute after as 0.5; the cell texts end in "\n".
            Assert.Equal("9.0\n", dgv[0, 0].Value);
            Assert.Equal("0.5\n", dgv[2, 3].Value);
            Assert.Equal("9.0\n", g.部品<TextBox>("tx交通誘導員B_昼数量").Text);
            Assert.Contains("8:30～17:15", g.部品<RichTextBox>("tx時間計算結果1").Text);

            var 単価 = App.ds単価DB.Tables["単価_DATA"];
            var 行 = App.dt.ks.ku.C完了届list;
            // Exactly two rows are expected, from 単価_DATA rows 88 and 95, in that order.
            Assert.Equal(new[] { 単価.Rows[88]["単価コード"], 単価.Rows[95]["単価コード"] }, 行.Select(r => (object)r.単価番号_手入力));
            foreach (var r in 行)
            {
                // The amount is floor(quantity × unit price), with no person count.
                Assert.Equal(Math.Floor(Convert.ToDouble(r.数量_手入力) * Convert.ToDouble(r.単価_手入力)).ToString(), r.金額_手入力);
            }
        }

        /// <summary>
        /// The rows cover each 出動タイプ from 0 to 2 and end times earlier than the start, which fall
        /// on the next day: 17:14 to 13:30 spans 20 hours 16 minutes.
        /// </summary>
        [Theory]
        [InlineData(0, "8", "30", "17", "16", 9.0, 0.5, 0)]
        [InlineData(0, "17", "14", "13", "30", 0, 21.0, 0)]
        [InlineData(1, "17", "15", "8", "31", 15.5, 0.5, 0)]
        [InlineData(1, "1", "0", "2", "0", 1, 0, 0)]
        [InlineData(2, "17", "14", "13", "30", 0, 15.5, 5)]
        [InlineData(2, "8", "29", "17", "14", 0, 0, 9)]
        public void 出動タイプごとの区分けはTestの表のとおり(int 区分, string 報告時, string 報告分, string 完了時, string 完了分, double 期待値1, double 期待値2, double 期待値3)
        {
            // The date is fixed at Reiwa 7-08-21 with zero deductions; 期待値1 to 3 are compared with
            // 数量1 to 3.
            TEST 行 = new(区分, 報告時, 報告分, 完了時, 完了分, "0", "0", "0", "0", "7", "8", "21", 期待値1, 期待値2, 期待値3);
            App.dt = new C故障処理作業DT();
            C故障処理作業Inp inp = App.dt.ks.inp;
            (inp.出動タイプ_code, inp.待機班_出動報告時間_時_手入力, inp.待機班_出動報告時間_分_手入力) = (行.区分, 行.待機班_出動報告時間_時_手入力, 行.待機班_出動報告時間_分_手入力);
            (inp.待機班_完了報告時間_時_手入力, inp.待機班_完了報告時間_分_手入力) = (行.待機班_完了報告時間_時_手入力, 行.待機班_完了報告時間_分_手入力);

            Class時間計算 c = new();
            c.時間計算();
            Assert.Equal((行.期待値1, 行.期待値2, 行.期待値3), (c.数量1, c.数量2, c.数量3));
        }

        [Fact]
        public void 控除時間は区間の数量から引かれる()
        {
            App.dt = new C故障処理作業DT();
            C故障処理作業Inp inp = App.dt.ks.inp;
            (inp.出動タイプ_code, inp.待機班_出動報告時間_時_手入力, inp.待機班_完了報告時間_時_手入力, inp.待機班_完了報告時間_分_手入力) = (0, "16", "19", "0");
            (inp.待機班_控除時間_時間_手入力, inp.待機班_控除時間_分_手入力, inp.待機班_超勤控除時間_分_手入力) = ("0", "30", "30");
            Class時間計算 c = new();
            c.時間計算();
            Assert.Equal((1.0, 1.5), (c.数量1, c.数量2));
            Assert.Equal((1.0, 1.5), (c.数量_交通誘導員1, c.数量_交通誘導員2));
        }

        /// <summary>結果欄1～3の「数量」（画面に出たとおり）</summary>
        static double[] 数量(画面 g) => new[] { 1, 2, 3 }.Select(i => g.部品<RichTextBox>("tx時間計算結果" + i).Text.Split('\n')
            .Where(l => l.StartsWith("数量")).Select(l => double.Parse(l.Substring(3))).DefaultIfEmpty(0).Single()).ToArray();

        [Fact]
        public void 休日の控除時間は返されず時間帯は朝夕の夜間を示す()
        {
            using 画面 g = new();
            g.部品<RadioButton>("rb休日").Checked = true;
            g.入力("tx出動指示_時", "7");
            g.入力("tx出動指示_分", "55");
            // The Leave handler is run after the minute is typed.
            g.押す("tx出動指示_分_Leave");
            g.入力("tx完了報告時間_時", "20");
            g.入力("tx完了報告時間_分", "5");
            g.押す("bt時間計算開始_Click");
            Assert.Equal(12.0, 数量(g).Sum());
            // 7:55 is entered, but the night band is expected to start at 8:00; the span from 7:55
            // to 20:05 is expected to total 12.0.
            Assert.Contains("夜間\n8:00～8:30、17:15～20:05\n", g.部品<RichTextBox>("tx時間計算結果2").Text);
            Assert.Contains("昼間（超勤）\n8:30～17:15\n", g.部品<RichTextBox>("tx時間計算結果3").Text);

            g.入力("tx控除時間_時間", "1");
            g.入力("tx控除時間_分", "0");
            g.押す("bt時間計算開始_Click");
            Assert.Equal(11.0, 数量(g).Sum());
            // A one-hour deduction must lower the total to 11.0, with no part negative.
            Assert.All(数量(g), x => Assert.True(x >= 0));
        }

        [Fact]
        public void 平日の控除時間が最初の区間より長くても超勤に返されない()
        {
            using 画面 g = new();
            g.入力("tx出動報告時間_時", "16");
            g.入力("tx出動報告時間_分", "0");
            g.入力("tx完了報告時間_時", "19");
            g.入力("tx完了報告時間_分", "0");
            g.入力("tx控除時間_時間", "2");
            g.入力("tx控除時間_分", "15");
            g.押す("bt時間計算開始_Click");
            // The deduction of 2 h 15 min exceeds the 75 minutes before 17:15. The first part is
            // expected to be 0, the 105 minutes after 17:15 to be 1.5, and nothing to go into the
            // third part.
            Assert.Equal(new[] { 0, 1.5, 0 }, 数量(g));
        }

        [Fact]
        public void 待機班外は昼夜に分けて台数を掛ける()
        {
            using 画面 g = new();
            g.入力("tx出動報告時間_時_班外", "16");
            g.入力("tx出動報告時間_分_班外", "0");
            g.入力("tx完了報告時間_時_班外", "19");
            g.入力("tx完了報告時間_分_班外", "0");
            g.部品<DataGridView>("dgv出動車両_班外")[0, 0].Value = "2";
            g.押す("bt時間計算開始2_Click");

            DataGridView dgv = g.部品<DataGridView>("dgv自由入力班外_出動");
            // With two vehicles, columns 0 and 2 are expected to hold 3.0 and 4.0, that is 1.5 and
            // 2.0 hours times two; the rows come from unit-price rows 24 and 25.
            Assert.Equal("3.0\n", dgv[0, 0].Value);
            Assert.Equal("4.0\n", dgv[2, 0].Value);
            Assert.Equal(new[] { 24, 25 }.Select(i => App.ds単価DB.Tables["単価_DATA"].Rows[i]["単価コード"].ToString()), App.dt.ks.ku.C完了届list.Select(r => r.単価番号_手入力));
        }

        [Fact]
        public void 時間管理は見出しの順に昼夜の時間を出す()
        {
            using 画面 g = new();
            DataGridView dgv = g.部品<DataGridView>("dgv工事内容1");
            (dgv[1, 0].Value, dgv[2, 0].Value, dgv[3, 0].Value) = (1, "8:30", "17:15");
            (dgv[1, 1].Value, dgv[2, 1].Value, dgv[3, 1].Value) = (3, "17:15", "19:00");
            g.押す("bt計算開始_Click");

            Assert.Equal("待機時間(昼間)\n出動時間(昼間)\n控除時間(昼間)\n待機時間(夜間)\n出動時間(夜間)\n控除時間(夜間)", g.部品<RichTextBox>("tx時間管理_計算結果1").Text);
            // The code 1 row from 8:30 to 17:15 is expected to give 9 hours of day standby, and
            // the code 3 row from 17:15 to 19:00 to give 2 hours of night dispatch.
            Assert.Equal("9\n0\n0\n0\n2\n0", g.部品<RichTextBox>("tx時間管理_計算結果2").Text);
        }
    }
}
