/*
 * Handles the time fields and output buttons of the input form. Dispatch-instruction times are
 * copied to a report time five minutes later, and report and arrival times give a travel time.
 * Logged work periods are split into day (8:30–17:15) and night hours, each rounded to half hours.
 * Each output button first runs 入力値setInp so App.dt.ks.inp holds the current control values. When
 * 西新宿対応_FLG is set, a button validates date strings through static 西新宿対応Service methods and writes
 * through 西新宿対応処理表Service; otherwise it runs 時間計算_待機班 or 時間計算_待機班外 and then CExOut.
 */
using System;
using System.IO;
using System.Windows.Forms;
using 故障処理作業.Service;

namespace 故障処理作業
{
    public partial class Form入力画面 : Form
    {
        /// <summary>
        /// Instance used only for 内訳書データ作成; validation, parsing and work-hour calculation go
        /// through static calls on the same type.
        /// </summary>
        readonly 西新宿対応Service _西新宿対応Service = new();

        #region 時間計算結果系領域
        //出力
        private void 時間計算結果出力_班外()
        {
            tx時間計算結果1_班外.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            tx時間計算結果2_班外.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            tx時間計算結果3_班外.LanguageOption = RichTextBoxLanguageOptions.UIFonts;

            // Joins slots 0–9 of each result array with no separator, so each array must hold at
            // least ten entries.
            tx時間計算結果1_班外.Text = App.時間計算結果1[0] + App.時間計算結果1[1] + App.時間計算結果1[2] + App.時間計算結果1[3] + App.時間計算結果1[4] +
                                   App.時間計算結果1[5] + App.時間計算結果1[6] + App.時間計算結果1[7] + App.時間計算結果1[8] + App.時間計算結果1[9];
            tx時間計算結果2_班外.Text = App.時間計算結果2[0] + App.時間計算結果2[1] + App.時間計算結果2[2] + App.時間計算結果2[3] + App.時間計算結果2[4] +
                                        App.時間計算結果2[5] + App.時間計算結果2[6] + App.時間計算結果2[7] + App.時間計算結果2[8] + App.時間計算結果2[9];
            tx時間計算結果3_班外.Text = App.時間計算結果3[0] + App.時間計算結果3[1] + App.時間計算結果3[2] + App.時間計算結果3[3] + App.時間計算結果3[4] +
                                        App.時間計算結果3[5] + App.時間計算結果3[6] + App.時間計算結果3[7] + App.時間計算結果3[8] + App.時間計算結果3[9];

        }
        /// <summary>
        /// Clears only the three 班外 text boxes; the App result arrays keep their values until
        /// 時間計算結果List初期化 runs.
        /// </summary>
        public void 時間計算結果初期化_班外()
        {
            tx時間計算結果1_班外.Text = "";
            tx時間計算結果2_班外.Text = "";
            tx時間計算結果3_班外.Text = "";
        }

        //メモリ領域初期化
        public void 時間計算結果List初期化()
        {
            //時間計算結果領域の初期化
            for (int i = 0; i < 10; i++)
            {
                // The bound of 10 matches the ten slots read by 時間計算結果出力_班外.
                App.時間計算結果1[i] = "";
                App.時間計算結果2[i] = "";
                App.時間計算結果3[i] = "";
            }
        }
        //コントロール領域初期化
        public void 時間計算結果初期化()
        {
            tx時間計算結果1.Text = "";
            tx時間計算結果2.Text = "";
            tx時間計算結果3.Text = "";
        }


        //30分単位丸め計算
        public double 時間丸め(double 分)
        {
            // Rounds to the nearest half hour using the minutes past the whole hour: under 15
            // rounds down, 15–44 goes to :30, and 45 or more goes to the next hour. For example,
            // 100 minutes leaves 40 and becomes 90, 170 leaves 50 and becomes 180, and 14 becomes
            // 0.
            double 余り = 分 % 60;

            if (余り < 15)
            {

                分 = 分 - 余り;

            }
            else
            {
                if (余り < 45)
                {
                    分 = 分 - 余り + 30;
                }
                else
                {

                    分 = 分 - 余り + 60;
                }

            }
            // Returns hours rather than minutes, so 90 minutes comes back as 1.5.
            分 = 分 / 60;
            return 分;
        }



        /// <summary>
        /// Formats a duration: (0, 45) gives "45分" and (1, 30) gives "1時間30分". When both parts are
        /// negative, the minutes are negated so the sign shows only once: (-1, -30) gives
        /// "-1時間30分".
        /// </summary>
        private string 出力用時間(int 時間, int 分)
        {
            string 出力時間 = "";
            if (時間 == 0)
            {
                出力時間 = 分.ToString() + "分";

            }
            else
            {
                if (分 < 0 && 時間 < 0)
                {
                    出力時間 = 時間.ToString() + "時間" + (0 - 分).ToString() + "分";
                }
                else
                {

                    出力時間 = 時間.ToString() + "時間" + 分.ToString() + "分";
                }
            }
            return 出力時間;
        }

