/*
 * Fills the input form from a tab-separated Shift_JIS defaults file, handles the print, close and
 * breakdown (内訳書) buttons, and builds breakdown entries from the unit-price table. The 内訳書 button
 * takes one of two routes. The first is the 西新宿対応 route: validate the date and time, compute work
 * hours, then build and export data. Otherwise it runs one of two time calculations, chosen by
 * whether the 待機班 hand-entered dispatch hour is filled; each runs a calculator, transfers its
 * quantities into free-input fields and calls 内訳書list出力. The 単価取得 helpers follow one pattern: add
 * an entry to App.dt.ks.ku.C完了届list, fill it from a 単価_DATA row, floor quantity × unit price into
 * the amount, add that to a running total they return, and advance the caller's output index by
 * ref.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using 故障処理作業.Service;

namespace 故障処理作業
{
    public partial class Form入力画面 : Form
    {
        /// <summary>
        /// Copies each known key from the defaults file into its control; a key missing from the
        /// file leaves its control as it was. The 西新宿対応 keys come last because their empty-value
        /// fallback copies the already filled main boxes (施工会社, 現場責任者名, 代表取締役, 代表理事名).
        /// </summary>
        private void デフォルトデータからテキストボックス()
        {
            //デフォルトデータファイル読み込み
            var 設定値 = デフォルトデータファイル読み込み();

            if (設定値.ContainsKey("出張所_CODE"))
            {
                // Convert.ToInt32 throws FormatException for a non-integer value, and nothing in
                // this method catches it.
                cb出張所.SelectedValue = Convert.ToInt32(設定値["出張所_CODE"]);
            }
            if (設定値.ContainsKey("作業番号"))
            {
                tx作業番号.Text = 設定値["作業番号"];
            }
            if (設定値.ContainsKey("作業通報番号"))
            {
                tx作業通報番号.Text = 設定値["作業通報番号"];
            }
            if (設定値.ContainsKey("仮番号"))
            {
                tx仮番号.Text = 設定値["仮番号"];
            }
            if (設定値.ContainsKey("作業区分_昼間"))
            {
                // Only the exact, case-sensitive string "True" checks the box; "true", "1" or an
                // empty value all uncheck it.
                if (設定値["作業区分_昼間"] == "True")
                {
                    cb作業区分_昼間.Checked = true;
                }
                else
                {
                    cb作業区分_昼間.Checked = false;
                }
            }
            if (設定値.ContainsKey("作業区分_深夜間"))
            {
                if (設定値["作業区分_深夜間"] == "True")
                {
                    cb作業区分_深夜間.Checked = true;
                }
                else
                {
                    cb作業区分_深夜間.Checked = false;
                }
            }
            if (設定値.ContainsKey("依頼者1"))
            {
                tx依頼者1.Text = 設定値["依頼者1"];
            }
            if (設定値.ContainsKey("依頼者2"))
            {
                tx依頼者2.Text = 設定値["依頼者2"];
            }
            if (設定値.ContainsKey("依頼者連絡先"))
            {
                tx依頼者連絡先.Text = 設定値["依頼者連絡先"];
            }
            if (設定値.ContainsKey("作業場所"))
            {
                tx作業場所.Text = 設定値["作業場所"];
            }
            if (設定値.ContainsKey("住宅図1"))
            {
                tx住宅図1.Text = 設定値["住宅図1"];
            }
            if (設定値.ContainsKey("住宅図2"))
            {
                tx住宅図2.Text = 設定値["住宅図2"];
            }
            if (設定値.ContainsKey("住宅図3"))
            {
                tx住宅図3.Text = 設定値["住宅図3"];
            }
            if (設定値.ContainsKey("会社番号"))
            {
                tx会社番号.Text = 設定値["会社番号"];
            }
            if (設定値.ContainsKey("施工会社"))
            {
                tx施工会社.Text = 設定値["施工会社"];
            }
            if (設定値.ContainsKey("現場責任者名"))
            {
                tx現場責任者名.Text = 設定値["現場責任者名"];
            }
            if (設定値.ContainsKey("代表取締役"))
            {
                tx代表取締役.Text = 設定値["代表取締役"];
            }
            if (設定値.ContainsKey("TEL"))
            {
                txTEL.Text = 設定値["TEL"];
            }
            if (設定値.ContainsKey("代表理事名"))
            {
                tx代表理事名.Text = 設定値["代表理事名"];
            }
            if (設定値.ContainsKey("着手年月日_年"))
            {
                tx着手年月日_年.Text = 設定値["着手年月日_年"];
            }
            if (設定値.ContainsKey("着手年月日_月"))
            {
                tx着手年月日_月.Text = 設定値["着手年月日_月"];
            }
            if (設定値.ContainsKey("着手年月日_日"))
            {
                tx着手年月日_日.Text = 設定値["着手年月日_日"];
            }
            if (設定値.ContainsKey("竣工年月日_年"))
            {
                tx竣工年月日_年.Text = 設定値["竣工年月日_年"];
            }
            if (設定値.ContainsKey("竣工年月日_月"))
            {
                tx竣工年月日_月.Text = 設定値["竣工年月日_月"];
            }
            if (設定値.ContainsKey("竣工年月日_日"))
            {
                tx竣工年月日_日.Text = 設定値["竣工年月日_日"];
            }
             if (設定値.ContainsKey("施工会社_西新宿対応"))
            {
                tb施工会社_西新宿対応.Text = 設定値["施工会社_西新宿対応"];
                // A key that is present but empty falls back to the main 施工会社 box; if the key is
                // absent altogether, this box is left unchanged and no fallback happens.
                if(String.IsNullOrEmpty(設定値["施工会社_西新宿対応"]))
                {
                    tb施工会社_西新宿対応.Text= tx施工会社.Text;
                }
            }
            if (設定値.ContainsKey("現場責任者名_西新宿対応"))
            {
                tb現場責任者名_西新宿対応.Text = 設定値["現場責任者名_西新宿対応"];
                if (String.IsNullOrEmpty(設定値["現場責任者名_西新宿対応"]))
                {
                    tb現場責任者名_西新宿対応.Text = tx現場責任者名.Text;
                }
            }
            if (設定値.ContainsKey("代表取締役名_西新宿対応"))
            {
                tb代表取締役名_西新宿対応.Text = 設定値["代表取締役名_西新宿対応"];
                if (String.IsNullOrEmpty(設定値["代表取締役名_西新宿対応"]))
                {
                    tb代表取締役名_西新宿対応.Text = tx代表取締役.Text;
                }
            }
            if (設定値.ContainsKey("代表理事名_西新宿対応"))
            {
                tb代表理事名_西新宿対応.Text = 設定値["代表理事名_西新宿対応"];
                if (String.IsNullOrEmpty(設定値["代表理事名_西新宿対応"]))
                {
                    tb代表理事名_西新宿対応.Text = tx代表理事名.Text;
                }
            }
        }

        /// <summary>
        /// デフォルト設定の値をDictionaryで返します
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> デフォルトデータファイル読み込み()
        {
            // A fresh dictionary is built on every call and nothing is cached, so each call
            // rereads the file.
            var 設定値 = new Dictionary<string, string>();
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
            // File.ReadAllLines throws FileNotFoundException when the file is missing;
            // デフォルトファイルの存在チェック can be used beforehand.
            var 読み込んだ行 = File.ReadAllLines(デフォルト設定のファイルパス, sjisEnc);
            foreach(var 行 in 読み込んだ行)
            {
                var 項目 = 行.Split('\t');


                // A key<TAB>value line stores the value under the key; Add throws
                // ArgumentException if the same key already exists in the dictionary.
                if(項目.Length < 3)
                {
                    設定値.Add(項目[0], 項目[1]);
                }
                else if (!設定値.ContainsKey(項目[0]))
                {
                    // With three or more fields the whole raw line, key and tabs included, becomes
                    // the value, and a later line with an existing key is skipped; e.g. "A\tB\tC"
                    // stores "A\tB\tC" under "A", so the reader must split it again.
                    設定値.Add(項目[0], 行);
                }
            }

            return 設定値;
        }

        /// <summary>
        /// デフォルトファイルがあるかを返します
        /// </summary>
        /// <returns></returns>
        public static Boolean デフォルトファイルの存在チェック()
        {
            // Checks existence only, not whether the file can be read or parsed.
            return File.Exists(デフォルト設定のファイルパス);
        }

		private void bt選任届印刷_Click(object sender, EventArgs e)
        {
            // Any exception from input collection, 地域判別 or output is shown as the same "input
            // missing" message, whatever its real cause, and the exception detail is discarded.
            try
            {
				入力値setInp();
				地域判別();
				var CExOut = new CExOut();
				CExOut.選任届();
            }
            catch(Exception ex)
            {
                App.ErrMessage = "入力値が不足しています。";
                MessageBox.Show(App.ErrMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt発生量報告書印刷_Click(object sender, EventArgs e)
        {
			// 入力値setInp sits outside the try, so an exception from it does not reach this
			// handler's error dialog; unlike the 選任届 handler, 地域判別 is not called before output.
			入力値setInp();
			try
            {
                var CExOut = new CExOut();
                CExOut.発生量報告書();
            }
            catch (Exception ex)
            {
                App.ErrMessage = "入力値が不足しています。";
                MessageBox.Show(App.ErrMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt終了_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bt内訳書_Click(object sender, EventArgs e)
        {
            // inp is taken as a reference before 入力値setInp runs; the branch conditions below read
            // it only after that call.
            C故障処理作業Inp inp = App.dt.ks.inp;
            try
            {
                入力値setInp();

                // The 西新宿対応 route always returns, so the standard time calculation and CExOut.内訳書
                // never run for it.
                if (inp.西新宿対応_FLG)
                {
                    var (isValid, errorMessage) = 西新宿対応Service.ValidateDateTime(
                        inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応, 
                        inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応,
                        inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応, inp.出動形態_西新宿対応);
                    
                    // A validation failure shows the service's own message and stops before any
                    // conversion is attempted.
                    if (!isValid)
                    {
                        MessageBox.Show(errorMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Errors in this inner block show ex.Message itself rather than the generic
                    // message of the outer catch.
                    try
                    {
                        var contactTime = 西新宿対応Service.ConvertFromReiwaStrings(
                            inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応, 
                            inp.出動指示_時_西新宿対応, inp.出動指示_分_西新宿対応
                            );
                        var completionTime =  西新宿対応Service.ParseToTimeSpan(inp.完了報告_時_西新宿対応, inp.完了報告_分_西新宿対応);
                        // Work hours come from a full dispatch date-time built from the Reiwa-year
                        // strings and a completion value that is only hours and minutes.
                        var workHours = 西新宿対応Service.CalculateWorkHours(contactTime, completionTime);
                        var 西新宿対応processing = new 故障処理作業.Service.西新宿対応処理表Service();
                        // The data is built through the instance field _西新宿対応Service, while export
                        // goes through a newly created 西新宿対応処理表Service; both receive the same
                        // workHours.
                        _西新宿対応Service.内訳書データ作成(workHours, inp);
                        西新宿対応processing.Export内訳書(workHours);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    return;
                }
                // A non-empty 待機班 hand-entered dispatch hour selects the 待機班 calculation,
                // otherwise the 待機班外 one; both get false for 交通誘導員更新.
                if (inp.待機班_出動報告時間_時_手入力 != "")
                {
                    時間計算_待機班(false);
                }
                else
                {
                    時間計算_待機班外(false);
                }
                // CExOut.内訳書 still runs when the chosen calculation found its own guard field
                // empty and did nothing.
                var CExOut = new CExOut();
                CExOut.内訳書();
            }
            catch (Exception ex)
            {
                App.ErrMessage = "入力値が不足しています。";
                MessageBox.Show(App.ErrMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the 待機班 calculator and writes its results back before rebuilding the breakdown
        /// list; the parameter is only forwarded to 交通誘導員転記.
        /// </summary>
        private void 時間計算_待機班(bool 交通誘導員更新)
        {
            C故障処理作業Inp inp = App.dt.ks.inp;

 入力値setInp();

            // Repeats the caller's test, so a direct call with an empty hour does nothing.
            if (inp.待機班_出動報告時間_時_手入力 != "")
            {
                var Class時間計算 = new Class時間計算();
                // This path calls 時間計算結果初期化_班外 and the 待機班外 path calls 時間計算結果初期化, so each calls
                // the initializer the other does not; both reset the free-input values before
                // computing.
                時間計算結果初期化_班外();
                自由入力計算値初期化();
                Class時間計算.時間計算();

                //自由入力転記
                自由入力転記_待機班(Class時間計算.昼夜1, Class時間計算.超勤1, Class時間計算.数量1);
                // Row 1 is transferred even when its quantity is zero, while rows 2 and 3 are
                // transferred only when positive; e.g. 数量2 = 0 and 数量3 = 5 still transfers row 3.
                if (Class時間計算.数量2 > 0)
                {
                    自由入力転記_待機班(Class時間計算.昼夜2, Class時間計算.超勤2, Class時間計算.数量2);
                }
                if (Class時間計算.数量3 > 0)
                {
                    自由入力転記_待機班(Class時間計算.昼夜3, Class時間計算.超勤3, Class時間計算.数量3);
                }
                交通誘導員転記(Class時間計算.数量_交通誘導員1, Class時間計算.数量_交通誘導員2, 交通誘導員更新);

                //数量の計算
                時間計算結果出力();
                // The 取付管 transfer happens only on this path, after the quantity output.
                自由入力転記_取付管();
                // 入力値setInp is called again after all the transfers, so 内訳書list出力 runs after that
                // last call.
                入力値setInp();
                内訳書list出力();
            }
        }



        /// <summary>
        /// Each fixed case overwrites the shared inp's 待機班 hand-entered times, deductions, dispatch
        /// date and 出動タイプ_code, so running it changes the data later calculations see.
        /// </summary>
        private void Test(C故障処理作業Inp inp)
        {
            //テスト用

            foreach (var 計測値 in new List<TEST>() {
                //TET8
                new TEST(0,"8","30","17","14","0","0","0","0",       "7","8" ,"21", 8.5, 0, 0),
                new TEST(0,"8","30","17","15","0","0","0","0",       "7","8" ,"21", 9.0, 0.0, 0.0),
                new TEST(0,"8","30","17","16","0","0","0","0",       "7","8","21", 9.0, 0.5, 0),
                new TEST(0,"17","14","8","29","0","0","0","0",       "7","8","21", 0, 16.0, 0.0),
                new TEST(0,"17","14","13","30","0","0","0","0",      "7","8" ,"21", 0, 21.0, 0.0),

                //TEST15
                new TEST(1,"17","15","8","29","0","0","0","0",      "7","8","21", 15, 0, 0),
                new TEST(1,"17","15","8","30","0","0","0","0",      "7","8","21", 15.5, 0, 0),
                new TEST(1,"17","15","8","31","0","0","0","0",      "7","8","21", 15.5, 0.5, 0),
                new TEST(1,"8","29","17","14","0","0","0","0",      "7","8","21", 0, 9.5, 0),
                new TEST(1,"8","29","13","30","0","0","0","0",      "7","8","21", 0, 5.5, 0),
                new TEST(1,"1","0","2","0","0","0","0","0",      "7","8","21", 1, 0, 0),


                //TEST23
                new TEST(2,"8","29","17","15","0","0","0","0",      "7","8","21", 0, 9.5, 0),
                new TEST(2,"8","30","17","14","0","0","0","0",     "7","8","21", 8.5, 0, 0),
                new TEST(2,"8","30","17","15","0","0","0","0",     "7","8","21", 9, 0, 0),
                new TEST(2,"8","30","17","16","0","0","0","0",     "7","8","21", 9, 0, 0),
                new TEST(2,"17","14","8","29","0","0","0","0",       "7","8","21", 0, 15.5, 0),
                new TEST(2,"17","14","13","30","0","0","0","0",       "7","8","21", 0, 15.5, 5),
                new TEST(2,"17","14","8","30","0","0","0","0",       "7","8","21", 0, 15.5, 0),
                new TEST(2,"17","15","8","29","0","0","0","0",       "7","8","21", 0, 15, 0),
                new TEST(2,"17","15","8","30","0","0","0","0",       "7","8","21", 0, 15.5, 0),
                new TEST(2,"17","15","8","31","0","0","0","0",       "7","8","21", 0, 15.5, 0),

                //TEST37
                new TEST(2,"8","29","17","14","0","0","0","0",       "7","8","21", 0, 0, 9),
                new TEST(2,"8","29","13","30","0","0","0","0",       "7","8","21", 0, 0, 5.5),

                })
            {

                inp.待機班_出動報告時間_時_手入力 = 計測値.待機班_出動報告時間_時_手入力;
                inp.待機班_出動報告時間_分_手入力 = 計測値.待機班_出動報告時間_分_手入力;
                inp.待機班_完了報告時間_時_手入力 = 計測値.待機班_完了報告時間_時_手入力;
                inp.待機班_完了報告時間_分_手入力 = 計測値.待機班_完了報告時間_分_手入力;
                inp.待機班_控除時間_時間_手入力 = 計測値.待機班_控除時間_時間_手入力;
                inp.待機班_控除時間_分_手入力 = 計測値.待機班_控除時間_分_手入力;
                inp.待機班_超勤控除時間_時間_手入力 = 計測値.待機班_超勤控除時間_時間_手入力;
                inp.待機班_超勤控除時間_分_手入力 = 計測値.待機班_超勤控除時間_分_手入力;

                inp.待機班_出動指示_年_手入力 = 計測値.待機班_出動指示_年_手入力;
                inp.待機班_出動指示_月_手入力 = 計測値.待機班_出動指示_月_手入力;
                inp.待機班_出動指示_日_手入力 = 計測値.待機班_出動指示_日_手入力;
                inp.出動タイプ_code = 計測値.区分;

                // A new calculator is created per case and reads the fields just assigned.
                var Class時間計算 = new Class時間計算();
                Class時間計算.時間計算();


                //テストに出力
                var TEST数量1 = Class時間計算.数量1;
                var TEST数量1正 = 計測値.期待値1;

                var TEST数量2 = Class時間計算.数量2;
                var TEST数量2正 = 計測値.期待値2;

                var TEST数量3 = Class時間計算.数量3;
                var TEST数量3正 = 計測値.期待値3;
            }
        }

        /// <summary>
        /// 待機班外 counterpart: at most two day/night rows (row 2 only if 数量2 &gt; 0), no overtime
        /// value, and no 取付管 transfer.
        /// </summary>
        private void 時間計算_待機班外(bool 交通誘導員更新)
        {
            C故障処理作業Inp inp = App.dt.ks.inp;


            入力値setInp();


            // Does nothing when the 待機班外 hand-entered dispatch hour is empty.
            if (inp.待機班外_出動報告時間_時_手入力 != "")
            {
                var Class時間計算_班外 = new Class時間計算_班外();
                時間計算結果初期化();
                自由入力計算値初期化();

                Class時間計算_班外.時間計算_班外();

                //自由入力転記　待機班外・・・
                自由入力転記_待機班外(Class時間計算_班外.昼夜1, Class時間計算_班外.数量1);
                if (Class時間計算_班外.数量2 > 0)
                {
                    自由入力転記_待機班外(Class時間計算_班外.昼夜2, Class時間計算_班外.数量2);
                }

                交通誘導員転記(Class時間計算_班外.数量_交通誘導員1, Class時間計算_班外.数量_交通誘導員2, 交通誘導員更新);

                //数量の計算　待機班外・・・
                時間計算結果出力_班外();

                // Called again after the transfers so that it runs last before 内訳書list出力.
                入力値setInp();
                内訳書list出力();
            }
        }


        /// <summary>
        /// A positive quantity adds one entry from 単価_DATA row 列 and returns 計 plus its amount;
        /// zero or less adds nothing and returns 計 unchanged. The entry is written at index 出力数
        /// right after C完了届listAdd, so 出力数 must equal the new entry's index; the ref increment
        /// keeps that true for the next call.
        /// </summary>
        private Double 単価取得_昼間(Double inp数量, int 列, Double 計, ref int 出力数)
        {
            if (inp数量 > 0)
            {
                App.dt.ks.ku.C完了届listAdd();
                App.dt.ks.ku.C完了届list[出力数].名称_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["名称"].ToString();
                App.dt.ks.ku.C完了届list[出力数].形状_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["形状"].ToString();
                App.dt.ks.ku.C完了届list[出力数].単位_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単位"].ToString();
                App.dt.ks.ku.C完了届list[出力数].数量_手入力 = inp数量.ToString();
                App.dt.ks.ku.C完了届list[出力数].単価_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価"].ToString();
                // The amount is floored, e.g. 2.5 × 1001 = 2502.5 gives "2502"; the total then
                // adds that floored amount, parsed back from the string.
                App.dt.ks.ku.C完了届list[出力数].金額_手入力 = Convert.ToString(Math.Floor(inp数量 * Convert.ToDouble(App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価"].ToString())));
                計 += Convert.ToDouble(App.dt.ks.ku.C完了届list[出力数].金額_手入力);
                App.dt.ks.ku.C完了届list[出力数].施工区分_手入力 = "昼間";

                App.dt.ks.ku.C完了届list[出力数].単価番号_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価コード"].ToString();
                App.dt.ks.ku.C完了届list[出力数].メンテコード = App.ds単価DB.Tables["単価_DATA"].Rows[列]["メンテコード"].ToString();
                出力数 += 1;
            }
            return 計;
        }
        /// <summary>
        /// Same as 単価取得_昼間 except that 施工区分 is set to "夜間".
        /// </summary>
        private Double 単価取得_深夜間(Double inp数量, int 列, Double 計, ref int 出力数)
        {
            if (inp数量 > 0)
            {
                App.dt.ks.ku.C完了届listAdd();
                App.dt.ks.ku.C完了届list[出力数].名称_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["名称"].ToString();
                App.dt.ks.ku.C完了届list[出力数].形状_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["形状"].ToString();
                App.dt.ks.ku.C完了届list[出力数].単位_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単位"].ToString();
                App.dt.ks.ku.C完了届list[出力数].数量_手入力 = inp数量.ToString();
                App.dt.ks.ku.C完了届list[出力数].単価_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価"].ToString();
                App.dt.ks.ku.C完了届list[出力数].金額_手入力 = Convert.ToString(Math.Floor(inp数量 * Convert.ToDouble(App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価"].ToString())));
                計 += Convert.ToDouble(App.dt.ks.ku.C完了届list[出力数].金額_手入力);
                App.dt.ks.ku.C完了届list[出力数].施工区分_手入力 = "夜間";

                App.dt.ks.ku.C完了届list[出力数].単価番号_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価コード"].ToString();
                App.dt.ks.ku.C完了届list[出力数].メンテコード = App.ds単価DB.Tables["単価_DATA"].Rows[列]["メンテコード"].ToString();
                出力数 += 1;
            }
            return 計;
        }
        private Double 単価取得_材料費(Double inp数量, int 列, Double 計, ref int 出力数, int 昼夜)
        {
            // For every row except 11, a quantity below 0.1, zero and negatives included, is
            // raised to 0.1, so these rows always produce an entry; e.g. 0.04 at unit price 500
            // gives 0.1 × 500 = 50. Row 11 keeps the raw quantity and adds nothing at zero or
            // less.
            if (列 != 11)
            {
                if (inp数量 < 0.1)
                {
                    inp数量 = 0.1;
                }
            }
            if (inp数量 > 0)
            {
                App.dt.ks.ku.C完了届listAdd();
                App.dt.ks.ku.C完了届list[出力数].名称_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["名称"].ToString();
                App.dt.ks.ku.C完了届list[出力数].形状_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["形状"].ToString();
                App.dt.ks.ku.C完了届list[出力数].単位_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単位"].ToString();
                App.dt.ks.ku.C完了届list[出力数].数量_手入力 = inp数量.ToString();
                App.dt.ks.ku.C完了届list[出力数].単価_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価"].ToString();
                App.dt.ks.ku.C完了届list[出力数].金額_手入力 = Convert.ToString(Math.Floor(inp数量 * Convert.ToDouble(App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価"].ToString())));
                計 += Convert.ToDouble(App.dt.ks.ku.C完了届list[出力数].金額_手入力);
                // 昼夜 1 gives 昼間; any other value gives 夜間.
                if (昼夜 == 1)
                {
                    App.dt.ks.ku.C完了届list[出力数].施工区分_手入力 = "昼間";
                }
                else
                {
                    App.dt.ks.ku.C完了届list[出力数].施工区分_手入力 = "夜間";
                }
                App.dt.ks.ku.C完了届list[出力数].単価番号_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価コード"].ToString();
                App.dt.ks.ku.C完了届list[出力数].メンテコード = App.ds単価DB.Tables["単価_DATA"].Rows[列]["メンテコード"].ToString();
                出力数 += 1;
            }
            return 計;
        }

        private Double 単価取得_交通誘導員(string inp数量, string inp人数, int 列, Double 計, ref int 出力数, string 施工区分)
        {
            if (inp数量 != "" && inp数量 != null)
            {
                if (Convert.ToDouble(inp数量) > 0)
                {
                    App.dt.ks.ku.C完了届listAdd();
                    App.dt.ks.ku.C完了届list[出力数].名称_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["名称"].ToString();
                    App.dt.ks.ku.C完了届list[出力数].形状_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["形状"].ToString();
                    App.dt.ks.ku.C完了届list[出力数].単位_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単位"].ToString();
                    // The quantity is stored as the original string, without numeric formatting.
                    App.dt.ks.ku.C完了届list[出力数].数量_手入力 = inp数量;
                    App.dt.ks.ku.C完了届list[出力数].単価_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価"].ToString();
                    // A head count of exactly "1" gives quantity × price and leaves 人数 unset. Any
                    // other count is multiplied in and stored, e.g. "3" × "2" × 15000 = 90000; an
                    // empty or non-numeric count throws there.
                    if (inp人数 == "1")
                    {
                        App.dt.ks.ku.C完了届list[出力数].数量_手入力 = inp数量;
                        App.dt.ks.ku.C完了届list[出力数].金額_手入力 = Convert.ToString(Math.Floor(Convert.ToDouble(inp数量) * Convert.ToDouble(App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価"].ToString())));
                    }
                    else
                    {
                        App.dt.ks.ku.C完了届list[出力数].数量_手入力 = inp数量;
                        App.dt.ks.ku.C完了届list[出力数].人数_手入力 = inp人数;
                        App.dt.ks.ku.C完了届list[出力数].金額_手入力 = Convert.ToString(Math.Floor(Convert.ToDouble(inp数量) * Convert.ToDouble(inp人数) * Convert.ToDouble(App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価"].ToString())));
                    }
                    計 += Convert.ToDouble(App.dt.ks.ku.C完了届list[出力数].金額_手入力);
                    // 施工区分 is taken from the caller rather than fixed as in the other helpers.
                    App.dt.ks.ku.C完了届list[出力数].施工区分_手入力 = 施工区分;
                    App.dt.ks.ku.C完了届list[出力数].単価番号_手入力 = App.ds単価DB.Tables["単価_DATA"].Rows[列]["単価コード"].ToString();

                    App.dt.ks.ku.C完了届list[出力数].メンテコード = App.ds単価DB.Tables["単価_DATA"].Rows[列]["メンテコード"].ToString();
                    出力数 += 1;
                }
            }
            return 計;
        }
    }
}
