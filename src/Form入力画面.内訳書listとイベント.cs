/*
 * Builds the breakdown list for a fault-repair job, loads unit prices, and handles the input
 * form's menu, grid and option events. 内訳書list出力 empties the completion list. It then reads each
 * hand-entered quantity on App.dt.ks.inp that is non-blank and non-zero, and passes it with a
 * fixed slot number to a pricing helper; the helper takes the running total and returns the new
 * one. 単価取得 fills the same input object from the unit-price database inside one transaction. The
 * event handlers share state through App: 呼出code is set before the lookup dialog opens, and OK and
 * 選択row are read after it closes. The remaining methods copy computed quantities into the
 * free-input grids and the traffic-guard boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 故障処理作業
{
    public partial class Form入力画面 : Form
    {
        #region "****************処理内容**********************************"

        #region 内訳書list出力
        /// <summary>
        /// Slot numbers fall into fixed bands: 0–11 materials, 12–15 traffic guards, 16–23 other
        /// works, 24–79 dispatch rows, 80–87 emergency and quick checks, 88–103 standby rows, and
        /// 104–159 non-standby rows. Each band is contiguous and no two bands overlap.
        /// </summary>
        private void 内訳書list出力()
        {
            // Passed by reference to every pricing helper, so whatever a helper leaves in it
            // carries into the next call.
            int x2 = 0;
            // Stays 0 when neither dispatch-report hour is filled; otherwise it becomes 1 or 2
            // below and is passed to every material pricing call.
            int 出動報告 = 0;
            C故障処理作業Inp Inp = App.dt.ks.inp;
            // Running total, threaded through each helper call and replaced by its return value.
            double 合計額 = 0;
            // The list is emptied before anything is added, so running this again rebuilds it
            // instead of appending a second copy.
            if (App.dt.ks.ku.C完了届list.Count != 0)
            {
                while (App.dt.ks.ku.C完了届list.Count != 0)
                {
                    App.dt.ks.ku.C完了届list.RemoveAt(0);
                }
            }

            //⑤自由入力（出動車両欄）
            for (int ix = 0; ix < 28; ix++)
            {
                // The settled value takes priority. The computed value is used only when the
                // settled field is blank, because a settled value of "0" fails the else-if test
                // and suppresses the computed one.
                if (Inp.tgs.C自由入力待機班外出動list[ix].昼間精算値_手入力 != "" && Inp.tgs.C自由入力待機班外出動list[ix].昼間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_昼間(Convert.ToDouble(Inp.tgs.C自由入力待機班外出動list[ix].昼間精算値_手入力), ix * 2 + 24, 合計額, ref x2);
                }
                else if (Inp.tgs.C自由入力待機班外出動list[ix].昼間計算値_手入力 != "" && Inp.tgs.C自由入力待機班外出動list[ix].昼間計算値_手入力 != "0" && Inp.tgs.C自由入力待機班外出動list[ix].昼間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_昼間(Convert.ToDouble(Inp.tgs.C自由入力待機班外出動list[ix].昼間計算値_手入力), ix * 2 + 24, 合計額, ref x2);
                }
                if (Inp.tgs.C自由入力待機班外出動list[ix].深夜間精算値_手入力 != "" && Inp.tgs.C自由入力待機班外出動list[ix].深夜間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.tgs.C自由入力待機班外出動list[ix].深夜間精算値_手入力), ix * 2 + 25, 合計額, ref x2);
                }
                else if (Inp.tgs.C自由入力待機班外出動list[ix].深夜間計算値_手入力 != "" && Inp.tgs.C自由入力待機班外出動list[ix].深夜間計算値_手入力 != "0" && Inp.tgs.C自由入力待機班外出動list[ix].深夜間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.tgs.C自由入力待機班外出動list[ix].深夜間計算値_手入力), ix * 2 + 25, 合計額, ref x2);
                }
            }
            //緊急*本管・取付管
            //迅速*本管・取付管
            if (Inp.緊急_本管確認_昼_手入力 != "" && Inp.緊急_本管確認_昼_手入力 != "0")
            {
                合計額 = 単価取得_昼間(Convert.ToDouble(Inp.緊急_本管確認_昼_手入力), 80, 合計額, ref x2);
            }
            if (Inp.緊急_本管確認_夜_手入力 != "" && Inp.緊急_本管確認_夜_手入力 != "0")
            {
                合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.緊急_本管確認_夜_手入力), 81, 合計額, ref x2);
            }
            if (Inp.緊急_取付管確認_昼_手入力 != "" && Inp.緊急_取付管確認_昼_手入力 != "0")
            {
                合計額 = 単価取得_昼間(Convert.ToDouble(Inp.緊急_取付管確認_昼_手入力), 82, 合計額, ref x2);
            }
            if (Inp.緊急_取付管確認_夜_手入力 != "" && Inp.緊急_取付管確認_夜_手入力 != "0")
            {
                合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.緊急_取付管確認_夜_手入力), 83, 合計額, ref x2);
            }
            if (Inp.迅速_本管確認_昼_手入力 != "" && Inp.迅速_本管確認_昼_手入力 != "0")
            {
                合計額 = 単価取得_昼間(Convert.ToDouble(Inp.迅速_本管確認_昼_手入力), 84, 合計額, ref x2);
            }
            if (Inp.迅速_本管確認_夜_手入力 != "" && Inp.迅速_本管確認_夜_手入力 != "0")
            {
                合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.迅速_本管確認_夜_手入力), 85, 合計額, ref x2);
            }
            if (Inp.迅速_取付管確認_昼_手入力 != "" && Inp.迅速_取付管確認_昼_手入力 != "0")
            {
                合計額 = 単価取得_昼間(Convert.ToDouble(Inp.迅速_取付管確認_昼_手入力), 86, 合計額, ref x2);
            }
            if (Inp.迅速_取付管確認_夜_手入力 != "" && Inp.迅速_取付管確認_夜_手入力 != "0")
            {
                合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.迅速_取付管確認_夜_手入力), 87, 合計額, ref x2);
            }

            //⑤－1　自由入力（待機班）
            for (int ix = 0; ix < 8; ix++)
            {
                if (Inp.th.C自由入力待機班list[ix].昼間精算値_手入力 != "" && Inp.th.C自由入力待機班list[ix].昼間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_昼間(Convert.ToDouble(Inp.th.C自由入力待機班list[ix].昼間精算値_手入力), ix * 2 + 88, 合計額, ref x2);
                }
                else if (Inp.th.C自由入力待機班list[ix].昼間計算値_手入力 != "" && Inp.th.C自由入力待機班list[ix].昼間計算値_手入力 != "0" && Inp.th.C自由入力待機班list[ix].昼間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_昼間(Convert.ToDouble(Inp.th.C自由入力待機班list[ix].昼間計算値_手入力), ix * 2 + 88, 合計額, ref x2);
                }
                if (Inp.th.C自由入力待機班list[ix].深夜間精算値_手入力 != "" && Inp.th.C自由入力待機班list[ix].深夜間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.th.C自由入力待機班list[ix].深夜間精算値_手入力), ix * 2 + 89, 合計額, ref x2);
                }
                else if (Inp.th.C自由入力待機班list[ix].深夜間計算値_手入力 != "" && Inp.th.C自由入力待機班list[ix].深夜間計算値_手入力 != "0" && Inp.th.C自由入力待機班list[ix].深夜間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.th.C自由入力待機班list[ix].深夜間計算値_手入力), ix * 2 + 89, 合計額, ref x2);
                }
            }
            //⑤－2　自由入力（待機班外）
            for (int ix = 0; ix < 28; ix++)
            {
                if (Inp.tgt.C自由入力待機班外待機list[ix].昼間精算値_手入力 != "" && Inp.tgt.C自由入力待機班外待機list[ix].昼間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_昼間(Convert.ToDouble(Inp.tgt.C自由入力待機班外待機list[ix].昼間精算値_手入力), ix * 2 + 104, 合計額, ref x2);
                }
                if (Inp.tgt.C自由入力待機班外待機list[ix].深夜間精算値_手入力 != "" && Inp.tgt.C自由入力待機班外待機list[ix].深夜間精算値_手入力 != "0")
                {
                    合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.tgt.C自由入力待機班外待機list[ix].深夜間精算値_手入力), ix * 2 + 105, 合計額, ref x2);
                }
            }

            //⑦　資材処理率
            //出動報告時間
            if (Inp.待機班_出動報告時間_時_手入力 != "" && Inp.待機班_出動報告時間_時_手入力 != null)
            {
                // Reports from 08:30 to 17:14 give 1, and any other time gives 2. For example,
                // 8:45 has hour 8 but minute 45 is not below 30, so it falls to hour ≤ 16 and
                // gives 1; 17:20 reaches the else branch and gives 2.
                if (Convert.ToDouble(Inp.待機班_出動報告時間_時_手入力) <= 7)
                {
                    出動報告 = 2;
                }
                else if (Convert.ToDouble(Inp.待機班_出動報告時間_時_手入力) == 8 && Convert.ToDouble(Inp.待機班_出動報告時間_分_手入力) < 30)
                {
                    出動報告 = 2;
                }
                else if (Convert.ToDouble(Inp.待機班_出動報告時間_時_手入力) <= 16)
                {
                    出動報告 = 1;
                }
                else if (Convert.ToDouble(Inp.待機班_出動報告時間_時_手入力) == 17 && Convert.ToDouble(Inp.待機班_出動報告時間_分_手入力) < 15)
                {
                    出動報告 = 1;
                }
                else
                {
                    出動報告 = 2;
                }
            }
            else if (Inp.待機班外_出動報告時間_時_手入力 != "" && Inp.待機班外_出動報告時間_時_手入力 != null)
            {
                if (Convert.ToDouble(Inp.待機班外_出動報告時間_時_手入力) <= 7)
                {
                    出動報告 = 2;
                }
                else if (Convert.ToDouble(Inp.待機班外_出動報告時間_時_手入力) == 8 && Convert.ToDouble(Inp.待機班外_出動報告時間_分_手入力) < 30)
                {
                    出動報告 = 2;
                }
                else if (Convert.ToDouble(Inp.待機班外_出動報告時間_時_手入力) <= 16)
                {
                    出動報告 = 1;
                }
                else if (Convert.ToDouble(Inp.待機班外_出動報告時間_時_手入力) == 17 && Convert.ToDouble(Inp.待機班外_出動報告時間_分_手入力) < 15)
                {
                    出動報告 = 1;
                }
                else
                {
                    出動報告 = 2;
                }
            }


            // Material quantities are rounded to one decimal, half away from zero, before pricing
            // (2.25 becomes 2.3). Materials take slots 0 to 11 in this order.
            if (Inp.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力 != "" && Inp.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力), 1, MidpointRounding.AwayFromZero), 0, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力 != "" && Inp.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力), 1, MidpointRounding.AwayFromZero), 1, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力 != "" && Inp.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力), 1, MidpointRounding.AwayFromZero), 2, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_汚水桝鉄蓋内径50_手入力 != "" && Inp.材料費_汚水桝鉄蓋内径50_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_汚水桝鉄蓋内径50_手入力), 1, MidpointRounding.AwayFromZero), 3, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力 != "" && Inp.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力), 1, MidpointRounding.AwayFromZero), 4, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_クラッシャランC40_手入力 != "" && Inp.材料費_クラッシャランC40_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_クラッシャランC40_手入力), 1, MidpointRounding.AwayFromZero), 5, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_クラッシャランRC40_手入力 != "" && Inp.材料費_クラッシャランRC40_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_クラッシャランRC40_手入力), 1, MidpointRounding.AwayFromZero), 6, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_しゃ断層用砂_手入力 != "" && Inp.材料費_しゃ断層用砂_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_しゃ断層用砂_手入力), 1, MidpointRounding.AwayFromZero), 7, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_スミチオン乳剤_手入力 != "" && Inp.材料費_スミチオン乳剤_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_スミチオン乳剤_手入力), 1, MidpointRounding.AwayFromZero), 8, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_クレゾール_手入力 != "" && Inp.材料費_クレゾール_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_クレゾール_手入力), 1, MidpointRounding.AwayFromZero), 9, 合計額, ref x2, 出動報告);
            }
            if (Inp.材料費_土のう袋_手入力 != "" && Inp.材料費_土のう袋_手入力 != "0")
            {
                合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_土のう袋_手入力), 1, MidpointRounding.AwayFromZero), 10, 合計額, ref x2, 出動報告);
            }
            // Asphalt mix keeps finer precision for small amounts. At 0.05 or more it is rounded
            // to one decimal (0.07 becomes 0.1). Below 0.01 it is billed as 0.01 (0.005 becomes
            // 0.01). Between those limits it is rounded to two decimals (0.034 becomes 0.03).
            if (Inp.材料費_常温合材_手入力 != "" && Inp.材料費_常温合材_手入力 != "0")
            {
                if (Convert.ToDouble(Inp.材料費_常温合材_手入力) >= 0.05)
                {
                    合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_常温合材_手入力), 1, MidpointRounding.AwayFromZero), 11, 合計額, ref x2, 出動報告);
                }
                else if (Convert.ToDouble(Inp.材料費_常温合材_手入力) < 0.01)
                {
                    合計額 = 単価取得_材料費(0.01, 11, 合計額, ref x2, 出動報告);
                }
                else
                {
                    合計額 = 単価取得_材料費(Math.Round(Convert.ToDouble(Inp.材料費_常温合材_手入力), 2, MidpointRounding.AwayFromZero), 11, 合計額, ref x2, 出動報告);
                }
            }

            //※交通誘導員B,A情報のうち3項目以上がブランク、またはゼロの場合の回避
            if (Inp.交通誘導員B_昼数量_手入力 != "" && Inp.交通誘導員B_昼数量_手入力 != "0" && Inp.交通誘導員B_昼人数_手入力 != "" && Inp.交通誘導員B_昼人数_手入力 != "0" && Inp.交通誘導員B_昼人数_手入力 != "0.0")
            {
                合計額 = 単価取得_交通誘導員(Inp.交通誘導員B_昼数量_手入力, Inp.交通誘導員B_昼人数_手入力, 12, 合計額, ref x2, "昼間");
            }
            if (Inp.交通誘導員B_深夜数量_手入力 != "" && Inp.交通誘導員B_深夜数量_手入力 != "0" && Inp.交通誘導員B_深夜人数_手入力 != "" && Inp.交通誘導員B_深夜人数_手入力 != "0" && Inp.交通誘導員B_深夜人数_手入力 != "0.0")
            {
                合計額 = 単価取得_交通誘導員(Inp.交通誘導員B_深夜数量_手入力, Inp.交通誘導員B_深夜人数_手入力, 13, 合計額, ref x2, "夜間");
            }
            if (Inp.交通誘導員A_昼数量_手入力 != "" && Inp.交通誘導員A_昼数量_手入力 != "0" && Inp.交通誘導員A_昼人数_手入力 != "" && Inp.交通誘導員A_昼人数_手入力 != "0" && Inp.交通誘導員A_昼人数_手入力 != "0.0")
            {
                合計額 = 単価取得_交通誘導員(Inp.交通誘導員A_昼数量_手入力, Inp.交通誘導員A_昼人数_手入力, 14, 合計額, ref x2, "昼間");
            }
            if (Inp.交通誘導員A_深夜数量_手入力 != "" && Inp.交通誘導員A_深夜数量_手入力 != "0" && Inp.交通誘導員A_深夜人数_手入力 != "" && Inp.交通誘導員A_深夜人数_手入力 != "0" && Inp.交通誘導員A_深夜人数_手入力 != "0.0")
            {
                合計額 = 単価取得_交通誘導員(Inp.交通誘導員A_深夜数量_手入力, Inp.交通誘導員A_深夜人数_手入力, 15, 合計額, ref x2, "夜間");
            }

            // The remaining works alternate day and night slots from 16 to 23.
            if (Inp.土のう設置工_昼数量_手入力 != "" && Inp.土のう設置工_昼数量_手入力 != "0")
            {
                合計額 = 単価取得_昼間(Convert.ToDouble(Inp.土のう設置工_昼数量_手入力), 16, 合計額, ref x2);
            }
            if (Inp.土のう設置工_深夜数量_手入力 != "" && Inp.土のう設置工_深夜数量_手入力 != "0")
            {
                合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.土のう設置工_深夜数量_手入力), 17, 合計額, ref x2);
            }
            if (Inp.仮締切排水工_昼数量_手入力 != "" && Inp.仮締切排水工_昼数量_手入力 != "0")
            {
                合計額 = 単価取得_昼間(Convert.ToDouble(Inp.仮締切排水工_昼数量_手入力), 18, 合計額, ref x2);
            }
            if (Inp.仮締切排水工_深夜数量_手入力 != "" && Inp.仮締切排水工_深夜数量_手入力 != "0")
            {
                合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.仮締切排水工_深夜数量_手入力), 19, 合計額, ref x2);
            }
            if (Inp.換気設備工_昼数量_手入力 != "" && Inp.換気設備工_昼数量_手入力 != "0")
            {
                合計額 = 単価取得_昼間(Convert.ToDouble(Inp.換気設備工_昼数量_手入力), 20, 合計額, ref x2);
            }
            if (Inp.換気設備工_深夜数量_手入力 != "" && Inp.換気設備工_深夜数量_手入力 != "0")
            {
                合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.換気設備工_深夜数量_手入力), 21, 合計額, ref x2);
            }
            if (Inp.汚水ます状況調査工_昼_手入力 != "" && Inp.汚水ます状況調査工_昼_手入力 != "0")
            {
                合計額 = 単価取得_昼間(Convert.ToDouble(Inp.汚水ます状況調査工_昼_手入力), 22, 合計額, ref x2);
            }
            if (Inp.汚水ます状況調査工_夜_手入力 != "" && Inp.汚水ます状況調査工_夜_手入力 != "0")
            {
                合計額 = 単価取得_深夜間(Convert.ToDouble(Inp.汚水ます状況調査工_夜_手入力), 23, 合計額, ref x2);
            }
        }
        #endregion
        #region 単価取得
        private void 単価取得()
        {
            // The connection and transaction live on Mdb and are handed to the query explicitly.
            // Disconnect in finally runs whether the read succeeded or failed.
            ClassMdb Mdb = new ClassMdb();
            C故障処理作業DB Db = new C故障処理作業DB();
            string db_path = App.m_DB_単価;
            C故障処理作業Inp Inp = App.dt.ks.inp;
            try
            {
                //データベース毎の初期化を行う
                Mdb.Connect(db_path, -1);
                //データベースオープン後直ぐにトランザクションを開始する
                Mdb.BeginTransaction();
                // Fills the shared input object from the price database using the open connection
                // and transaction, so the read happens inside the transaction begun above.
                Db.SELECT_SQL_T01(Inp, Mdb._con, Mdb._trn);
                Mdb.CommitTransaction();
            }
            catch (Exception ex)
            {
                // The read is rolled back and the user is told, since the prices and combos are missing.
                Mdb.RollbackTransaction();
                MessageBox.Show("単価の取得に失敗しました。\r\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Mdb.Disconnect();
            }
        }
        #endregion
        #region エラーチェック
        /// <summary>
        /// Returns the first non-empty message from the individual checks; an empty string means
        /// the input passed.
        /// </summary>
        private string エラーチェック()
        {
            string str = 日付エラー();
            if (str != "")
            {
                return str;
            }

            return "";
        }
        #endregion
        #region 日付エラー
        private string 日付エラー()
        {
            return "";
        }
        #endregion
        #endregion
        #region "****イベント処理****************************"

        #region メニュー処理
        /// <summary>
        /// The menu items reuse the toolbar button handlers, so both entry points follow one code
        /// path.
        /// </summary>
        private void 新規作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bt新規作成_Click(sender, e);
        }
        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bt開く_Click(sender, e);
        }
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bt保存_Click(sender, e);

        }
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing below, so leaving through this menu item also goes through
            // the exit confirmation.
            Close();
        }
        /// <summary>
        /// Runs however the form is being closed. A No answer sets Cancel and keeps the form open;
        /// any other result lets the close go ahead.
        /// </summary>
        private void Form入力画面_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = sb.MsgQ2("終了してもよろしいでしょうか", "故障処理作業システム");
            if (result == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
        }
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Formバージョン情報 fm = new Formバージョン情報();
            fm.ShowDialog();
        }
        #endregion

        #region Click
        /// <summary>
        /// ColumnIndex is -1 for the row-header column, which the guard skips. For text and
        /// combo-box columns, sending F2 puts the clicked cell straight into edit mode; other
        /// column types are left alone.
        /// </summary>
        private void dgv工事内容_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView DGV = sender as DataGridView;
            if (e.ColumnIndex >= 0)
            {
                if (DGV.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)
                {
                    SendKeys.Send("{F2}");
                }
                else if (DGV.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                {
                    SendKeys.Send("{F2}");
                }
            }
        }

        #region 依頼者情報、呼出しボタン押下イベント
        /// <summary>
        /// The list is loaded before the dialog opens, and 呼出code 3 is set for the dialog to read.
        /// After the modal dialog returns, the three fields are copied from the chosen row only
        /// when App.OK is true and 選択row is not -1.
        /// </summary>
        private void bt依頼者呼出_Click(object sender, EventArgs e)
        {
            App.dt.Read_ir();
            App.呼出code = 3;
            Form呼出登録 mf = new Form呼出登録();
            mf.ShowDialog();
            if (App.OK == true && App.選択row != -1)
            {
                this.tx依頼者1.Text = App.dt.ks.inp.ir.C依頼者list[App.選択row].依頼者1_手入力;
                this.tx依頼者2.Text = App.dt.ks.inp.ir.C依頼者list[App.選択row].依頼者2_手入力;
                this.tx依頼者連絡先.Text = App.dt.ks.inp.ir.C依頼者list[App.選択row].依頼者連絡先_手入力;
            }
        }
        /// <summary>
        /// Same flow as the lookup button, but with 呼出code 1; a row chosen in the dialog is copied
        /// into the form as well.
        /// </summary>
        private void bt依頼者登録_Click(object sender, EventArgs e)
        {
            App.dt.Read_ir();
            App.呼出code = 1;
            Form呼出登録 mf = new Form呼出登録();
            mf.ShowDialog();
            if (App.OK == true && App.選択row != -1)
            {
                this.tx依頼者1.Text = App.dt.ks.inp.ir.C依頼者list[App.選択row].依頼者1_手入力;
                this.tx依頼者2.Text = App.dt.ks.inp.ir.C依頼者list[App.選択row].依頼者2_手入力;
                this.tx依頼者連絡先.Text = App.dt.ks.inp.ir.C依頼者list[App.選択row].依頼者連絡先_手入力;
            }
        }
        #endregion
        #region 現場責任者情報、呼出しボタン押下イベント
        /// <summary>
        /// Loads the site-manager list and opens the dialog with 呼出code 4; the name is copied only
        /// when OK is set and a row index other than -1 comes back.
        /// </summary>
        private void bt現場責任者呼出_Click(object sender, EventArgs e)
        {
            App.dt.Read_gbs();
            App.呼出code = 4;
            Form呼出登録 mf = new Form呼出登録();
            mf.ShowDialog();
            if (App.OK == true && App.選択row != -1)
            {
                this.tx現場責任者名.Text = App.dt.ks.inp.gbs.C現場責任者list[App.選択row].現場責任者_手入力;
            }
        }
        /// <summary>
        /// Same as the lookup handler but with 呼出code 2.
        /// </summary>
        private void bt現場責任者登録_Click(object sender, EventArgs e)
        {
            App.dt.Read_gbs();
            App.呼出code = 2;
            Form呼出登録 mf = new Form呼出登録();
            mf.ShowDialog();
            if (App.OK == true && App.選択row != -1)
            {
                this.tx現場責任者名.Text = App.dt.ks.inp.gbs.C現場責任者list[App.選択row].現場責任者_手入力;
            }
        }
        #endregion
        #region 班別切替処理
        /// <summary>
        /// Each team button shows its own pair of grids (work content and standby vehicles) and
        /// hides the other four pairs. It also clears the time-management result, because that
        /// result belonged to the team shown before.
        /// </summary>
        private void rb1班_CheckedChanged(object sender, EventArgs e)
        {
            dgv工事内容1.Visible = true;
            dgv工事内容2.Visible = false;
            dgv工事内容3.Visible = false;
            dgv工事内容4.Visible = false;
            dgv工事内容5.Visible = false;

            dgv待機車両1.Visible = true;
            dgv待機車両2.Visible = false;
            dgv待機車両3.Visible = false;
            dgv待機車両4.Visible = false;
            dgv待機車両5.Visible = false;
            tx時間管理_計算結果1.Text = "";
        }
        private void rb2班_CheckedChanged(object sender, EventArgs e)
        {
            dgv工事内容1.Visible = false;
            dgv工事内容2.Visible = true;
            dgv工事内容3.Visible = false;
            dgv工事内容4.Visible = false;
            dgv工事内容5.Visible = false;

            dgv待機車両1.Visible = false;
            dgv待機車両2.Visible = true;
            dgv待機車両3.Visible = false;
            dgv待機車両4.Visible = false;
            dgv待機車両5.Visible = false;
            tx時間管理_計算結果1.Text = "";
        }
        private void rb3班_CheckedChanged(object sender, EventArgs e)
        {
            dgv工事内容1.Visible = false;
            dgv工事内容2.Visible = false;
            dgv工事内容3.Visible = true;
            dgv工事内容4.Visible = false;
            dgv工事内容5.Visible = false;

            dgv待機車両1.Visible = false;
            dgv待機車両2.Visible = false;
            dgv待機車両3.Visible = true;
            dgv待機車両4.Visible = false;
            dgv待機車両5.Visible = false;
            tx時間管理_計算結果1.Text = "";
        }
        private void rb4班_CheckedChanged(object sender, EventArgs e)
        {
            dgv工事内容1.Visible = false;
            dgv工事内容2.Visible = false;
            dgv工事内容3.Visible = false;
            dgv工事内容4.Visible = true;
            dgv工事内容5.Visible = false;

            dgv待機車両1.Visible = false;
            dgv待機車両2.Visible = false;
            dgv待機車両3.Visible = false;
            dgv待機車両4.Visible = true;
            dgv待機車両5.Visible = false;
            tx時間管理_計算結果1.Text = "";
        }
        private void rb5班_CheckedChanged(object sender, EventArgs e)
        {
            dgv工事内容1.Visible = false;
            dgv工事内容2.Visible = false;
            dgv工事内容3.Visible = false;
            dgv工事内容4.Visible = false;
            dgv工事内容5.Visible = true;

            dgv待機車両1.Visible = false;
            dgv待機車両2.Visible = false;
            dgv待機車両3.Visible = false;
            dgv待機車両4.Visible = false;
            dgv待機車両5.Visible = true;
            tx時間管理_計算結果1.Text = "";
        }
        #endregion
        #region 平日昼、平日夜、休日ボタンの切替処理
        /// <summary>
        /// Weekday day and weekday night differ only in which shift each two-line deduction caption
        /// names: day work first here, night work first in the next handler. The comment panel
        /// stays hidden.
        /// </summary>
        private void rb平日昼_CheckedChanged(object sender, EventArgs e)
        {
            pnコメント.Visible = false;
            this.lb控除時間1_1.Text = "控除時間";
            this.lb控除時間1_1.Visible = true;
            this.lb控除時間1_1.Location = new Point(452, 160);
            this.lb控除時間1_2.Text = "（昼作業）";
            this.lb控除時間1_2.Visible = true;
            this.lb控除時間1_2.Location = new Point(452, 172);
            this.lb控除時間2_1.Text = "超勤控除時間";
            this.lb控除時間2_1.Visible = true;
            this.lb控除時間2_1.Location = new Point(452, 193);
            this.lb控除時間2_2.Text = "（夜作業）";
            this.lb控除時間2_2.Visible = true;
            this.lb控除時間2_2.Location = new Point(452, 205);
        }

        private void rb平日夜_CheckedChanged(object sender, EventArgs e)
        {
            pnコメント.Visible = false;
            this.lb控除時間1_1.Text = "控除時間";
            this.lb控除時間1_1.Visible = true;
            this.lb控除時間1_1.Location = new Point(452, 160);
            this.lb控除時間1_2.Text = "（夜作業）";
            this.lb控除時間1_2.Visible = true;
            this.lb控除時間1_2.Location = new Point(452, 172);
            this.lb控除時間2_1.Text = "超勤控除時間";
            this.lb控除時間2_1.Visible = true;
            this.lb控除時間2_1.Location = new Point(452, 193);
            this.lb控除時間2_2.Text = "（昼作業）";
            this.lb控除時間2_2.Visible = true;
            this.lb控除時間2_2.Location = new Point(452, 205);
        }

        /// <summary>
        /// Holidays show the comment panel, hide the second caption lines and number the captions ①
        /// and ②. The captions move to Y 167 and 200, between the rows used by the two-line layout
        /// (160/172 and 193/205).
        /// </summary>
        private void rb休日_CheckedChanged(object sender, EventArgs e)
        {
            pnコメント.Visible = true;
            this.lb控除時間1_1.Text = "控除時間①";
            this.lb控除時間1_1.Visible = true;
            this.lb控除時間1_1.Location = new Point(452, 167);
            this.lb控除時間1_2.Visible = false;
            this.lb控除時間2_1.Text = "控除時間②";
            this.lb控除時間2_1.Visible = true;
            this.lb控除時間2_1.Location = new Point(452, 200);
            this.lb控除時間2_2.Visible = false;
        }
        #endregion
        #region 自由入力直接入力処理（待機班）
        /// <summary>
        /// Clears columns 0 and 2, the day and night columns that the transfer methods below write
        /// to (昼夜*2 gives 0 or 2). The loops cover 8 standby rows and 28 dispatch rows.
        /// </summary>
        public void 自由入力計算値初期化()
        {
            //待機班
            for (int ix = 0; ix < 8; ix++)
            {
                dgv自由入力待機班[0, ix].Value = "";
                dgv自由入力待機班[2, ix].Value = "";
            }
            //班外
            for (int ix = 0; ix < 28; ix++)
            {
                dgv自由入力班外_出動[0, ix].Value = "";
                dgv自由入力班外_出動[2, ix].Value = "";
            }
        }
        /// <summary>
        /// The target cell is column 昼夜*2, row 超勤*3 plus the vehicle code. For example, 昼夜 1, 超勤 1
        /// and code 2 write to column 2, row 5. A zero quantity or a code other than 0, 1 or 2
        /// writes nothing.
        /// </summary>
        public void 自由入力転記_待機班(int 昼夜, int 超勤, double 数量)
        {
            C故障処理作業Inp Inp = App.dt.ks.inp;
            if (数量 != 0)
            {
                if (Inp.出動車両_code == 0)
                {
                    // Values are stored as text with one decimal and a trailing newline.
                    dgv自由入力待機班[昼夜 * 2, 超勤 * 3].Value = String.Format("{0:F1}", 数量) + "\n";
                }
                else if (Inp.出動車両_code == 1)
                {
                    dgv自由入力待機班[昼夜 * 2, 超勤 * 3 + 1].Value = String.Format("{0:F1}", 数量) + "\n";
                }
                else if (Inp.出動車両_code == 2)
                {
                    dgv自由入力待機班[昼夜 * 2, 超勤 * 3 + 2].Value = String.Format("{0:F1}", 数量) + "\n";
                }
            }
        }
        #endregion
        #region 自由入力転記（待機班外）
        /// <summary>
        /// Walks the 30 dispatch-vehicle rows and skips rows 4 and 14, so n maps the remaining 28
        /// rows onto target rows 0–27. For example, row 5 goes to 4, row 15 to 13 and row 29 to 27.
        /// Each written value is the quantity times the count in column 0; 数量 2.5 with a count of
        /// "3" gives "7.5\n".
        /// </summary>
        public void 自由入力転記_待機班外(int 昼夜, double 数量)
        {
            C故障処理作業Inp Inp = App.dt.ks.inp;
            int n = 0;
            for (int ix = 0; ix < 30; ix++)
            {
                if (ix != 4 && ix != 14)
                {
                    //入力制限欄は飛ばす
                    if (dgv出動車両_班外[0, ix].Value != (object)"" && dgv出動車両_班外[0, ix].Value != null)
                    {
                        dgv自由入力班外_出動[昼夜 * 2, n].Value = String.Format("{0:F1}", 数量 * Convert.ToDouble(dgv出動車両_班外[0, ix].Value.ToString())) + "\n";
                    }
                    // n advances even when the source cell is empty, which keeps every target row
                    // aligned with its source row.
                    n++;
                }
            }
        }
        #endregion

        #region 交通誘導員転記
        /// <summary>
        /// The B and A guards receive the same day and night quantities. Existing entries are
        /// overwritten only when 交通誘導員更新 is true or both B boxes are empty; with B day at "1.0" and
        /// the flag false, nothing changes.
        /// </summary>
        public void 交通誘導員転記(double 数量, double 数量2, bool 交通誘導員更新)
        {
            if (交通誘導員更新 || (tx交通誘導員B_昼数量.Text == "" && tx交通誘導員B_深夜数量.Text == ""))
            {
                tx交通誘導員B_昼数量.Text = String.Format("{0:F1}", 数量) + "\n";
                tx交通誘導員A_昼数量.Text = String.Format("{0:F1}", 数量) + "\n";
                tx交通誘導員B_深夜数量.Text = String.Format("{0:F1}", 数量2) + "\n";
                tx交通誘導員A_深夜数量.Text = String.Format("{0:F1}", 数量2) + "\n";
            }
        }
        #endregion

        /// <summary>
        /// Both buttons start their time calculation with true: this one for the standby team, the
        /// next for the non-standby team.
        /// </summary>
        private void bt時間計算開始_Click(object sender, EventArgs e)
        {
            時間計算_待機班(true);
        }

        private void bt時間計算開始2_Click(object sender, EventArgs e)
        {
            時間計算_待機班外(true);
        }

        private void 時間計算結果出力()
        {
            tx時間計算結果1.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            tx時間計算結果2.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            tx時間計算結果3.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            //合計計算結果
            tx時間計算結果1.Text = App.時間計算結果1[0] + App.時間計算結果1[1] + App.時間計算結果1[2] + App.時間計算結果1[3] + App.時間計算結果1[4] + App.時間計算結果1[5] + App.時間計算結果1[6] + App.時間計算結果1[7] + App.時間計算結果1[8] + App.時間計算結果1[9];
            //合計計算結果
            tx時間計算結果2.Text = App.時間計算結果2[0] + App.時間計算結果2[1] + App.時間計算結果2[2] + App.時間計算結果2[3] + App.時間計算結果2[4] + App.時間計算結果2[5] + App.時間計算結果2[6] + App.時間計算結果2[7] + App.時間計算結果2[8] + App.時間計算結果2[9];
            //合計計算結果
            tx時間計算結果3.Text = App.時間計算結果3[0] + App.時間計算結果3[1] + App.時間計算結果3[2] + App.時間計算結果3[3] + App.時間計算結果3[4] + App.時間計算結果3[5] + App.時間計算結果3[6] + App.時間計算結果3[7] + App.時間計算結果3[8] + App.時間計算結果3[9];

        }
        /// <summary>
        /// A parse failure leaves the count at 0, so nothing is written for that shift. Day goes to
        /// column 0 and night to column 2.
        /// </summary>
        private void 自由入力転記_取付管()
        {
            int 昼 = 0;
            int 深夜 = 0;
            int.TryParse(tx取付管洗浄工_昼.Text, out 昼);
            int.TryParse(tx取付管洗浄工_夜.Text, out 深夜);

            // The first unit always goes to row 6 and the rest to row 7. A count of 3 puts "1" in
            // row 6 and 2 in row 7, while a count of 1 fills row 6 only. Row 7 receives an int,
            // not the formatted text used elsewhere.
            if (昼 != 0)
            {
                dgv自由入力待機班[0, 6].Value = "1";
                if (昼 != 1)
                {
                    dgv自由入力待機班[0, 7].Value = 昼 - 1;
                }
            }
            if (深夜 != 0)
            {
                dgv自由入力待機班[2, 6].Value = "1";
                if (深夜 != 1)
                {
                    dgv自由入力待機班[2, 7].Value = 深夜 - 1;
                }
            }
        }
        #endregion

        #endregion
    }
}