        /// <summary>
        /// Builds H:MM text with defaults: ("9","5") gives "9:05", ("","") gives "0:00", and
        /// ("12","30") gives "12:30".
        /// </summary>
        private string 時間0埋め(string 時間, string 分)
        {
            if (時間.Length == 0) 時間 = "0";
            if (分.Length == 0) 分 = "00";

            if (分.Length == 1) 時間 = 時間 + ":0" + 分;
            else 時間 = 時間 + ":" + 分;

            return 時間;
        }

        #endregion

        #region 待機班時間計算イベント

        /// <summary>
        /// Sets the report time to the instruction time plus five minutes, carrying into the hour
        /// from minute 55 upward: 10:57 becomes 11:02 and 10:40 becomes 10:45.
        /// </summary>
        private void tx出動指示_分_Leave(object sender, EventArgs e)
        {
            double 分 = 0.0;
            double 時 = 0.0;
            bool isumu = Double.TryParse(tx出動指示_分.Text, out 分);
            bool isumu2 = Double.TryParse(tx出動指示_時.Text, out 時);
            // Both fields must parse as numbers; otherwise the report fields are left as they are.
            if (!isumu || !isumu2) return;

            if (分 < 55)
            {
                tx出動報告時間_時.Text = Convert.ToString(時);
                tx出動報告時間_分.Text = Convert.ToString(分 + 5);
            }
            else
            {
                tx出動報告時間_分.Text = Convert.ToString(分 - 55);
                tx出動報告時間_時.Text = Convert.ToString(時 + 1);
            }
        }

        /// <summary>
        /// Travel time is arrival minus report, borrowing an hour when the arrival minutes are not
        /// larger. Report 10:50 and arrival 11:20 give 20+60−50 = 30 minutes and 11−10−1 = 0 hours.
        /// Equal minutes also borrow, so 10:20 to 11:20 shows 0 hours and 60 minutes.
        /// </summary>
        private void tx現場到着時間_分_Leave(object sender, EventArgs e)
        {
            double 到着分 = 0.0;
            double 到着時 = 0.0;
            double 出動分 = 0.0;
            double 出動時 = 0.0;
            bool isumu = Double.TryParse(tx現場到着時間_分.Text, out 到着分);
            bool isumu2 = Double.TryParse(tx現場到着時間_時.Text, out 到着時);
            bool isumu3 = Double.TryParse(tx出動報告時間_分.Text, out 出動分);
            bool isumu4 = Double.TryParse(tx出動報告時間_時.Text, out 出動時);
            if (!isumu || !isumu2) return;
            // The report time must already be filled, normally by the instruction-time handlers,
            // or nothing is calculated.
            if (!isumu3 || !isumu4) return;

            if (出動分 < 到着分)
            {
                tx移動時間_分.Text = Convert.ToString(到着分 - 出動分);
                tx移動時間_時間.Text = Convert.ToString(到着時 - 出動時);
            }
            else
            {
                tx移動時間_分.Text = Convert.ToString(到着分 + 60 - 出動分);
                tx移動時間_時間.Text = Convert.ToString(到着時 - 出動時 - 1);
            }
        }

        /// <summary>
        /// Same calculation as the minute field's Leave handler, but it fires on every change to
        /// the hour text, so the report time follows each keystroke.
        /// </summary>
        private void tx出動指示_時_TextChanged(object sender, EventArgs e)
        {
            double 分 = 0.0;
            double 時 = 0.0;
            bool isumu = Double.TryParse(tx出動指示_分.Text, out 分);
            bool isumu2 = Double.TryParse(tx出動指示_時.Text, out 時);
            if (!isumu || !isumu2) return;

            if (分 < 55)
            {
                tx出動報告時間_時.Text = Convert.ToString(時);
                tx出動報告時間_分.Text = Convert.ToString(分 + 5);
            }
            else
            {
                tx出動報告時間_分.Text = Convert.ToString(分 - 55);
                tx出動報告時間_時.Text = Convert.ToString(時 + 1);
            }
        }

