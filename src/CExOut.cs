/*
 * Builds each report as a single-sheet Excel workbook with EPPlus and writes it to the save
 * folder. A report method reads the current case from App.dt.ks, using inp for raw entries and
 * inpV for ready-made display strings. It creates a titled sheet with シート, writes label/value rows
 * into columns A and B with 見出し, may append a table with 表 or 内訳表, and finishes with 保存. inpV is
 * copied as it stands, so InpSetInpV must have run after the last change to inp or the reports
 * show stale text. Each method disposes its own package, so reports share no workbook state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace 故障処理作業
{
    /// <summary>
    /// 帳票の Excel 出力（保存フォルダに 帳票名_作業番号.xlsx）
    /// </summary>
    public class CExOut
    {
        /// <summary>待機班外の出動車両（dgv出動車両_班外の行。【】は見出し行）</summary>
        public static string[] 出動車両班外名称 = { "2t高圧洗浄車", "4t高圧洗浄車", "8t高圧洗浄車", "10t高圧洗浄車", "【吸引車】", "2t吸引車", "4t吸引車", "8t吸引車",
            "10t強力吸引車", "2tﾄﾗｯｸ", "4tﾄﾗｯｸ", "ライトバン", "給水車", "TVカメラ車", "【作業員】", "世話役", "特殊作業員", "普通作業員", "運転手(特殊)",
            "運転手(一般)", "交通誘導員", "潜函工", "土木一般世話役", "排水ポンプ", "発電機", "送風機", "ガス検知器", "照明器具", "空気圧縮機", "水中ポンプ" };

        /// <summary>
        /// Resolved on every access rather than cached, so after inp読込 replaces ks.inp the reports
        /// read the new object.
        /// </summary>
        C故障処理作業Inp inp => App.dt.ks.inp;
        C故障処理作業InpV inpV => App.dt.ks.inpV;

        #region 帳票
        public void 内訳書()
        {
            using ExcelPackage p = new();
            ExcelWorksheet ws = シート(p, "内訳書");
            // 見出し returns the last row it wrote (5 for three rows starting at row 3), so the cost
            // table starts one row lower, at 6.
            int r = 見出し(ws, 3, ("作業番号", inp.作業番号_手入力), ("出張所", inpV.出張所), ("作業場所", inp.作業場所_手入力));
            内訳表(ws, r + 1, App.dt.ks.ku.C完了届list);
            保存(p, "内訳書", inp.作業番号_手入力);
        }

        public void 処理票()
        {
            using ExcelPackage p = new();
            ExcelWorksheet ws = シート(p, "処理票");
            // Keeps only the materials whose quantity is non-empty and prints each as name, space,
            // quantity, joined by "、". With only 土のう袋 = "10" entered the result is "土のう袋 10"; with
            // none entered it is empty.
            string 材料 = string.Join("、", new[] { ("汚水桝ｺﾝｸﾘ蓋幅30", inp.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力), ("汚水桝ｺﾝｸﾘ蓋幅35", inp.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力),
                ("汚水桝ｺﾝｸﾘ蓋内径50", inp.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力), ("汚水桝鉄蓋内径50", inp.材料費_汚水桝鉄蓋内径50_手入力), ("人孔ｺﾝｸﾘ蓋内径60", inp.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力),
                ("クラッシャランC40", inp.材料費_クラッシャランC40_手入力), ("クラッシャランRC40", inp.材料費_クラッシャランRC40_手入力), ("しゃ断層用砂", inp.材料費_しゃ断層用砂_手入力),
                ("スミチオン乳剤", inp.材料費_スミチオン乳剤_手入力), ("クレゾール", inp.材料費_クレゾール_手入力), ("土のう袋", inp.材料費_土のう袋_手入力), ("常温合材", inp.材料費_常温合材_手入力) }
                .Where(m => m.Item2 != "").Select(m => m.Item1 + " " + m.Item2));
            // A non-empty standby-team dispatch year decides the mode. InpSetInpV uses the same
            // test, so the deduction times chosen below match the dispatch times already in inpV.
            bool 待機班 = inp.待機班_出動指示_年_手入力 != "";
            見出し(ws, 3,
                ("作業番号", inp.作業番号_手入力), ("作業通報番号", inp.作業通報番号_手入力), ("仮番号", inp.仮番号_手入力), ("出張所", inpV.出張所),
                ("作業区分", (inp.作業区分_昼間_FLG ? "昼間 " : "") + (inp.作業区分_深夜間_FLG ? "深夜間" : "")),
                ("依頼者", inp.依頼者1_手入力 + " " + inp.依頼者2_手入力), ("依頼者連絡先", inp.依頼者連絡先_手入力), ("作業場所", inp.作業場所_手入力),
                ("住宅図", inp.住宅図1_手入力 + "-" + inp.住宅図2_手入力 + "-" + inp.住宅図3_手入力),
                ("施工会社", inp.施工会社_手入力), ("会社番号", inp.会社番号_手入力), ("代表取締役", inp.代表取締役_手入力), ("TEL", inp.TEL_手入力),
                ("現場責任者名", inp.現場責任者名_手入力), ("代表理事名", inp.代表理事名_手入力), ("着手年月日", inpV.着手年月日), ("竣工年月日", inpV.竣工年月日),
                ("施設名", inpV.施設名),
                ("対応方法", "内径" + inp.対応方法_内径_手入力 + "mm 総延長" + inp.対応方法_延長_手入力 + "m スパン数" + inp.対応方法_スパン_手入力 + " 口径" + inp.対応方法_口径_手入力 + "cm " + inp.対応方法_か所_手入力 + "か所"),
                ("対応方法記事", inp.対応方法_記事_手入力), ("状況内容", inp.状況内容_手入力), ("結果", inpV.結果), ("工事内容", inpV.工事内容),
                ("出動体制", inpV.出動体制), ("出動指示", inpV.出動指示日時), ("出動報告時間", inpV.出動報告時間), ("現場到着時間", inpV.現場到着時間),
                ("完了報告時間", inpV.完了報告時間), ("移動時間", inpV.移動時間),
                ("控除時間", 待機班 ? inp.待機班_控除時間_時間_手入力 + ":" + inp.待機班_控除時間_分_手入力 : inp.待機班外_控除時間_時間_手入力 + ":" + inp.待機班外_控除時間_分_手入力),
                ("超勤控除時間", 待機班 ? inp.待機班_超勤控除時間_時間_手入力 + ":" + inp.待機班_超勤控除時間_分_手入力 : inp.待機班外_超勤控除時間_時間_手入力 + ":" + inp.待機班外_超勤控除時間_分_手入力),
                ("出動人数", inpV.出動人数), ("出動車両", inpV.出動車両), ("記事", inp.記事_手入力), ("カメラ実施", inp.カメラ実施_手入力),
                ("土砂等", inp.土砂等_手入力), ("種類", inpV.種類), ("材料", 材料),
                ("交通誘導員B", "昼 " + inp.交通誘導員B_昼数量_手入力.Trim() + "×" + inp.交通誘導員B_昼人数_手入力 + " 深夜 " + inp.交通誘導員B_深夜数量_手入力.Trim() + "×" + inp.交通誘導員B_深夜人数_手入力),
                ("交通誘導員A", "昼 " + inp.交通誘導員A_昼数量_手入力.Trim() + "×" + inp.交通誘導員A_昼人数_手入力 + " 深夜 " + inp.交通誘導員A_深夜数量_手入力.Trim() + "×" + inp.交通誘導員A_深夜人数_手入力),
                ("保安要員使用人数", inp.保安要員使用人数_手入力), ("苦情事故等の報告", inp.材料費_苦情事故等の報告_手入力));
            保存(p, "処理票", inp.作業番号_手入力);
        }

        public void 写真帳()
        {
            写真帳作成(inp.作業番号_手入力, inp.作業場所_手入力, inpV.出張所);
        }

        public void 時間管理表()
        {
            using ExcelPackage p = new();
            ExcelWorksheet ws = シート(p, "時間管理表");
            // Rows 3 and 4 hold the headings, so r becomes 5 for the column header, and the first
            // data row is 6 through the ++r below.
            int r = 見出し(ws, 3, ("作業番号", inp.作業番号_手入力), ("作業場所", inp.作業場所_手入力)) + 1;
            表(ws, r, "班", "No.", "待機状況", "開始時刻", "終了時刻", "待機場所", "備考1", "備考2", "台数");
            DataTable 待機状況 = App.dsCombo_故障処理作業.Tables["M_CB_01_待機状況"];
            // Each team's work rows are paired with its vehicle rows and read at the same index i,
            // so a vehicle list needs at least as many rows as its work list.
            var 班 = new[] { (inp.k1.C工事内容_1班list, inp.jt1.C時間管理_待機車両_1班list), (inp.k2.C工事内容_2班list, inp.jt2.C時間管理_待機車両_2班list),
                (inp.k3.C工事内容_3班list, inp.jt3.C時間管理_待機車両_3班list), (inp.k4.C工事内容_4班list, inp.jt4.C時間管理_待機車両_4班list),
                (inp.k5.C工事内容_5班list, inp.jt5.C時間管理_待機車両_5班list) };
            for (int n = 0; n < 5; n++)
            {
                for (int i = 0; i < 班[n].Item1.Count; i++)
                {
                    C工事内容 k = 班[n].Item1[i];
                    // A row with status code 0 and both times blank counts as unused and is
                    // skipped, but the No. column keeps the grid position, so printed numbers can
                    // jump.
                    if (k.待機状況_code == 0 && k.開始時刻_手入力 == "" && k.終了時刻_手入力 == "") continue;
                    // Looks up the status name by CODE in the combo table loaded by
                    // SELECT_SQL_T01; a code with no match prints as an empty string.
                    string 状況 = 待機状況.Select("CODE = " + k.待機状況_code).FirstOrDefault()?["NAME"].ToString() ?? "";
                    表(ws, ++r, (n + 1) + "班", (i + 1).ToString(), 状況, k.開始時刻_手入力, k.終了時刻_手入力, k.待機場所_手入力, k.備考1_手入力, k.備考2_手入力, 班[n].Item2[i].台数);
                }
            }
            保存(p, "時間管理表", inp.作業番号_手入力);
        }

        public void 選任届()
        {
            using ExcelPackage p = new();
            ExcelWorksheet ws = シート(p, "現場責任者選任届");
            // The addressee goes in row 2, so the headings start at row 4.
            ws.Cells[2, 1].Value = App.施工地域広域 + "下水道事務所長　殿";
            見出し(ws, 4, ("施工会社", inp.施工会社_手入力), ("代表取締役", inp.代表取締役_手入力), ("会社番号", inp.会社番号_手入力), ("TEL", inp.TEL_手入力),
                ("現場責任者名", inp.現場責任者名_手入力), ("代表理事名", inp.代表理事名_手入力), ("着手年月日", inpV.着手年月日), ("竣工年月日", inpV.竣工年月日));
            保存(p, "選任届", inp.作業番号_手入力);
        }

        public void 発生量報告書()
        {
            using ExcelPackage p = new();
            ExcelWorksheet ws = シート(p, "発生量報告書");
            見出し(ws, 3, ("作業番号", inp.作業番号_手入力), ("出張所", inpV.出張所), ("作業場所", inp.作業場所_手入力), ("土砂等", inp.土砂等_手入力),
                ("種類", inpV.種類), ("カメラ実施", inp.カメラ実施_手入力));
            保存(p, "発生量報告書", inp.作業番号_手入力);
        }

        /// <summary>
        /// j is a row index from 0 to 29 into the vehicle label table; any other value throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string 出動車両班外名称_添付(int j)
        {
            return 出動車両班外名称[j];
        }
        #endregion

        #region 共通（西新宿対応の帳票でも使う）
        public static void 写真帳作成(string 作業番号, string 作業場所, string 出張所)
        {
            using ExcelPackage p = new();
            ExcelWorksheet ws = シート(p, "写真帳");
            int r = 見出し(ws, 3, ("作業番号", 作業番号), ("出張所", 出張所), ("作業場所", 作業場所)) + 1;
            // Writes six blocks of 12 rows each: a 写真n label, a 10-row frame merged across columns
            // A to D for pasting the picture, and a 説明 row. The headings end at row 5, so the
            // blocks start at rows 6, 18, 30, 42, 54 and 66.
            for (int n = 1; n <= 6; n++, r += 12)
            {
                ws.Cells[r, 1].Value = "写真" + n;
                ws.Cells[r + 1, 1, r + 10, 4].Merge = true;
                ws.Cells[r + 1, 1, r + 10, 4].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                ws.Cells[r + 11, 1].Value = "説明";
            }
            保存(p, "写真帳", 作業番号);
        }

        public static ExcelWorksheet シート(ExcelPackage p, string 題)
        {
            // The title serves as both the sheet name and the A1 heading; column A is sized for
            // labels and column B for values.
            ExcelWorksheet ws = p.Workbook.Worksheets.Add(題);
            ws.Cells[1, 1].Value = 題;
            ws.Cells[1, 1].Style.Font.Size = 16;
            ws.Column(1).Width = 18;
            ws.Column(2).Width = 40;
            return ws;
        }

        /// <summary>項目名と値を1行ずつ。最後の行番号を返す</summary>
        public static int 見出し(ExcelWorksheet ws, int r, params (string 項目, string 値)[] 行)
        {
            foreach (var (項目, 値) in 行)
            {
                ws.Cells[r, 1].Value = 項目;
                ws.Cells[r++, 2].Value = 値;
            }
            // r has already moved past the last written row, hence the minus one; with no pairs
            // the result is the row before the start.
            return r - 1;
        }

        public static void 表(ExcelWorksheet ws, int r, params object[] 値)
        {
            // Values go into consecutive columns from A with their own types, so numbers passed
            // here stay numeric in the sheet.
            for (int c = 0; c < 値.Length; c++) ws.Cells[r, c + 1].Value = 値[c];
        }

        /// <summary>完了届の行と合計・消費税相当額</summary>
        public static void 内訳表(ExcelWorksheet ws, int r, List<C完了届> 行)
        {
            表(ws, r, "名称", "形状", "単位", "数量", "単価", "金額", "施工区分", "単価コード");
            double 合計 = 0;
            foreach (C完了届 k in 行)
            {
                // Multiplies out only real head counts: quantity "3" with 人数 "2" prints "3×2",
                // while 人数 "" or "1" prints just "3".
                string 数量 = k.数量_手入力.Trim() + (k.人数_手入力 != "" && k.人数_手入力 != "1" ? "×" + k.人数_手入力 : "");
                double 金額 = Convert.ToDouble(k.金額_手入力);
                合計 += 金額;
                表(ws, ++r, k.名称_手入力, k.形状_手入力, k.単位_手入力, 数量, Convert.ToDouble(k.単価_手入力), 金額, k.施工区分_手入力, k.単価番号_手入力);
            }
            表(ws, ++r, "合計", "", "", "", "", 合計);
            // The tax equivalent is one tenth of the total rounded down; for example, 12345 gives
            // 1234.
            表(ws, ++r, "消費税相当額", "", "", "", "", Math.Floor(合計 / 10));
        }

        /// <summary>保存フォルダに 帳票名_作業番号.xlsx で保存して知らせる</summary>
        public static string 保存(ExcelPackage p, string 帳票名, string 作業番号)
        {
            Directory.CreateDirectory(App.保存フォルダパス);
            string パス = App.保存フォルダパス + @"\" + 帳票名 + "_" + 作業番号 + ".xlsx";
            p.SaveAs(new FileInfo(パス));
            // The message box blocks until it is closed; the full path is then returned to the
            // caller.
            MessageBox.Show(パス + " に保存しました。", 帳票名);
            return パス;
        }
        #endregion
    }
}
