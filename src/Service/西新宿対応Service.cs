/*
 * Validates the Reiwa date and time strings and converts them, adding 2018 to the Reiwa year. It
 * splits the span from dispatch to completion into day and night hours and rebuilds the completion
 * list from crew counts and unit-price rows. ValidateDateTime has to come before the converters,
 * because they use int.Parse, which throws on text that isn't a number. CalculateWorkHours counts
 * night minutes with Class時間計算.夜間 and rounds both parts with 時間丸め.
 */
using System;
using System.Data;

namespace 故障処理作業.Service
{
    /// <summary>
    /// 西新宿対応：日時の検証・変換、昼夜の作業時間、内訳書データ
    /// </summary>
    public class 西新宿対応Service
    {
        /// <summary>
        /// 出動指示（令和の年月日時分）・完了報告（時分）・出動形態を検証し、最初の誤りを返す
        /// </summary>
        public static (bool IsValid, string ErrorMessage) ValidateDateTime(string 年, string 月, string 日, string 時, string 分, string 完了時, string 完了分, int 出動形態)
        {
            if (!int.TryParse(年, out int y) || y < 1) return (false, "出動指示の年（令和）が正しくありません。");
            if (!int.TryParse(月, out int m) || m < 1 || m > 12) return (false, "出動指示の月が正しくありません。");
            // The year limit is checked before DaysInMonth is called, because DaysInMonth throws
            // past year 9999; Reiwa 7 gives 2025.
            if (!int.TryParse(日, out int d) || d < 1 || y + 2018 > 9999 || d > DateTime.DaysInMonth(y + 2018, m)) return (false, "出動指示の日が正しくありません。");
            if (!時刻(時, 23)) return (false, "出動指示の時が正しくありません。");
            if (!時刻(分, 59)) return (false, "出動指示の分が正しくありません。");
            if (!時刻(完了時, 23)) return (false, "完了報告の時が正しくありません。");
            if (!時刻(完了分, 59)) return (false, "完了報告の分が正しくありません。");
            // 0 means that no dispatch type is selected.
            if (出動形態 == 0) return (false, "出動形態を選択してください。");
            return (true, "");
        }

        static bool 時刻(string 値, int 最大) => int.TryParse(値, out int v) && v >= 0 && v <= 最大;

        public static DateTime ConvertFromReiwaStrings(string 年, string 月, string 日, string 時, string 分)
        {
            return new DateTime(int.Parse(年) + 2018, int.Parse(月), int.Parse(日), int.Parse(時), int.Parse(分), 0);
        }

        public static TimeSpan ParseToTimeSpan(string 時, string 分)
        {
            return new TimeSpan(int.Parse(時), int.Parse(分), 0);
        }

        /// <summary>
        /// 開始から完了（同じ日、後でなければ翌日）までを 8:30・17:15 で昼夜に分け、それぞれ30分単位に丸める
        /// </summary>
        public static (double day, double night) CalculateWorkHours(DateTime start, TimeSpan end)
        {
            int 開始 = (int)start.TimeOfDay.TotalMinutes;
            int 終了 = (int)end.TotalMinutes;
            // An end that is not later than the start counts as the next day: 17:14 to 13:30 gives
            // 810 + 1440 − 1034 = 1216 minutes, and equal times give a full 1440.
            int 総 = 終了 > 開始 ? 終了 - 開始 : 終了 + 1440 - 開始;
            int 夜 = 0;
            for (int i = 0; i < 総; i++) if (Class時間計算.夜間(開始 + i)) 夜++;
            return (Class時間計算.時間丸め(総 - 夜), Class時間計算.時間丸め(夜));
        }

        /// <summary>
        /// 普通作業員・交通誘導員・ライトバンの人数（台数）×昼夜の時間で完了届を作り直す（単価 160～165）
        /// </summary>
        public void 内訳書データ作成((double day, double night) 時間, C故障処理作業Inp inp)
        {
            // The whole list is replaced, so earlier rows are discarded even when every count is
            // zero.
            App.dt.ks.ku = new C完了届一覧();
            string[] 人数 = { inp.普通作業員_西新宿対応, inp.交通誘導員_西新宿対応, inp.ライトバン_西新宿対応 };
            for (int i = 0; i < 3; i++)
            {
                if (sb.GetInt(人数[i]) <= 0) continue;
                // Rows 160/161 are 普通作業員, 162/163 交通誘導員 and 164/165 ライトバン, with the even row for
                // day and the odd row for night; a non-numeric count gives 0 from GetInt and is
                // skipped.
                追加(時間.day, 人数[i], 160 + i * 2, "昼間");
                追加(時間.night, 人数[i], 161 + i * 2, "夜間");
            }
        }

        static void 追加(double 数量, string 人数, int 列, string 施工区分)
        {
            if (数量 <= 0) return;
            // 列 is a row position in 単価_DATA, not a code lookup.
            DataRow r = App.ds単価DB.Tables["単価_DATA"].Rows[列];
            // A count of "1" is stored as an empty 人数. The amount is floored: 9.0 hours × 2 people
            // × a unit price of 1000 gives 18000.
            App.dt.ks.ku.C完了届list.Add(new C完了届
            {
                名称_手入力 = r["名称"].ToString(),
                形状_手入力 = r["形状"].ToString(),
                単位_手入力 = r["単位"].ToString(),
                数量_手入力 = 数量.ToString(),
                人数_手入力 = 人数 == "1" ? "" : 人数,
                単価_手入力 = r["単価"].ToString(),
                金額_手入力 = Math.Floor(数量 * Convert.ToDouble(人数) * Convert.ToDouble(r["単価"].ToString())).ToString(),
                施工区分_手入力 = 施工区分,
                単価番号_手入力 = r["単価コード"].ToString(),
                メンテコード = r["メンテコード"].ToString(),
            });
        }
    }
}