        /// <summary>
        /// Repeats the travel calculation when the hour field is left, so the result is current
        /// whichever arrival field is edited last.
        /// </summary>
        private void tx現場到着時間_時_Leave(object sender, EventArgs e)
        {
            double 到着分 = 0.0;
            double 到着時 = 0.0;
            double 出動分 = 0.0;
            double 出動時 = 0.0;
            bool isumu = Double.TryParse(tx現場到着時間_分.Text, out 到着分);
            bool isumu2 = Double.TryParse(tx現場到着時間_時.Text, out 到着時);
            bool isumu3 = Double.TryParse(tx出動報告時間_分.Text, out 出動分);
            bool isumu4 = Double.TryParse(tx出動報告時間_時.Text, out 出動時);
            if (!isumu || !isumu2) return;
            if (!isumu3 || !isumu4) return;

            if (出動分 < 到着分)
            {
                tx移動時間_分.Text = Convert.ToString(到着分 - 出動分);
                tx移動時間_時間.Text = Convert.ToString(到着時 - 出動時);
            }
            else
            {
                tx移動時間_分.Text = Convert.ToString(到着分 + 60 - 出動分);
                tx移動時間_時間.Text = Convert.ToString(到着時 - 出動時 - 1);
            }
        }

        #endregion

        #region 班外時間計算

        /// <summary>
        /// 班外 copy of the travel-time calculation that reads and writes the 班外 controls.
        /// </summary>
        private void tx現場到着時間_分_班外_Leave(object sender, EventArgs e)
        {
            double 到着分 = 0.0;
            double 到着時 = 0.0;
            double 出動分 = 0.0;
            double 出動時 = 0.0;
            bool isumu = Double.TryParse(tx現場到着時間_分_班外.Text, out 到着分);
            bool isumu2 = Double.TryParse(tx現場到着時間_時_班外.Text, out 到着時);
            bool isumu3 = Double.TryParse(tx出動報告時間_分_班外.Text, out 出動分);
            bool isumu4 = Double.TryParse(tx出動報告時間_時_班外.Text, out 出動時);
            if (!isumu || !isumu2) return;
            if (!isumu3 || !isumu4) return;

            if (出動分 < 到着分)
            {
                tx移動時間_分_班外.Text = Convert.ToString(到着分 - 出動分);
                tx移動時間_時間_班外.Text = Convert.ToString(到着時 - 出動時);
            }
            else
            {
                tx移動時間_分_班外.Text = Convert.ToString(到着分 + 60 - 出動分);
                tx移動時間_時間_班外.Text = Convert.ToString(到着時 - 出動時 - 1);
            }
        }

        private void tx現場到着時間_時_班外_Leave(object sender, EventArgs e)
        {
            double 到着分 = 0.0;
            double 到着時 = 0.0;
            double 出動分 = 0.0;
            double 出動時 = 0.0;
            bool isumu = Double.TryParse(tx現場到着時間_分_班外.Text, out 到着分);
            bool isumu2 = Double.TryParse(tx現場到着時間_時_班外.Text, out 到着時);
            bool isumu3 = Double.TryParse(tx出動報告時間_分_班外.Text, out 出動分);
            bool isumu4 = Double.TryParse(tx出動報告時間_時_班外.Text, out 出動時);
            if (!isumu || !isumu2) return;
            if (!isumu3 || !isumu4) return;

            if (出動分 < 到着分)
            {
                tx移動時間_分_班外.Text = Convert.ToString(到着分 - 出動分);
                tx移動時間_時間_班外.Text = Convert.ToString(到着時 - 出動時);
            }
            else
            {
                tx移動時間_分_班外.Text = Convert.ToString(到着分 + 60 - 出動分);
                tx移動時間_時間_班外.Text = Convert.ToString(到着時 - 出動時 - 1);
            }
        }

        /// <summary>
        /// 班外 copy of the five-minute report-time rule; the hour field's Leave handler below runs
        /// the same code.
        /// </summary>
        private void tx出動指示_分_班外_Leave(object sender, EventArgs e)
        {
            double 分 = 0.0;
            double 時 = 0.0;
            bool isumu = Double.TryParse(tx出動指示_分_班外.Text, out 分);
            bool isumu2 = Double.TryParse(tx出動指示_時_班外.Text, out 時);
            if (!isumu || !isumu2) return;

            if (分 < 55)
            {
                tx出動報告時間_時_班外.Text = Convert.ToString(時);
                tx出動報告時間_分_班外.Text = Convert.ToString(分 + 5);
            }
            else
            {
                tx出動報告時間_分_班外.Text = Convert.ToString(分 - 55);
                tx出動報告時間_時_班外.Text = Convert.ToString(時 + 1);
            }


        }

        private void tx出動指示_時_班外_Leave(object sender, EventArgs e)
        {
            double 分 = 0.0;
            double 時 = 0.0;
            bool isumu = Double.TryParse(tx出動指示_分_班外.Text, out 分);
            bool isumu2 = Double.TryParse(tx出動指示_時_班外.Text, out 時);
            if (!isumu || !isumu2) return;

            if (分 < 55)
            {
                tx出動報告時間_時_班外.Text = Convert.ToString(時);
                tx出動報告時間_分_班外.Text = Convert.ToString(分 + 5);
            }
            else
            {
                tx出動報告時間_分_班外.Text = Convert.ToString(分 - 55);
                tx出動報告時間_時_班外.Text = Convert.ToString(時 + 1);
            }


        }

