/*
 * Builds a tagged, tab-separated text report from the current input record and the form's
 * controls, writes it as a UTF-8 file in an attachment folder under the save folder, and returns
 * the file's path, or "" when it can't be written. Whether the 待機班 dispatch year is filled decides
 * which crew fields go into the report. Dates are built from a year offset and zero-padding
 * helpers, and 工事内容 splits the work-content labels across two shared App strings. The rest of the
 * code runs the 西新宿対応 tab: a checkbox reorders the tabs, a Selecting handler decides which tab may
 * be chosen, dialog buttons fill the site manager name, default-settings lines are added or
 * updated in a Shift_JIS file, and a text-changed handler shows day and night hours.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 故障処理作業
{
    public partial class Form入力画面 : Form
    {
        /// <summary>
        /// Returns the full path of the written file, or "" when the in-use check is true or the
        /// write throws IOException, so callers must treat "" as meaning nothing was written. Data
        /// comes from App.dt.ks.inp, cb出張所 and the App totals as they stand at call time. The whole
        /// report is built in one string before a single write that replaces any earlier file of
        /// the same name.
        /// </summary>
        private string 添付ファイル作成()
        {
            C故障処理作業Inp inp = App.dt.ks.inp;

            String out_line = "";
            String 年度 = "";
            String 着手年 = "";
            String 着手月 = "";
            String 着手日 = "";
            String 着手日付 = "";
            String 完了年 = "";
            String 完了月 = "";
            String 完了日 = "";
            String 完了日付 = "";
            String 班_出動年 = "";
            String 班_出動月 = "";
            String 班_出動日 = "";
            String 班_出動日付 = "";
            int 年 = 0;
            int 班_出動年File = 0;
            String fileNameLastPart = "";
            String filename = "";

            // The loop pads the number to six digits: with 作業番号 "123" the name becomes
            // "<出張所>_000123K.txt". A number of six or more characters gets no padding, because 6 -
            // Length is then zero or negative and the loop doesn't run.
            fileNameLastPart = cb出張所.Text + "_";

            //六桁確保
            for (int i = 0; i < 6 - inp.作業番号_手入力.Length; i++)
            {
                fileNameLastPart = fileNameLastPart + "0";
            }

            fileNameLastPart = fileNameLastPart + inp.作業番号_手入力 + "K.txt";
            // The path is joined with a literal backslash. The same filename is the value returned
            // on success.
            string folderName = App.保存フォルダパス + "\\添付ファイル";
            filename = folderName + "\\" + fileNameLastPart;

            //ファイルが使用中かどうかをチェック
            if (sb.IsFileLocked(filename))
            {
                //エラー表示
                sb.MsgStop(filename + "使用中ではありませんか？", "添付ファイル");
                // Returning here skips all the date conversions below, so an in-use file never
                // reaches them.
                return "";
            }

            // The fiscal year comes from the dispatch date, not from the 着手 or 完了 dates; see 年度設定.
            年度 = 年度設定();

            //現在日時
            DateTime dt = DateTime.Now;

            #region　着手日年月日
            // Entered years are offsets added to 2018, so "5" gives 2023. Convert.ToInt32 needs
            // numeric text, and a FormatException raised here reaches the caller because only the
            // write at the end is inside try.
            年 = Convert.ToInt32(inp.着手年月日_年_手入力) + 2018;
            着手年 = 年.ToString();
            // Month and day go through 添付0埋め, so "4" becomes "04" and a blank becomes "00". Year
            // 5, month 4, day 1 gives "2023/04/01".
            着手月 = 添付0埋め(inp.着手年月日_月_手入力);
            着手日 = 添付0埋め(inp.着手年月日_日_手入力);
            着手日付 = 着手年 + "/" + 着手月 + "/" + 着手日;
            #endregion

            #region　完了日年月日
            年 = Convert.ToInt32(inp.竣工年月日_年_手入力) + 2018;
            完了年 = 年.ToString();
            完了月 = 添付0埋め(inp.竣工年月日_月_手入力);
            完了日 = 添付0埋め(inp.竣工年月日_日_手入力);
            完了日付 = 完了年 + "/" + 完了月 + "/" + 完了日;
            #endregion

            // This test (is the 待機班 dispatch year non-empty?) is the switch used throughout the
            // method. Every later crew section (vehicles, 出動体勢, head count and all times) takes
            // the 待機班 fields on the same test and the 待機班外 fields otherwise.
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                #region　出動指示年月日
                班_出動年File = Convert.ToInt32(inp.待機班_出動指示_年_手入力) + 2018;
                班_出動年 = 班_出動年File.ToString();
                班_出動月 = 添付0埋め(inp.待機班_出動指示_月_手入力);
                班_出動日 = 添付0埋め(inp.待機班_出動指示_日_手入力);
                班_出動日付 = 班_出動年 + "/" + 班_出動月 + "/" + 班_出動日;
                #endregion
            }
            else
            {
                #region　出動指示年月日
                // In this branch the 待機班外 year must be numeric, so when both dispatch years are
                // blank the conversion throws.
                班_出動年File = Convert.ToInt32(inp.待機班外_出動指示_年_手入力) + 2018;
                班_出動年 = 班_出動年File.ToString();
                班_出動月 = 添付0埋め(inp.待機班外_出動指示_月_手入力);
                班_出動日 = 添付0埋め(inp.待機班外_出動指示_日_手入力);
                班_出動日付 = 班_出動年 + "/" + 班_出動月 + "/" + 班_出動日;
                #endregion
            }

            // Scalar items are written as "[tag]\tvalue" lines ending in CRLF. Free-text blocks
            // put the raw text on its own lines between "[X]" and "[XEND]" markers, so a
            // multi-line 記事 or 状況内容 stays between its markers.
            out_line = "[故障処理]\r\n";
            // DateTime.Now gives local time, formatted to the minute.
            out_line = out_line + "[送付日付]\t" + dt.ToString("yyyy/MM/dd HH:mm") + "\r\n";
            out_line = out_line + "[年度]\t" + 年度 + "\r\n";
            out_line = out_line + "[工事情報]\r\n";
            out_line = out_line + "[出張所]\t" + cb出張所.Text + "\r\n";
            out_line = out_line + "[作業番号]\t" + inp.作業番号_手入力 + "\r\n";
            out_line = out_line + "[作業通報番号]\t" + inp.作業通報番号_手入力 + "\r\n";
            out_line = out_line + "[仮番号]\t" + inp.仮番号_手入力 + "\r\n";
            out_line = out_line + "[作業場所]\t" + inp.作業場所_手入力 + "\r\n";
            // The three map parts are always joined with "-", so blank parts give "--".
            out_line = out_line + "[住宅図番号]\t" + inp.住宅図1_手入力 + "-" + inp.住宅図2_手入力 + "-" + inp.住宅図3_手入力 + "\r\n";
            out_line = out_line + "[着手日]\t" + 着手日付 + "\r\n";
            out_line = out_line + "[完了日]\t" + 完了日付 + "\r\n";

            #region 作業区分
            // The two flags are independent: both set writes both tag lines, and neither set
            // writes none.
            if (inp.作業区分_昼間_FLG)
            {
                out_line = out_line + "[施工区分昼]\r\n";
            }

            if (inp.作業区分_深夜間_FLG)
            {
                out_line = out_line + "[施工区分夜]\r\n";
            }
            #endregion
            #region 施工者
            out_line = out_line + "[施工会社名]\t" + inp.施工会社_手入力 + "\r\n";
            out_line = out_line + "[会社番号]\t" + inp.会社番号_手入力 + "\r\n";
            out_line = out_line + "[代表者名]\t" + inp.代表取締役_手入力 + "\r\n";
            out_line = out_line + "[施工会社TEL]\t" + inp.TEL_手入力 + "\r\n";
            out_line = out_line + "[現場責任者名]\t" + inp.現場責任者名_手入力 + "\r\n";
            #endregion
            #region 施設
            // Each set facility flag adds one plain line inside the block, and その他 adds its free
            // name after "その他:".
            out_line = out_line + "[施設名]\r\n";
            if (inp.施設名_本管_FLG)
            {
                out_line = out_line + "本管\r\n";
            }

            if (inp.施設名_人孔_FLG)
            {
                out_line = out_line + "人孔\r\n";
            }

            if (inp.施設名_桝_FLG)
            {
                out_line = out_line + "桝\r\n";
            }

            if (inp.施設名_取付管_FLG)
            {
                out_line = out_line + "取付管\r\n";
            }

            if (inp.施設名_その他_FLG)
            {
                out_line = out_line + "その他:" + inp.施設名その他名称_手入力 + "\r\n";
            }

            out_line = out_line + "[施設名END]\r\n";
            #endregion
            #region 対応方法
            out_line = out_line + "[対応方法]\r\n";
            out_line = out_line + "[内径(mm)]\t" + inp.対応方法_内径_手入力 + "\r\n";
            out_line = out_line + "[総延長(m)]\t" + inp.対応方法_延長_手入力 + "\r\n";
            out_line = out_line + "[スパン数]\t" + inp.対応方法_スパン_手入力 + "\r\n";
            out_line = out_line + "[口径(cm)]\t" + inp.対応方法_口径_手入力 + "\r\n";
            out_line = out_line + "[か所]\t" + inp.対応方法_か所_手入力 + "\r\n";
            out_line = out_line + "[対応方法コメント]\r\n";
            out_line = out_line + inp.対応方法_記事_手入力 + "\r\n";
            out_line = out_line + "[対応方法END]\r\n";
            #endregion
            out_line = out_line + "[状況内容]\r\n";
            out_line = out_line + inp.状況内容_手入力 + "\r\n";
            out_line = out_line + "[状況内容END]\r\n";

            #region 結果
            if (inp.結果_完了_FLG)
            {
                out_line = out_line + "[結果完了]\r\n";
            }

            if (inp.結果_処理不能_FLG)
            {
                out_line = out_line + "[結果処理不能]\r\n";
            }

            if (inp.結果_調査必要_FLG)
            {
                out_line = out_line + "[結果調査必要]\r\n";
            }
            #endregion
            #region 記事
            out_line = out_line + "[記事]\r\n";
            out_line = out_line + inp.記事_手入力 + "\r\n";
            out_line = out_line + "[記事END]\r\n";
            #endregion
            #region 待機班班員
            // Vehicle codes 0, 1 and 2 each map to one line. Any other code leaves the block with
            // only its start and end markers.
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                out_line = out_line + "[待機班：出動車両]\r\n";
                if (inp.出動車両_code == 0)
                {
                    out_line = out_line + "2t高圧洗浄車＋2tﾄﾗｯｸ\r\n";
                }
                else if (inp.出動車両_code == 1)
                {
                    out_line = out_line + "2t高圧洗浄車のみ\r\n";
                }
                else if (inp.出動車両_code == 2)
                {
                    out_line = out_line + "2tﾄﾗｯｸのみ\r\n";
                }
                out_line = out_line + "[待機班：出動車両END]\r\n";
            }
            #endregion
            #region 待機班外
            else if (inp.待機班外_出動指示_年_手入力 != "")
            {
                out_line = out_line + "[待機班外：出動車両]\r\n";
                string 出動車両班外名称添付 = "";
                CExOut clsExOut = new CExOut();
                // Exactly 30 slots are scanned by index, so C待機班外出動車両list must have at least 30
                // entries. Slot j is written when its 処理票印刷用_手入力 is non-empty, and its line text
                // comes from 出動車両班外名称_添付(j) with the same index.
                for (int j = 0; j < 30; j++)
                {
                    if (inp.ts.C待機班外出動車両list[j].処理票印刷用_手入力 != "")
                    {
                        出動車両班外名称添付 = clsExOut.出動車両班外名称_添付(j);
                        out_line = out_line + 出動車両班外名称添付 + "\r\n";
                    }
                }
                out_line = out_line + "[待機班外：出動車両END]\r\n";
            }
            #endregion
            #region 金額
            out_line = out_line + "[金額]\r\n";
            // The totals are read from App as they are when this runs; this method does not
            // compute them.
            out_line = out_line + "[合計金額]\t" + App.合計.ToString() + "\r\n";
            out_line = out_line + "[消費税相当額]\t" +App.消費税.ToString() + "\r\n";
            out_line = out_line + "[金額END]\r\n";
            #endregion
            out_line = out_line + "[工事情報END]\r\n";

            out_line = out_line + "[元ファイル名]\t" + App.工事名 + "\r\n";
            out_line = out_line + "[データ]\r\n";
            #region 工事内容
            // These two App strings are the accumulators that 工事内容 appends to. Clearing them here
            // keeps labels from an earlier report out of this one.
            App.工事内容1 = "";
            App.工事内容2 = "";
            // The flags are checked in fixed order 0 to 17, which decides which label arrives
            // first and so how 工事内容 splits them.
            if (inp.本管洗浄_FLG)
            {
                工事内容(0);
            }
            if (inp.人孔洗浄_FLG)
            {
                工事内容(1);
            }
            if (inp.取付管ツマリ_FLG)
            {
                工事内容(2);
            }
            if (inp.取付管洗浄_FLG)
            {
                工事内容(3);
            }
            if (inp.蓋ガタツキ補修_FLG)
            {
                工事内容(4);
            }
            if (inp.人孔蓋取替_FLG)
            {
                工事内容(5);
            }
            if (inp.桝蓋取替_FLG)
            {
                工事内容(6);
            }
            if (inp.道路陥没仮埋め_FLG)
            {
                工事内容(7);
            }
            if (inp.現場保安措置_FLG)
            {
                工事内容(8);
            }
            if (inp.臭気_FLG)
            {
                工事内容(9);
            }
            if (inp.消毒防虫駆除_FLG)
            {
                工事内容(10);
            }
            if (inp.特別施設_FLG)
            {
                工事内容(11);
            }
            if (inp.現場確認機械_FLG)
            {
                工事内容(12);
            }
            if (inp.現場確認車上_FLG)
            {
                工事内容(13);
            }
            if (inp.現場確認分水_FLG)
            {
                工事内容(14);
            }
            if (inp.現場確認吐水_FLG)
            {
                工事内容(15);
            }
            if (inp.現場確認集中豪雨_FLG)
            {
                工事内容(16);
            }
            if (inp.その他_FLG)
            {
                工事内容(17);
            }

            out_line = out_line + "[工事内容①]\t" + App.工事内容1 + "\r\n";
            out_line = out_line + "[工事内容②]\t" + App.工事内容2 + "\r\n";
            #endregion

            out_line = out_line + "[出動体勢1]\r\n";
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                out_line = out_line + "待機班\r\n";

                // A code other than 0, 1 or 2 writes "待機班" with no type line after it.
                if (inp.出動タイプ_code == 0)
                {
                    out_line = out_line + "平日昼\r\n";
                }
                else if (inp.出動タイプ_code == 1)
                {
                    out_line = out_line + "平日夜\r\n";
                }
                else if (inp.出動タイプ_code == 2)
                {
                    out_line = out_line + "休日\r\n";
                }
            }
            else
            {
                out_line = out_line + "待機班外\r\n";
            }

            //出動体勢1人数
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                out_line = out_line + "[出動人数]\t" + inp.待機班_人員_手入力 + "\r\n";
            }
            else
            {
                out_line = out_line + "[出動人数]\t" + inp.待機班外_人員_手入力 + "\r\n";
            }

            // 班_出動日付 was chosen earlier by the same 待機班 test.
            out_line = out_line + "[出動指示日]\t" + 班_出動日付 + "\r\n";

            //出動指示時間
            String 出動指示時間_時;
            String 出動指示時間_分;
            String 出動指示時間;
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                出動指示時間_時 = inp.待機班_出動指示_時_手入力;
                出動指示時間_分 = inp.待機班_出動指示_分_手入力;
            }
            else
            {
                出動指示時間_時 = inp.待機班外_出動指示_時_手入力;
                出動指示時間_分 = inp.待機班外_出動指示_分_手入力;
            }

            // Hours and minutes are used as typed, with no padding, so "9" and "5" give "9:5".
            // Only the two deduction times below go through 添付0埋め.
            出動指示時間 = 出動指示時間_時 + ":" + 出動指示時間_分;
            out_line = out_line + "[出動指示時間]\t" + 出動指示時間 + "\r\n";

            //出動報告時間
            String 出動報告時間_時;
            String 出動報告時間_分;
            String 出動報告時間;
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                出動報告時間_時 = inp.待機班_出動報告時間_時_手入力;
                出動報告時間_分 = inp.待機班_出動報告時間_分_手入力;
            }
            else
            {
                出動報告時間_時 = inp.待機班外_出動報告時間_時_手入力;
                出動報告時間_分 = inp.待機班外_出動報告時間_分_手入力;
            }

            出動報告時間 = 出動報告時間_時 + ":" + 出動報告時間_分;
            out_line = out_line + "[出動報告時間]\t" + 出動報告時間 + "\r\n";

            //現場到着時間
            String 現場到着時間_時;
            String 現場到着時間_分;
            String 現場到着時間;
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                現場到着時間_時 = inp.待機班_現場到着時間_時_手入力;
                現場到着時間_分 = inp.待機班_現場到着時間_分_手入力;
            }
            else
            {
                現場到着時間_時 = inp.待機班外_現場到着時間_時_手入力;
                現場到着時間_分 = inp.待機班外_現場到着時間_分_手入力;
            }

            現場到着時間 = 現場到着時間_時 + ":" + 現場到着時間_分;
            out_line = out_line + "[現場到着時間]\t" + 現場到着時間 + "\r\n";

            //完了報告時間
            String 完了報告時間_時;
            String 完了報告時間_分;
            String 完了報告時間;
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                完了報告時間_時 = inp.待機班_完了報告時間_時_手入力;
                完了報告時間_分 = inp.待機班_完了報告時間_分_手入力;
            }
            else
            {
                完了報告時間_時 = inp.待機班外_完了報告時間_時_手入力;
                完了報告時間_分 = inp.待機班外_完了報告時間_分_手入力;
            }

            完了報告時間 = 完了報告時間_時 + ":" + 完了報告時間_分;
            out_line = out_line + "[完了報告時間]\t" + 完了報告時間 + "\r\n";

            //移動時間
            String 移動時間_時;
            String 移動時間_分;
            String 移動時間;
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                移動時間_時 = inp.待機班_移動時間_時間_手入力;
                移動時間_分 = inp.待機班_移動時間_分_手入力;
            }
            else
            {
                移動時間_時 = inp.待機班外_移動時間_時間_手入力;
                移動時間_分 = inp.待機班外_移動時間_分_手入力;
            }

            移動時間 = 移動時間_時 + ":" + 移動時間_分;
            out_line = out_line + "[移動時間]\t" + 移動時間 + "\r\n";

            //控除時間
            String 控除時間_時;
            String 控除時間_分;
            String 控除時間;
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                // These values are padded, so blank fields give "00:00" and "1", "30" give
                // "01:30".
                控除時間_時 = 添付0埋め(inp.待機班_控除時間_時間_手入力);
                控除時間_分 = 添付0埋め(inp.待機班_控除時間_分_手入力);
            }
            else
            {
                控除時間_時 = 添付0埋め(inp.待機班外_控除時間_時間_手入力);
                控除時間_分 = 添付0埋め(inp.待機班外_控除時間_分_手入力);
            }

            控除時間 = 控除時間_時 + ":" + 控除時間_分;
            out_line = out_line + "[控除時間]\t" + 控除時間 + "\r\n";

            //超勤控除時間
            String 超勤控除時間_時;
            String 超勤控除時間_分;
            String 超勤控除時間;
            if (inp.待機班_出動指示_年_手入力 != "")
            {
                超勤控除時間_時 = 添付0埋め(inp.待機班_超勤控除時間_時間_手入力);
                超勤控除時間_分 = 添付0埋め(inp.待機班_超勤控除時間_分_手入力);
            }
            else
            {
                超勤控除時間_時 = 添付0埋め(inp.待機班外_超勤控除時間_時間_手入力);
                超勤控除時間_分 = 添付0埋め(inp.待機班外_超勤控除時間_分_手入力);
            }

            超勤控除時間 = 超勤控除時間_時 + ":" + 超勤控除時間_分;
            out_line = out_line + "[超勤控除時間]\t" + 超勤控除時間 + "\r\n";

            out_line = out_line + "[データEND]\r\n";

            // Only creating the folder and writing the file are covered here; conversion errors
            // earlier in the method are not handled.
            try
            {
                Encoding enc = Encoding.UTF8;

                //指定するフォルダが存在しない場合
                if (!File.Exists(folderName))
                {
                    //フォルダを作成
                    Directory.CreateDirectory(folderName);
                }
                //テキストファイルへ書き出し
                using (var sw = new StreamWriter(filename, false, enc))
                {
                    // WriteLine adds a further CRLF after text that already ends in one, so the
                    // file ends with an empty line.
                    sw.WriteLine(out_line);
                }//ファイルは自動的に閉じられる
            }

            //ファイル書き込みに失敗した場合のエラー表示
            catch (IOException e)
            {
                // Only IOException is caught, and other exceptions from the write reach the
                // caller. Returning "" matches the in-use case.
                sb.MsgStop(e.Message, "添付ファイル");
                return "";
            }

            return filename;
        }

        /// <summary>
        /// Maps a content index from 0 to 17 to a label and appends it to App.工事内容1 or App.工事内容2,
        /// keeping their lengths balanced. Trace for calls 0, 1, 4: "本管洗浄" fills slot 1, "人孔洗浄"
        /// fills slot 2, then both are 4 characters, so "蓋ガタツキ" goes to slot 2 ("人孔洗浄,蓋ガタツキ").
        /// Several indices share a label (2 and 3, and 12 to 16), so one label can appear more than
        /// once. Both strings must be cleared before the first call.
        /// </summary>
        private void 工事内容(int n工事内容)
        {
            String s工事内容 = "";

            switch (n工事内容)
            {
                case 0:
                    s工事内容 = "本管洗浄";
                    break;
                case 1:
                    s工事内容 = "人孔洗浄";
                    break;
                case 2:
                    s工事内容 = "取付管洗浄";
                    break;
                case 3:
                    s工事内容 = "取付管洗浄";
                    break;
                case 4:
                    s工事内容 = "蓋ガタツキ";
                    break;
                case 5:
                    s工事内容 = "人孔蓋取替";
                    break;
                case 6:
                    s工事内容 = "桝蓋取替";
                    break;
                case 7:
                    s工事内容 = "陥没仮埋";
                    break;
                case 8:
                    s工事内容 = "保安措置";
                    break;
                case 9:
                    s工事内容 = "臭気";
                    break;
                case 10:
                    s工事内容 = "消毒";
                    break;
                case 11:
                    s工事内容 = "特別施設";
                    break;
                case 12:
                    s工事内容 = "現場確認";
                    break;
                case 13:
                    s工事内容 = "現場確認";
                    break;
                case 14:
                    s工事内容 = "現場確認";
                    break;
                case 15:
                    s工事内容 = "現場確認";
                    break;
                case 16:
                    s工事内容 = "現場確認";
                    break;
                case 17:
                    s工事内容 = "その他";
                    break;
                // An index outside 0 to 17 leaves the label empty, and that empty label is still
                // placed by the steps below. If it lands in an empty 工事内容1, the slot stays "" and
                // the next call fills it again.
                default:
                    break;
            }

            if (App.工事内容1 == "")
            {
                App.工事内容1 = s工事内容;
                return;
            }

            if (App.工事内容2 == "")
            {
                App.工事内容2 = s工事内容;
                return;
            }

            // The test is a strict less-than, so when the lengths are equal the label goes to
            // 工事内容2.
            if (App.工事内容1.Length < App.工事内容2.Length)
            {
                App.工事内容1 = App.工事内容1 + "," + s工事内容;
            }
            else
            {
                App.工事内容2 = App.工事内容2 + "," + s工事内容;
            }
        }

        /// <summary>
        /// Returns "R" plus a year number taken from the dispatch date, where months 1 to 3 count
        /// toward the previous year: year "6" with month "2" gives "R5", and with month "4" gives
        /// "R6". The 待機班 fields are used when their year is set, otherwise the 待機班外 fields, and ""
        /// is returned when both years are blank. The month must parse as Int16. The subtract
        /// branch gives numeric text ("06" becomes "R5"), while the other branch keeps the year as
        /// typed ("06" stays "R06").
        /// </summary>
        public string 年度設定()
        {
            string s年度 = "";
            C故障処理作業Inp inp = App.dt.ks.inp;

            if (inp.待機班_出動指示_年_手入力 != "")
            {
                if (Convert.ToInt16(inp.待機班_出動指示_月_手入力) <= 3)
                {
                    s年度 = "R" + Convert.ToString(Convert.ToInt16(inp.待機班_出動指示_年_手入力) - 1);
                }
                else
                {
                    s年度 = "R" + inp.待機班_出動指示_年_手入力;
                }
            }
            else if (inp.待機班外_出動指示_年_手入力 != "")
            {
                if (Convert.ToInt16(inp.待機班外_出動指示_月_手入力) <= 3)
                {
                    s年度 = "R" + Convert.ToString(Convert.ToInt16(inp.待機班外_出動指示_年_手入力) - 1);
                }
                else
                {
                    s年度 = "R" + inp.待機班外_出動指示_年_手入力;
                }
            }

            return s年度;
        }

        /// <summary>
        /// Pads an exact single digit "0" to "9" to two characters. Anything else, including "",
        /// "10" and "05", is returned unchanged.
        /// </summary>
        public string inp0埋め(string 日付時間)
        {
            if (日付時間 == "0")
            {
                日付時間 = "00";
            }

            if (日付時間 == "1")
            {
                日付時間 = "01";
            }

            if (日付時間 == "2")
            {
                日付時間 = "02";
            }

            if (日付時間 == "3")
            {
                日付時間 = "03";
            }

            if (日付時間 == "4")
            {
                日付時間 = "04";
            }

            if (日付時間 == "5")
            {
                日付時間 = "05";
            }

            if (日付時間 == "6")
            {
                日付時間 = "06";
            }

            if (日付時間 == "7")
            {
                日付時間 = "07";
            }

            if (日付時間 == "8")
            {
                日付時間 = "08";
            }

            if (日付時間 == "9")
            {
                日付時間 = "09";
            }

            return 日付時間;
        }

        /// <summary>
        /// Pads the same way as inp0埋め and also maps "" to "00". Values such as " 5" or "05" pass
        /// through unchanged. A padded result never matches a later test, so each input changes at
        /// most once.
        /// </summary>
        public string 添付0埋め(string 日付時間)
        {
            if (日付時間 == "0")
            {
                日付時間 = "00";
            }

            if (日付時間 == "1")
            {
                日付時間 = "01";
            }

            if (日付時間 == "2")
            {
                日付時間 = "02";
            }

            if (日付時間 == "3")
            {
                日付時間 = "03";
            }

            if (日付時間 == "4")
            {
                日付時間 = "04";
            }

            if (日付時間 == "5")
            {
                日付時間 = "05";
            }

            if (日付時間 == "6")
            {
                日付時間 = "06";
            }

            if (日付時間 == "7")
            {
                日付時間 = "07";
            }

            if (日付時間 == "8")
            {
                日付時間 = "08";
            }

            if (日付時間 == "9")
            {
                日付時間 = "09";
            }

            if (日付時間 == "")
            {
                日付時間 = "00";
            }

            return 日付時間;
        }

        /// <summary>
        /// When checked, the page moves to the front; when unchecked, to the back. Either way index
        /// 0 is then selected. That is the 西新宿 page when checked and a different page when
        /// unchecked, which matches the rule in tb1班_Selecting. If no page has that name, nothing
        /// happens.
        /// </summary>
        private void cb西新宿対応_CheckedChanged(object sender, EventArgs e)
        {
            // 「西新宿対応」タブを取得
            var tabPage = tb1班.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Name == "tp西新宿対応");

            if (tabPage != null)
            {
                if (cb西新宿対応.Checked)
                {
                    // チェックが入った場合：最初の位置に移動・選択
                    tb1班.TabPages.Remove(tabPage);
                    tb1班.TabPages.Insert(0, tabPage);
                    // Focus is set before the selection change below.
                    tb作業番号_西新宿対応.Focus();
                }
                else
                {
                    // チェックが外れた場合：最後尾に移動・選択
                    tb1班.TabPages.Remove(tabPage);
                    tb1班.TabPages.Add(tabPage);
                }

                // 必要に応じて選択位置を変更（どちらも最初を選択）
                tb1班.SelectedIndex = 0;
                // 選択したページだけを表示（Mono は並べ替えの後、ページの表示を選択に合わせないため）
                foreach (Control p in tb1班.TabPages) p.Visible = p == tb1班.SelectedTab;
            }
        }

        /// <summary>
        /// Cancels any tab change that conflicts with the checkbox: while it is checked only the
        /// 西新宿 page can be chosen, and while it is unchecked any page except that one can be
        /// chosen. The page is matched by its Name, so renaming the page breaks both this rule and
        /// the checkbox handler.
        /// </summary>
        private void tb1班_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // チェックボックスの状態に基づいた制御
            if (this.cb西新宿対応.Checked)
            {
                // チェック時：「西新宿対応」以外のタブは選択不可
                if (e.TabPage.Name != "tp西新宿対応")
                {
                    MessageBox.Show("西新宿対応のチェックボックスがチェックされている場合は「西新宿対応」以外のタブページは選択できません。", "故障処理作業");
                    e.Cancel = true;
                }
            }
            else
            {
                // 未チェック時：「西新宿対応」のタブは選択不可
                if (e.TabPage.Name == "tp西新宿対応")
                {
                    MessageBox.Show("西新宿対応のチェックボックスがチェックされていない場合は「西新宿対応」のタブページは選択できません。", "故障処理作業");
                    e.Cancel = true;
                }
            }
        }

        private void bt現場責任者呼出_西新宿対応_Click(object sender, EventArgs e)
        {
            // Reloads the list, sets 呼出code to 4 and shows the dialog modally. After the dialog
            // closes, App.OK and App.選択row are read; -1 means no row was chosen, and otherwise
            // that row's 現場責任者_手入力 goes into the text box.
            App.dt.Read_gbs();
            App.呼出code = 4;

            Form呼出登録 frm = new Form呼出登録();
            frm.ShowDialog();

            if (App.OK && App.選択row != -1)
            {
                tb現場責任者名_西新宿対応.Text = App.dt.ks.inp.gbs.C現場責任者list[App.選択row].現場責任者_手入力;
            }
        }

        private void bt現場責任者登録_西新宿対応_Click(object sender, EventArgs e)
        {
            // Follows the same flow as the call button but sets 呼出code to 2; the result is copied
            // into the text box the same way.
            App.dt.Read_gbs();
            App.呼出code = 2;

            Form呼出登録 frm = new Form呼出登録();
            frm.ShowDialog();

            if (App.OK && App.選択row != -1)
            {
                tb現場責任者名_西新宿対応.Text = App.dt.ks.inp.gbs.C現場責任者list[App.選択row].現場責任者_手入力;
            }
        }

        /// <summary>
        /// Makes sure the defaults file exists before the 西新宿 keys are written to it. The order
        /// matters because デフォルト登録_西新宿対応 starts by reading the file with ReadAllLines. Any
        /// exception from either path ends in an error box and is not rethrown.
        /// </summary>
        private void btデフォルト登録_西新宿対応_Click(object sender, EventArgs e)
        {
            try
            {
                if (!デフォルトファイルの存在チェック())
                {
                    // 新規作成時は、まずデフォルトファイル作成
                    var targetData = App.dt.ks.inp;
                    targetData.Clearデフォルトデータ参照();

                    var newData = デフォルトデータ作成(targetData);
                    デフォルトデータファイル作成(newData);

                    //テキストボックスに反映
                    デフォルトデータからテキストボックス();
                }

                // This step reads the 西新宿 text boxes as they stand after the text-box update
                // above.
                デフォルト登録_西新宿対応();
            }
            catch (Exception ex)
            {
                MessageBox.Show("デフォルト登録に失敗しました。\r\n" + ex.Message, "故障処理作業", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Adds or updates four "key\tvalue" lines in the Shift_JIS defaults file from the 西新宿 text
        /// boxes. Every line whose key matches is rewritten, keys not found are appended at the
        /// end, and all other lines keep their order. Example: "施工会社_西新宿対応\told" with text "A$1"
        /// becomes "施工会社_西新宿対応\tA$1"; without the "$$" doubling, "$1" would be read as a group
        /// reference.
        /// </summary>
        private void デフォルト登録_西新宿対応()
        {
            // ① ファイルを Shift-JIS で読み込み
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            var lines = File.ReadAllLines(デフォルト設定のファイルパス, enc).ToList();

            // ② 各テキストボックスの値で置き換え
            string pattern施工会社 = @"^(施工会社_西新宿対応\t).*$";
            string pattern現場責任者名 = @"^(現場責任者名_西新宿対応\t).*$";
            string pattern代表取締役名 = @"^(代表取締役名_西新宿対応\t).*$";
            string pattern代表理事名 = @"^(代表理事名_西新宿対応\t).*$";

            bool replaced施工会社 = false, replaced現場責任者名 = false, replaced代表取締役名 = false, replaced代表理事名 = false;

            for (int i = 0; i < lines.Count; i++)
            {
                if (Regex.IsMatch(lines[i], pattern施工会社))
                {
                    // Group ${1} keeps the key and tab, so only the value after the tab changes; "$" in the value is escaped.
                    lines[i] = Regex.Replace(lines[i], pattern施工会社, "${1}" + tb施工会社_西新宿対応.Text.Replace("$", "$$"));
                    replaced施工会社 = true;
                }

                if (Regex.IsMatch(lines[i], pattern現場責任者名))
                {
                    lines[i] = Regex.Replace(lines[i], pattern現場責任者名, "${1}" + tb現場責任者名_西新宿対応.Text.Replace("$", "$$"));
                    replaced現場責任者名 = true;
                }

                if (Regex.IsMatch(lines[i], pattern代表取締役名))
                {
                    lines[i] = Regex.Replace(lines[i], pattern代表取締役名, "${1}" + tb代表取締役名_西新宿対応.Text.Replace("$", "$$"));
                    replaced代表取締役名 = true;
                }

                if (Regex.IsMatch(lines[i], pattern代表理事名))
                {
                    lines[i] = Regex.Replace(lines[i], pattern代表理事名, "${1}" + tb代表理事名_西新宿対応.Text.Replace("$", "$$"));
                    replaced代表理事名 = true;
                }
            }

            // Appended lines do not go through Regex, so the text box value is used as typed, with
            // no "$" doubling.
            if (!replaced施工会社) lines.Add("施工会社_西新宿対応\t" + tb施工会社_西新宿対応.Text);
            if (!replaced現場責任者名) lines.Add("現場責任者名_西新宿対応\t" + tb現場責任者名_西新宿対応.Text);
            if (!replaced代表取締役名) lines.Add("代表取締役名_西新宿対応\t" + tb代表取締役名_西新宿対応.Text);
            if (!replaced代表理事名) lines.Add("代表理事名_西新宿対応\t" + tb代表理事名_西新宿対応.Text);


            // ③ Shift-JIS で保存
            File.WriteAllLines(デフォルト設定のファイルパス, lines, enc);
        }

        /// <summary>
        /// Adds only the keys that are missing, using the current text box values, and leaves
        /// existing lines unchanged. The file is rewritten even when nothing is added. The catch
        /// only rethrows, so callers receive the original exception.
        /// </summary>
        private void 初期設定txt_西新宿対応追加()
        {
            try
            {
                // ① ファイルを Shift-JIS で読み込み
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                var lines = File.ReadAllLines(デフォルト設定のファイルパス, enc).ToList();

                // ② 各項目の有無を確認
                string pattern施工会社 = @"^(施工会社_西新宿対応\t).*$";
                string pattern現場責任者名 = @"^(現場責任者名_西新宿対応\t).*$";
                string pattern代表取締役名 = @"^(代表取締役名_西新宿対応\t).*$";
                string pattern代表理事名 = @"^(代表理事名_西新宿対応\t).*$";

                bool replaced施工会社 = false, replaced現場責任者名 = false, replaced代表取締役名 = false, replaced代表理事名 = false;

                for (int i = 0; i < lines.Count; i++)
                {
                    if (Regex.IsMatch(lines[i], pattern施工会社))
                    {
                        replaced施工会社 = true;
                    }

                    if (Regex.IsMatch(lines[i], pattern現場責任者名))
                    {
                        replaced現場責任者名 = true;
                    }

                    if (Regex.IsMatch(lines[i], pattern代表取締役名))
                    {
                        replaced代表取締役名 = true;
                    }

                    if (Regex.IsMatch(lines[i], pattern代表理事名))
                    {
                        replaced代表理事名 = true;
                    }
                }

                if (!replaced施工会社) lines.Add("施工会社_西新宿対応\t" + tb施工会社_西新宿対応.Text);
                if (!replaced現場責任者名) lines.Add("現場責任者名_西新宿対応\t" + tb現場責任者名_西新宿対応.Text);
                if (!replaced代表取締役名) lines.Add("代表取締役名_西新宿対応\t" + tb代表取締役名_西新宿対応.Text);
                if (!replaced代表理事名) lines.Add("代表理事名_西新宿対応\t" + tb代表理事名_西新宿対応.Text);


                // ③ Shift-JIS で保存
                File.WriteAllLines(デフォルト設定のファイルパス, lines, enc);
            }
            catch (Exception)
            {
                throw; // 呼び出し元に例外を再スロー
            }
        }

        /// <summary>
        /// Recomputes the hours label on every text change from the five dispatch fields and the
        /// completion hour and minute. Any exception from parsing or calculating clears the label,
        /// so incomplete input while typing shows nothing.
        /// </summary>
        private void tb出動指示_完了報告_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // 入力値解析
                var start = Service.西新宿対応Service.ConvertFromReiwaStrings(
                    tb出動指示_年_西新宿対応.Text,
                    tb出動指示_月_西新宿対応.Text,
                    tb出動指示_日_西新宿対応.Text,
                    tb出動指示_時_西新宿対応.Text,
                    tb出動指示_分_西新宿対応.Text);

                var end = Service.西新宿対応Service.ParseToTimeSpan(tb完了報告_時_西新宿対応.Text, tb完了報告_分_西新宿対応.Text);

                // 計算 & 表示
                var (day, night) = Service.西新宿対応Service.CalculateWorkHours(start, end);
                // Each value is shown with one decimal place (1.5 gives "1.5", 2 gives "2.0"), and
                // the two parts are separated by an ideographic space.
                lb西新宿対応_時間.Text = $"昼：{day:0.0}H \u3000夜：{night:0.0}H";
            }
            catch
            {
                // 例外時は表示をクリア
                lb西新宿対応_時間.Text = string.Empty;
            }
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true and components exists, and
        /// always calls base.Dispose afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
