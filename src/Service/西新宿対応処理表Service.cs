/*
 * Builds the 西新宿 reports as Excel workbooks through CExOut and writes the two tab-separated
 * attachment files. Every member reads the input through the inp property, which fetches
 * App.dt.ks.inp on each use, so a later reassignment of App.dt is seen. Export内訳書 and
 * Export添付ファイルT read App.dt.ks.ku.C完了届list, and K.txt writes App.合計 and App.消費税. These must
 * therefore be filled before the calls, or the output won't show current values. Both text files
 * go through 書込, which skips a locked file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using OfficeOpenXml;

namespace 故障処理作業.Service
{
    /// <summary>
    /// 西新宿対応の帳票（処理表・内訳書・写真帳）と添付ファイル（K.txt・T.txt）
    /// </summary>
    public class 西新宿対応処理表Service
    {
        C故障処理作業Inp inp => App.dt.ks.inp;

        /// <summary>
        /// Minutes are padded to two digits but hours are not: hour 8 and minute 5 give "8:05".
        /// </summary>
        string 出動指示 => C故障処理作業InpV.令和(inp.出動指示_年_西新宿対応, inp.出動指示_月_西新宿対応, inp.出動指示_日_西新宿対応)
            + " " + inp.出動指示_時_西新宿対応 + ":" + inp.出動指示_分_西新宿対応.PadLeft(2, '0');

        string 完了報告 => inp.完了報告_時_西新宿対応 + ":" + inp.完了報告_分_西新宿対応.PadLeft(2, '0');

        public void Export((double day, double night) 時間)
        {
            using ExcelPackage p = new();
            ExcelWorksheet ws = CExOut.シート(p, "処理表（西新宿対応）");
            DataTable 出動形態 = App.dsCombo_故障処理作業.Tables["M_CB_02_出動形態"];
            // Joins the names of the checked warnings with 、: with 大雨注意報 and 雷警報 checked it gives
            // "大雨注意報、雷警報", and with none checked it gives "".
            string 警報 = string.Join("、", new[] { ("大雨注意報", inp.警報_大雨_注意報_西新宿対応), ("大雨警報", inp.警報_大雨_警報_西新宿対応),
                ("雷注意報", inp.警報_雷_注意報_西新宿対応), ("雷警報", inp.警報_雷_警報_西新宿対応), ("洪水注意報", inp.警報_洪水_注意報_西新宿対応),
                ("洪水警報", inp.警報_洪水_警報_西新宿対応) }.Where(k => k.Item2).Select(k => k.Item1));
            // 作業区分 reads "昼 夜" when both are checked, "昼 " or "夜" when only one is, and "" when
            // neither is.
            CExOut.見出し(ws, 3, ("作業番号", inp.作業番号_西新宿対応), ("作業通報番号", inp.作業通報番号_西新宿対応), ("仮番号", inp.仮番号_西新宿対応),
                ("出張所", App.dt.ks.inpV.出張所), ("作業区分", (inp.作業区分_昼_西新宿対応 ? "昼 " : "") + (inp.作業区分_夜_西新宿対応 ? "夜" : "")),
                ("出動指示", 出動指示), ("完了報告", 完了報告),
                ("出動形態", 出動形態.Select("CODE = " + inp.出動形態_西新宿対応).FirstOrDefault()?["NAME"].ToString() ?? ""),
                ("作業時間", "昼 " + 時間.day.ToString("0.0") + "H　夜 " + 時間.night.ToString("0.0") + "H"),
                ("施工会社", inp.施工会社_西新宿対応), ("代表取締役名", inp.代表取締役名_西新宿対応), ("代表理事名", inp.代表理事名_西新宿対応),
                ("現場責任者名", inp.現場責任者名_西新宿対応), ("普通作業員", inp.普通作業員_西新宿対応), ("交通誘導員", inp.交通誘導員_西新宿対応),
                ("ライトバン", inp.ライトバン_西新宿対応), ("警報", 警報), ("対応方法", inp.対応方法手入力_西新宿対応), ("状況", inp.状況_西新宿対応),
                ("記事", inp.記事_西新宿対応));
            CExOut.保存(p, "処理表", inp.作業番号_西新宿対応);
        }

        public void Export内訳書((double day, double night) 時間)
        {
            using ExcelPackage p = new();
            ExcelWorksheet ws = CExOut.シート(p, "内訳書（西新宿対応）");
            int r = CExOut.見出し(ws, 3, ("作業番号", inp.作業番号_西新宿対応), ("出張所", App.dt.ks.inpV.出張所),
                ("作業時間", "昼 " + 時間.day.ToString("0.0") + "H　夜 " + 時間.night.ToString("0.0") + "H"));
            // The table starts one row past the row number that 見出し returns.
            CExOut.内訳表(ws, r + 1, App.dt.ks.ku.C完了届list);
            CExOut.保存(p, "内訳書", inp.作業番号_西新宿対応);
        }

        public void Export写真帳()
        {
            CExOut.写真帳作成(inp.作業番号_西新宿対応, inp.作業場所_手入力, App.dt.ks.inpV.出張所);
        }

        #region 添付ファイル
        public void Export添付ファイル()
        {
            // Format: one bracketed tag per line, a tab between tag and value, multi-line texts
            // placed between a tag and its END tag, and CRLF line ends.
            StringBuilder s = new StringBuilder("[故障処理]\r\n")
                .Append("[送付日付]\t").Append(DateTime.Now.ToString("yyyy/MM/dd HH:mm")).Append("\r\n")
                .Append("[年度]\t").Append(年度()).Append("\r\n")
                .Append("[工事情報]\r\n")
                .Append("[出張所]\t").Append(App.dt.ks.inpV.出張所).Append("\r\n")
                .Append("[作業番号]\t").Append(inp.作業番号_西新宿対応).Append("\r\n")
                .Append("[作業通報番号]\t").Append(inp.作業通報番号_西新宿対応).Append("\r\n")
                .Append("[仮番号]\t").Append(inp.仮番号_西新宿対応).Append("\r\n")
                .Append(inp.作業区分_昼_西新宿対応 ? "[施工区分昼]\r\n" : "")
                .Append(inp.作業区分_夜_西新宿対応 ? "[施工区分夜]\r\n" : "")
                .Append("[施工会社名]\t").Append(inp.施工会社_西新宿対応).Append("\r\n")
                .Append("[代表者名]\t").Append(inp.代表取締役名_西新宿対応).Append("\r\n")
                .Append("[現場責任者名]\t").Append(inp.現場責任者名_西新宿対応).Append("\r\n")
                .Append("[対応方法]\r\n[対応方法コメント]\r\n").Append(inp.対応方法手入力_西新宿対応).Append("\r\n[対応方法END]\r\n")
                .Append("[状況内容]\r\n").Append(inp.状況_西新宿対応).Append("\r\n[状況内容END]\r\n")
                .Append("[記事]\r\n").Append(inp.記事_西新宿対応).Append("\r\n[記事END]\r\n")
                .Append("[金額]\r\n[合計金額]\t").Append(App.合計).Append("\r\n[消費税相当額]\t").Append(App.消費税).Append("\r\n[金額END]\r\n")
                .Append("[工事情報END]\r\n")
                .Append("[元ファイル名]\t").Append(App.工事名).Append("\r\n")
                .Append("[データ]\r\n")
                .Append("[出動指示日]\t").Append(出動指示).Append("\r\n")
                .Append("[完了報告時間]\t").Append(完了報告).Append("\r\n")
                .Append("[データEND]\r\n");
            書込("K.txt", s);
        }

        public void Export添付ファイルT()
        {
            StringBuilder s = new StringBuilder("[故障処理]\r\n")
                .Append("[年度]\t").Append(年度()).Append("\r\n")
                .Append("[出張所]\t").Append(App.dt.ks.inpV.出張所).Append("\r\n")
                .Append("[作業番号]\t").Append(inp.作業番号_西新宿対応).Append("\r\n")
                .Append("[単価コード]\r\n").Append("単価コード\t単位\t数量\t単価\t金額\t単価区分\t施工区分\t名称\t形状\t数量1\t数量2\r\n");
            foreach (C完了届 k in App.dt.ks.ku.C完了届list)
            {
                // An empty 人数 means one person. With 数量 "9" and 人数 "2" the quantity column reads
                // "9×2" and the last two columns read "9" and "2"; with 人数 "" they read "9", "9"
                // and "1".
                string 人数 = k.人数_手入力 == "" ? "1" : k.人数_手入力;
                s.Append(k.単価番号_手入力).Append("\t").Append(k.単位_手入力).Append("\t").Append(k.数量_手入力).Append(人数 == "1" ? "" : "×" + 人数).Append("\t")
                    .Append(k.単価_手入力).Append("\t").Append(k.金額_手入力).Append("\t\t").Append(k.施工区分_手入力).Append("\t").Append(k.名称_手入力).Append("\t")
                    .Append(k.形状_手入力).Append("\t").Append(k.数量_手入力).Append("\t").Append(人数).Append("\r\n");
            }
            // The END tag has no CRLF of its own; WriteLine adds the line end.
            書込("T.txt", s.Append("[単価コードEND]"));
        }

        /// <summary>年度（1～3月は前の年）</summary>
        string 年度()
        {
            // An empty year gives ""; a non-numeric month throws from ToInt16.
            if (inp.出動指示_年_西新宿対応 == "") return "";
            int 年 = Convert.ToInt16(inp.出動指示_年_西新宿対応);
            // Year 7 with month 3 gives "R6"; with month 4 it gives "R7".
            return "R" + (Convert.ToInt16(inp.出動指示_月_西新宿対応) <= 3 ? 年 - 1 : 年);
        }

        /// <summary>添付ファイル フォルダに &lt;出張所&gt;_&lt;作業番号6桁&gt;K.txt / T.txt を UTF-8 で書く</summary>
        void 書込(string 末尾, StringBuilder 内容)
        {
            string フォルダ = App.保存フォルダパス + "\\添付ファイル";
            Directory.CreateDirectory(フォルダ);
            // The work number is left-padded to six digits: 出張所 中部1 with number 123 gives
            // 中部1_000123K.txt.
            string ファイル = フォルダ + "\\" + App.dt.ks.inpV.出張所 + "_" + inp.作業番号_西新宿対応.PadLeft(6, '0') + 末尾;
            // A locked file is left untouched, and only a message is shown.
            if (sb.IsFileLocked(ファイル))
            {
                sb.MsgStop(ファイル + "使用中ではありませんか？", "添付ファイル");
                return;
            }
            using StreamWriter w = new(ファイル, false, Encoding.UTF8);
            w.WriteLine(内容);
        }
        #endregion
    }
}