        //計算開始ボタン処理
        private void bt計算開始_Click(object sender, EventArgs e)
        {
            // 時間管理計算 fills result box 2 with six numbers; these labels are written in the same
            // six-line order so the two boxes line up.
            時間管理計算();

            //出力確認コントロールにも表示しておきます。
            tx時間管理_計算結果1.Text = "待機時間(昼間)" + "\n" + "出動時間(昼間)" + "\n" + "控除時間(昼間)" + "\n" + "待機時間(夜間)" + "\n" + "出動時間(夜間)" + "\n" + "控除時間(夜間)";
        }
        #endregion

        #region 印刷ボタンイベント

        private void bt印刷_Click(object sender, EventArgs e)
        {
            // Input is copied into App.dt.ks.inp before CExOut builds the sheet from it.
            入力値setInp();
            CExOut Excel出力 = new();
            Excel出力.時間管理表();
        }

        #endregion

        private void 時間管理計算()
        {
            // Totals day and night hours by standby status, only when rb1班 is checked. Indexes
            // 0–99 of C工事内容_1班list are read, so the list must hold at least 100 entries. Rows with
            // an empty start or end time are skipped.
            C故障処理作業Inp インプット = App.dt.ks.inp;

            #region 時間管理表の待機時間、出動時間、控除時間の計算の奴

            入力値setInp();

            string 開始時 = "";
            string 終了時 = "";
            double 待機昼間 = 0.0;
            double 出動昼間 = 0.0;
            double 控除昼間 = 0.0;
            double 待機夜間 = 0.0;
            double 出動夜間 = 0.0;
            double 控除夜間 = 0.0;

            //開始時刻と終了時刻をもとに各時間の集計を行う。
            if (rb1班.Checked)
            {
                for (int i = 0; i < 100; i++)
                {
                    if (インプット.k1.C工事内容_1班list[i].開始時刻_手入力 != "" && インプット.k1.C工事内容_1班list[i].終了時刻_手入力 != "")
                    {
                        開始時 = インプット.k1.C工事内容_1班list[i].開始時刻_手入力;
                        終了時 = インプット.k1.C工事内容_1班list[i].終了時刻_手入力;

                        // Writes App.時間管理_昼間 and App.時間管理_夜間, which are read at once because the
                        // next call resets them to zero.
                        時間管理_計算(開始時, 終了時);


                        // Code 1 adds to standby, 2 to deduction and 3 to dispatch; any other code
                        // adds nothing.
                        switch (インプット.k1.C工事内容_1班list[i].待機状況_code)
                        {
                            case 1:
                                待機昼間 = 待機昼間 + App.時間管理_昼間;
                                待機夜間 = 待機夜間 + App.時間管理_夜間;
                                break;
                            case 2:
                                控除昼間 = 控除昼間 + App.時間管理_昼間;
                                控除夜間 = 控除夜間 + App.時間管理_夜間;
                                break;
                            case 3:
                                出動昼間 = 出動昼間 + App.時間管理_昼間;
                                出動夜間 = 出動夜間 + App.時間管理_夜間;
                                break;
                            default:
                                break;
                        }
                    }
                }

                //出力確認用コントロールに計算結果を表示する。
                tx時間管理_計算結果2.Text = 待機昼間.ToString() + "\n"
                    + 出動昼間.ToString() + "\n"
                    + 控除昼間.ToString() + "\n"
                    + 待機夜間.ToString() + "\n"
                    + 出動夜間.ToString() + "\n"
                    + 控除夜間.ToString();
            }

            #endregion
        }

        //時刻を元に時間計算を行います。
        private void 時間管理_計算(string 開始, string 終了)
        {
            int s時 = 0;
            int s分 = 0;
            int n時 = 0;
            int n分 = 0;

            //それぞれ時刻時間型に変換
            int.TryParse(開始.Substring(0, 開始.IndexOf(":")), out s時);
            // Expects H:MM text, so "8:05" gives 8 and 5. A value with no colon, or fewer than two
            // characters after it, makes Substring throw; digits that fail to parse become 0.
            int.TryParse(開始.Substring(開始.IndexOf(":") + 1, 2), out s分);
            int.TryParse(終了.Substring(0, 終了.IndexOf(":")), out n時);
            int.TryParse(終了.Substring(終了.IndexOf(":") + 1, 2), out n分);

            TimeSpan 開始時刻 = new TimeSpan(s時, s分, 0);
            TimeSpan 終了時刻 = new TimeSpan(n時, n分, 0);
            // The day window runs from 8:30 to 17:15; everything else counts as night.
            TimeSpan 開始昼 = new TimeSpan(8, 30, 0);
            TimeSpan 終了昼 = new TimeSpan(17, 15, 0);
            TimeSpan _24時 = TimeSpan.FromHours(24);

            App.時間管理_昼間 = 0.0;
            App.時間管理_夜間 = 0.0;

            // An end time earlier than the start means midnight was crossed, so 22:00–02:00 is
            // treated as 22:00–26:00.
            if (開始時刻 > 終了時刻)
            {
                終了時刻 = 終了時刻 + _24時;
            }

            //昼間から作業開始
            if (開始時刻 >= 開始昼 && 開始時刻 < 終了昼)
            {
                // Day-start cases. 9:00–16:00 gives 420 minutes and 7.0 day hours. 16:00–20:00
                // gives 75 day minutes, rounded to 1.5, and 165 night minutes, rounded to 3.0.
                if (終了時刻 >= 開始昼 && 終了時刻 < 終了昼)
                {
                    //出動も、待機も昼間で収まっている状態
                    App.時間管理_昼間 = 時間丸め(終了時刻.TotalMinutes - 開始時刻.TotalMinutes);

                }
                else if (終了時刻 < 開始昼 + _24時)
                {
                    //出動は夜間に漏れた状態
                    App.時間管理_昼間 = 時間丸め(終了昼.TotalMinutes - 開始時刻.TotalMinutes);
                    // The night part runs from 17:15 to the end and stays below the next 8:30.
                    App.時間管理_夜間 = 時間丸め(終了時刻.TotalMinutes - 終了昼.TotalMinutes);
                }
                else
                {
                    //出動も待機も半日を跨いでいる状態
                    App.時間管理_昼間 = 時間丸め((終了昼 - 開始時刻 + 終了時刻 - 開始昼 - _24時).TotalMinutes);//夕方まで＋朝から待機昼間
                    // Past the next 8:30, day time is the afternoon part plus the part from the
                    // next morning. Night is the full 17:15–8:30 span of 915 minutes, rounded to
                    // 15.5.
                    App.時間管理_夜間 = 時間丸め((開始昼 + _24時 - 終了昼).TotalMinutes);
                }
            }

            //夜間から作業開始
            else
            {
                // Both names are reused as the night window's bounds. The night end moves to the
                // next day when the start is at or after 8:30, so a 20:00 start gives 32:30, while
                // a 03:00 start keeps 8:30.
                開始昼 = new TimeSpan(17, 15, 0);
                終了昼 = new TimeSpan(8, 30, 0);
                終了昼 = 終了昼 <= 開始時刻 ? (終了昼 + _24時) : 終了昼;
                // Covers an evening start that ends by the next 8:30, and an early-morning start
                // that ends by 8:30 the same day: 03:00–07:00 gives 4.0 night hours.
                if ((開始時刻 >= 開始昼 && 終了時刻 < 終了昼) ||
                    (開始時刻 < 終了昼 && 終了時刻 < 終了昼 && 開始時刻 < 終了時刻))
                {

                    //出動も待機も夜間に収まっている状態
                    App.時間管理_夜間 = 時間丸め(終了時刻.TotalMinutes - 開始時刻.TotalMinutes);
                }
                else if ((開始時刻 >= 開始昼 && 終了時刻 < 開始昼 + _24時) || (開始時刻 < 終了昼 && 終了時刻 < 開始昼))
                {
                    //出動は昼に漏れた状態
                    App.時間管理_昼間 = 時間丸め(終了時刻.TotalMinutes - 終了昼.TotalMinutes);
                    // Example 20:00–10:00: the end becomes 34:00, day is 34:00−32:30 = 90 minutes
                    // (1.5), and night is 32:30−20:00 = 750 minutes (12.5).
                    App.時間管理_夜間 = 時間丸め(終了昼.TotalMinutes - 開始時刻.TotalMinutes);
                }
                else
                {
                    //出動も待機も半日を跨いでいる状態
                    App.時間管理_昼間 = 時間丸め((開始昼 - 終了昼).TotalMinutes);//夕方まで＋朝から待機昼間
                    // Example 03:00–18:00: day is 17:15−8:30 = 525 minutes, rounded to 9.0. Night
                    // is 330 minutes before 8:30 plus 45 after 17:15, 375 minutes in all, rounded
                    // to 6.5.
                    App.時間管理_夜間 = 時間丸め((終了昼 - 開始時刻 + 終了時刻 - 開始昼).TotalMinutes);
                }
            }
        }


        #region フォーム処理
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter works as Tab except in the four named free-text boxes, where it keeps its
            // normal meaning.
            if (this.ActiveControl.Name != "tx対応方法_記事" && this.ActiveControl.Name != "tx状況内容" && this.ActiveControl.Name != "tx記事" && this.ActiveControl.Name != "tx苦情報告")
            {
                //エンターキーが押されたかを調べる
                if ((keyData & Keys.KeyCode) == Keys.Return &&
                    (keyData & (Keys.Control | Keys.Alt)) == Keys.None)
                {
                    // Shift+Enter moves focus backward; Ctrl or Alt with Enter falls through to
                    // the base handling.
                    this.ProcessTabKey((keyData & Keys.Shift) != Keys.Shift);
                    return true;
                }
            }

            return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region Excel写真帳Excel出力ボタンイベント

        private void bt写真帳_Click(object sender, EventArgs e)
        {
            入力値setInp();

            // The 西新宿 path validates the date and time strings, exports through 西新宿対応処理表Service
            // and returns, so CExOut runs only when the flag is off.
            if (App.dt.ks.inp.西新宿対応_FLG)
            {
                // 入力検証
                var result = 西新宿対応Service.ValidateDateTime(
                    App.dt.ks.inp.出動指示_年_西新宿対応,
                    App.dt.ks.inp.出動指示_月_西新宿対応,
                    App.dt.ks.inp.出動指示_日_西新宿対応,
                    App.dt.ks.inp.出動指示_時_西新宿対応,
                    App.dt.ks.inp.出動指示_分_西新宿対応,
                    App.dt.ks.inp.完了報告_時_西新宿対応,
                    App.dt.ks.inp.完了報告_分_西新宿対応,
                    App.dt.ks.inp.出動形態_西新宿対応);

                if (!result.IsValid)
                {
                    MessageBox.Show(result.ErrorMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    西新宿対応処理表Service 書込 = new();
                    書込.Export写真帳();
                }
                catch (Exception ex)
                {
                    // An export failure is shown with its own message and ends the handler.
                    MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                return;
            }
            CExOut Excel出力 = new();
            Excel出力.写真帳();
        }

        #endregion

        #region Excel処理表出力ボタンイベント

        private void bt処理票_Click(object sender, EventArgs e)
        {
            var インプット = App.dt.ks.inp;
            入力値setInp();

            if (インプット.西新宿対応_FLG)
            {
                // 入力検証
                var result = 西新宿対応Service.ValidateDateTime(
                    インプット.出動指示_年_西新宿対応,
                    インプット.出動指示_月_西新宿対応,
                    インプット.出動指示_日_西新宿対応,
                    インプット.出動指示_時_西新宿対応,
                    インプット.出動指示_分_西新宿対応,
                    インプット.完了報告_時_西新宿対応,
                    インプット.完了報告_分_西新宿対応,
                    インプット.出動形態_西新宿対応);

                if (!result.IsValid)
                {
                    MessageBox.Show(result.ErrorMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    // The Reiwa-era date strings become a DateTime and the completion time a
                    // TimeSpan. CalculateWorkHours combines them, and the same 勤務時間 is used to
                    // build the breakdown data and then passed to Export.
                    DateTime 西新宿対応日時 = 西新宿対応Service.ConvertFromReiwaStrings(インプット.出動指示_年_西新宿対応, インプット.出動指示_月_西新宿対応,
                        インプット.出動指示_日_西新宿対応, インプット.出動指示_時_西新宿対応, インプット.出動指示_分_西新宿対応);
                    TimeSpan 完了報告時間 = 西新宿対応Service.ParseToTimeSpan(インプット.完了報告_時_西新宿対応, インプット.完了報告_分_西新宿対応);
                    var 勤務時間 = 西新宿対応Service.CalculateWorkHours(西新宿対応日時, 完了報告時間);
                    西新宿対応処理表Service 書込 = new();
                    _西新宿対応Service.内訳書データ作成(勤務時間, インプット);
                    書込.Export(勤務時間);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                return;
            }

            // A non-empty manually entered standby report hour selects the standby calculation;
            // otherwise the 班外 calculation runs before the sheet is written.
            if (App.dt.ks.inp.待機班_出動報告時間_時_手入力 != "")
            {
                時間計算_待機班(false);
            }
            else
            {
                時間計算_待機班外(false);
            }

            CExOut Excel出力 = new();
            Excel出力.処理票();
        }

        #endregion

        #region メール送信ボタンイベント

        private void btメール送信_Click(object sender, EventArgs e)
        {
            try
            {
                // This project-name value means no data has been chosen or saved yet, so nothing
                // is built.
                if (App.工事名 == "misettei未設定")
                {
                    MessageBox.Show("データがありません。データを選択もしくは保存してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                var インプット = App.dt.ks.inp;
                入力値setInp();

                if (インプット.西新宿対応_FLG)
                {
                    // 入力検証
                    var 入力チェック = 西新宿対応Service.ValidateDateTime(
                        インプット.出動指示_年_西新宿対応,
                        インプット.出動指示_月_西新宿対応,
                        インプット.出動指示_日_西新宿対応,
                        インプット.出動指示_時_西新宿対応,
                        インプット.出動指示_分_西新宿対応,
                        インプット.完了報告_時_西新宿対応,
                        インプット.完了報告_分_西新宿対応,
                        インプット.出動形態_西新宿対応);

                    if (!入力チェック.IsValid)
                    {
                        MessageBox.Show(入力チェック.ErrorMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    try
                    {
                        DateTime 西新宿対応日時 = 西新宿対応Service.ConvertFromReiwaStrings(インプット.出動指示_年_西新宿対応, インプット.出動指示_月_西新宿対応,
                            インプット.出動指示_日_西新宿対応, インプット.出動指示_時_西新宿対応, インプット.出動指示_分_西新宿対応);
                        TimeSpan 報告 = 西新宿対応Service.ParseToTimeSpan(インプット.完了報告_時_西新宿対応, インプット.完了報告_分_西新宿対応);
                        var 勤務時間 = 西新宿対応Service.CalculateWorkHours(西新宿対応日時, 報告);

                        西新宿対応処理表Service 書込 = new();
                        _西新宿対応Service.内訳書データ作成(勤務時間, インプット);
                        // Totals and tax are recomputed before the attachment files are written,
                        // so they read the current App.合計 and App.消費税.
                        合計_消費税();
                        書込.Export添付ファイル();
                        書込.Export添付ファイルT();
                        // The flag is passed on so the database insert can tell the 西新宿 path from
                        // the normal one.
                        添付単価データ(is西新宿対応: true);

                        Form添付ファイル作成 frm添付作成 = new(インプット);
                        frm添付作成.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    return;
                }

                if (インプット.待機班_出動報告時間_時_手入力 != "")
                {
                    時間計算_待機班(false);
                }
                else
                {
                    時間計算_待機班外(false);
                }

                合計_消費税();

                添付ファイル作成();//添付ファイル.txt記入
                添付ファイル作成_T();//添付ファイルに書き込む
                添付単価データ();

                Form添付ファイル作成 frm = new(インプット);
                frm.ShowDialog();
            }
            catch (Exception)
            {
                // Errors not handled in the 西新宿 block, including ones from file writing and
                // database insert, reach here and show a fixed message in place of the exception
                // text.
                App.ErrMessage = "添付ファイル作成が失敗しました。";
                MessageBox.Show(App.ErrMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 内訳書出力系メソッド
        private void 合計_消費税()
        {
            App.合計 = 0;
            App.消費税 = 0;

            for (int i = 0; i < App.dt.ks.ku.C完了届list.Count; i++)
            {
                App.合計 = App.合計 + Math.Floor(Convert.ToDouble(App.dt.ks.ku.C完了届list[i].金額_手入力));
            }

            App.消費税 = Math.Floor(App.合計 / 10);
        }

        //追加ファイル集計処理して、処理
        private void 添付単価データ(bool is西新宿対応 = false)
        {
            // Only run for its side effects here; the returned year is not used.
            年度設定();
            //ファイルに書き込む

            try
            {
                ClassMdb mdb = new();
                string db_path = App.m_DB_使用単価;

                try
                {
                    // データベースへの接続を開く
                    mdb.Connect(db_path);
                    // The insert runs in one transaction. Any failure is rolled back and passed on
                    // to the caller, which reports it, and the file copies below do not run.
                    mdb.BeginTransaction(); // トランザクションの開始

                    // The insert gets the open connection and transaction, so its work is
                    // committed or rolled back with them.
                    App.dt.ks.insert(App.dt.ks.inp, mdb._con, mdb._trn, is西新宿対応: is西新宿対応);

                    mdb.CommitTransaction(); // トランザクションの確定(1以上の処理が確定)

                }
                catch (Exception)
                {
                    mdb.RollbackTransaction();//処理のロールバック
                    throw;
                }
                finally
                {
                    mdb.Disconnect();//DB切断
                }
            }
            catch (IOException)
            {
            }

            // コピー元のファイルパスとコピー先のファイルパス
            // The attachment folder must already exist here, or File.Copy throws.
            string copyPath = App.保存フォルダパス + "\\添付ファイル";

            //添付ファイルヘコピー
            if (File.Exists(copyPath + "\\DB_故障処理作業.png"))
            {
                // File.Copy without overwrite throws if the target exists, so any earlier copy is
                // deleted first.
                File.Delete(copyPath + "\\DB_故障処理作業.png");
            }
            // The .mdb databases are copied into the attachment folder under a .png name.
            File.Copy(App.保存フォルダパス + "\\DB_故障処理作業.mdb", copyPath + "\\DB_故障処理作業.png");
            //添付ファイルヘコピー
            if (File.Exists(copyPath + "\\DB_故障処理使用単価.png"))
            {
                File.Delete(copyPath + "\\DB_故障処理使用単価.png");
            }
            File.Copy(App.保存フォルダパス + "\\DB_故障処理使用単価.mdb", copyPath + "\\DB_故障処理使用単価.png");
        }

        private string 添付ファイル作成_T()
        {
            C故障処理作業Inp インプット = App.dt.ks.inp;
            #region 添付ファイル作成
            //テキストファイル添付ファイル
            string year = "";
            // 出力ファイル用パスを作成
            string toBase_file = "";

            // File name is the 出張所 text, "_", the work number left-padded with zeros to six
            // digits, then "T.txt": X and 123 give X_000123T.txt. A number of six or more digits
            // gets no padding.
            toBase_file = cb出張所.Text + "_";
            for (int i = 0; i < (6 - インプット.作業番号_手入力.Length); i++) toBase_file += "0";
            toBase_file += インプット.作業番号_手入力 + "T.txt";
            // コピー元のファイルパスとコピー先のファイルパス
            string copyPath = App.保存フォルダパス + "\\添付ファイル";
            string toBase_fileName = copyPath + "\\" + toBase_file;

            if (sb.IsFileLocked(toBase_fileName)) //ここで使用中チェック
            {
                sb.MsgStop(toBase_fileName + "使用中ではありませんか？", "添付ファイル");
                // An empty return here or in the IOException catch means nothing was written; on
                // success the full path is returned.
                return "";
            }

            year = 年度設定();

            // Writes tagged sections with tab-separated fields and CRLF line ends; the column
            // header lists eleven columns that each row below matches.
            var 書込データ = new System.Text.StringBuilder("[故障処理]\r\n")
            //年度
            .Append("[年度]\t").Append(year).Append("\r\n")
            //出張所
            .Append("[出張所]\t").Append(cb出張所.Text).Append("\r\n")
            //作業番号
            .Append("[作業番号]\t").Append(tx作業番号.Text).Append("\r\n")
            .Append("[単価コード]\r\n").Append("単価コード\t単位\t数量\t単価\t金額\t単価区分\t施工区分\t名称\t形状\t数量1\t数量2\r\n");

            //末端まで書き込み
            for (int i = 0; i < App.dt.ks.ku.C完了届list.Count; i++)
            {
                // Stays empty, so the 単価区分 column is always blank.
                string 単価区分 = "";
                C完了届 完了届 = App.dt.ks.ku.C完了届list[i];
                string 施工区分 = 完了届.施工区分_手入力;
                string 数量_output;
                // Drops one trailing "\n" from the quantity. An empty quantity makes Substring(-1,
                // 1) throw.
                if (完了届.数量_手入力.Substring(完了届.数量_手入力.Length - 1, 1) == "\n")
                {
                    数量_output = 完了届.数量_手入力.Substring(0, 完了届.数量_手入力.Length - 1);
                }
                else
                {
                    数量_output = 完了届.数量_手入力;
                }
                書込データ
                //単価コード
                .Append(完了届.単価番号_手入力).Append("\t").Append(完了届.単位_手入力).Append("\t");
                //数量
                if (完了届.人数_手入力 != "" && 完了届.人数_手入力 != "1")
                {
                    // With a head count other than blank or "1", the quantity column reads like
                    // "2×3". The later 数量1 and 数量2 columns keep the plain quantity and the count,
                    // defaulting to "1".
                    書込データ.Append(数量_output).Append("×").Append(完了届.人数_手入力).Append("\t");
                }
                else
                {
                    書込データ.Append(数量_output).Append("\t");
                }
                書込データ
                //単価
                .Append(完了届.単価_手入力).Append("\t").Append(完了届.金額_手入力).Append("\t").Append(単価区分).Append("\t").Append(施工区分).Append("\t").Append(完了届.名称_手入力).Append("\t")
                .Append(完了届.形状_手入力).Append("\t");
                書込データ.Append(数量_output).Append("\t");
                //人数
                if (完了届.人数_手入力 != "")
                {
                    書込データ.Append(完了届.人数_手入力).Append("\r\n");
                }
                else
                {
                    書込データ.Append("1").Append("\r\n");
                }
            }
            書込データ.Append("[単価コードEND]");

            try
            {

                //UTF-8で書き込むために指定
                System.Text.Encoding enc = System.Text.Encoding.UTF8;
                // File.Exists is false for a directory path, so CreateDirectory is called on each
                // write; it does nothing when the folder already exists.
                if (!File.Exists(copyPath))
                {
                    Directory.CreateDirectory(copyPath);
                }

                using (StreamWriter file_data = new(toBase_fileName, false, enc))
                {
                    // WriteLine adds a final CRLF after [単価コードEND], and Encoding.UTF8 makes
                    // StreamWriter write a byte-order mark first; the file is overwritten, not
                    // appended.
                    file_data.WriteLine(書込データ);
                }
            }
            catch (IOException e)
            {
                sb.MsgStop(e.Message, "添付ファイル");
                return "";
            }
            #endregion

            return toBase_fileName;
        }


        #endregion
    }
}
