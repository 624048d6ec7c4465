/*
 * Holds the current case and moves it between the database and the reports. C故障処理作業DT owns the
 * single C故障処理作業KS and fills the client and site-manager pick lists from tab-separated Shift_JIS
 * text files under Def. C故障処理作業KS keeps the raw input, its display strings and the completion
 * rows. It saves the input by reflection, one row per scalar field and one row per list cell, and
 * rebuilds it the same way on load. C故障処理作業InpV derives the printed strings from the input and
 * must be rerun after the input changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace 故障処理作業
{
    /// <summary>
    /// 入力データと依頼者・現場責任者ファイル
    /// </summary>
    public class C故障処理作業DT
    {
        /// <summary>
        /// The single holder of the current case; CExOut reads it through App.dt.ks.
        /// </summary>
        public C故障処理作業KS ks = new();

        public static string 依頼者ファイル => App.m_currentDir + @"\Def\依頼者.txt";
        public static string 現場責任者ファイル => App.m_currentDir + @"\Def\現場責任者.txt";

        public void Read_ir()
        {
            // Replaces the list on each call, and a missing file leaves it empty. Column 1 is
            // required; columns 2 and 3 default to empty.
            ks.inp.ir = new C依頼者一覧();
            foreach (string[] 列 in 一覧読込(依頼者ファイル))
            {
                ks.inp.ir.C依頼者list.Add(new C依頼者 { 依頼者1_手入力 = 列[0], 依頼者2_手入力 = 列.ElementAtOrDefault(1) ?? "", 依頼者連絡先_手入力 = 列.ElementAtOrDefault(2) ?? "" });
            }
        }

        public void Read_gbs()
        {
            ks.inp.gbs = new C現場責任者一覧();
            foreach (string[] 列 in 一覧読込(現場責任者ファイル))
            {
                ks.inp.gbs.C現場責任者list.Add(new C現場責任者 { 現場責任者_手入力 = 列[0] });
            }
        }

        /// <summary>
        /// タブ区切り・Shift_JIS の一覧（ファイルが無ければ空）
        /// </summary>
        public static List<string[]> 一覧読込(string パス)
        {
            if (!File.Exists(パス)) return new List<string[]>();
            // Blank lines are dropped and each remaining line is split on tabs, so a line "A\tB"
            // becomes ["A", "B"].
            return File.ReadAllLines(パス, Encoding.GetEncoding("Shift_JIS")).Where(l => l != "").Select(l => l.Split('\t')).ToList();
        }

        public static void 一覧書込(string パス, IEnumerable<string[]> 行)
        {
            // Overwrites the whole file; a value that contains a tab would split into extra
            // columns when read back.
            File.WriteAllLines(パス, 行.Select(列 => string.Join("\t", 列)), Encoding.GetEncoding("Shift_JIS"));
        }
    }

    /// <summary>
    /// 1件分の入力・表示用・完了届と、その保存
    /// </summary>
    public class C故障処理作業KS
    {
        public C故障処理作業Inp inp = new();
        public C故障処理作業InpV inpV = new();
        public C完了届一覧 ku = new();

        #region 使用単価
        public void insert(C故障処理作業Inp inp, DbConnection con, DbTransaction trn, bool is西新宿対応 = false)
        {
            // Clears every row of T_使用単価, not only this case's, then inserts one row per
            // completion line. It runs inside the caller's transaction and commits nothing itself.
            実行(con, trn, "DELETE FROM T_使用単価");
            for (int i = 0; i < ku.C完了届list.Count; i++)
            {
                C完了届 r = ku.C完了届list[i];
                // The ? placeholders are positional, so the value order must follow the column
                // list. 行 is the list index, and 作業番号 comes from the 西新宿対応 field when that flag is
                // set.
                実行(con, trn, "INSERT INTO T_使用単価 (行, 名称, 形状, 単位, 数量, 人数, 単価, 金額, 施工区分, 単価番号, メンテコード, 西新宿対応, 作業番号) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    i, r.名称_手入力, r.形状_手入力, r.単位_手入力, r.数量_手入力, r.人数_手入力, r.単価_手入力, r.金額_手入力, r.施工区分_手入力,
                    r.単価番号_手入力, r.メンテコード, is西新宿対応 ? 1 : 0, is西新宿対応 ? inp.作業番号_西新宿対応 : inp.作業番号_手入力);
            }
        }
        #endregion

        #region 入力値の保存・読込（DB_故障処理作業.mdb）
        public void inp保存(string mdbパス)
        {
            ClassMdb mdb = new();
            try
            {
                mdb.Connect(mdbパス);
                mdb.BeginTransaction();
                // Both tables are cleared and refilled inside one transaction, so a failure rolls
                // back to the previously saved case.
                実行(mdb._con, mdb._trn, "DELETE FROM T_故障処理作業");
                実行(mdb._con, mdb._trn, "DELETE FROM T_故障処理作業明細");
                foreach (FieldInfo f in typeof(C故障処理作業Inp).GetFields())
                {
                    object 値 = f.GetValue(inp);
                    // Scalars are stored as text, with bools as "True" or "False". Any other field
                    // is taken to be a list wrapper, so a field of another type would make 明細
                    // throw.
                    if (値 is string || 値 is bool || 値 is int)
                    {
                        実行(mdb._con, mdb._trn, "INSERT INTO T_故障処理作業 (項目名, 値) VALUES (?, ?)", f.Name, Convert.ToString(値));
                        continue;
                    }
                    IList 行 = 明細(値);
                    for (int i = 0; i < 行.Count; i++)
                    {
                        foreach (FieldInfo g in 行[i].GetType().GetFields())
                        {
                            // Writes one row per cell. For example, k1 row 5 with 開始時刻_手入力 =
                            // "9:00" becomes ("k1", 5, "開始時刻_手入力", "9:00"). Every cell is written,
                            // blank ones included.
                            実行(mdb._con, mdb._trn, "INSERT INTO T_故障処理作業明細 (リスト名, 行, 項目名, 値) VALUES (?, ?, ?, ?)", f.Name, i, g.Name, Convert.ToString(g.GetValue(行[i])));
                        }
                    }
                }
                mdb.CommitTransaction();
            }
            catch (Exception)
            {
                mdb.RollbackTransaction();
                throw;
            }
            finally
            {
                mdb.Disconnect();
            }
        }

        public void inp読込(string mdbパス)
        {
            // Builds into a fresh object and assigns inp only after every row is read, so a
            // failure leaves the current input untouched. Fields and rows not in the database keep
            // their defaults.
            C故障処理作業Inp 読込 = new();
            ClassMdb mdb = new();
            try
            {
                mdb.Connect(mdbパス);
                foreach (DataRow r in 取得(mdb._con, "SELECT 項目名, 値 FROM T_故障処理作業").Rows)
                {
                    // Stored names that match no field are ignored.
                    FieldInfo f = typeof(C故障処理作業Inp).GetField(r["項目名"].ToString());
                    if (f != null) f.SetValue(読込, 型変換(r["値"].ToString(), f.FieldType));
                }
                foreach (DataRow r in 取得(mdb._con, "SELECT リスト名, 行, 項目名, 値 FROM T_故障処理作業明細").Rows)
                {
                    FieldInfo f = typeof(C故障処理作業Inp).GetField(r["リスト名"].ToString());
                    if (f == null) continue;
                    IList 行 = 明細(f.GetValue(読込));
                    int i = Convert.ToInt32(r["行"]);
                    Type 行型 = 行.GetType().GetGenericArguments()[0];
                    while (行.Count <= i) 行.Add(Activator.CreateInstance(行型));
                    FieldInfo g = 行型.GetField(r["項目名"].ToString());
                    if (g != null) g.SetValue(行[i], 型変換(r["値"].ToString(), g.FieldType));
                }
            }
            finally
            {
                mdb.Disconnect();
            }
            inp = 読込;
        }

        /// <summary>
        /// Returns the first field of the wrapper whose type implements IList; each wrapper in
        /// C故障処理作業Inp holds exactly one.
        /// </summary>
        static IList 明細(object 一覧) => (IList)一覧.GetType().GetFields().First(f => typeof(IList).IsAssignableFrom(f.FieldType)).GetValue(一覧);

        /// <summary>
        /// Anything that is not a string or bool is parsed as an int, so an empty stored value for
        /// an int field throws FormatException.
        /// </summary>
        static object 型変換(string 値, Type 型) => 型 == typeof(string) ? 値 : 型 == typeof(bool) ? Convert.ToBoolean(値) : (object)Convert.ToInt32(値);
        #endregion

        #region SQL
        public static void 実行(DbConnection con, DbTransaction trn, string sql, params object[] 値)
        {
            using DbCommand cmd = コマンド(con, trn, sql, 値);
            cmd.ExecuteNonQuery();
        }

        public static DataTable 取得(DbConnection con, string sql, DbTransaction trn = null)
        {
            using DbCommand cmd = コマンド(con, trn, sql);
            DataTable tbl = new();
            // Load reads every row into the table before the reader is closed.
            using (DbDataReader rd = cmd.ExecuteReader()) tbl.Load(rd);
            return tbl;
        }

        static DbCommand コマンド(DbConnection con, DbTransaction trn, string sql, params object[] 値)
        {
            DbCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = trn;
            // Parameters are unnamed and added in argument order, so they match the ? placeholders
            // by position.
            foreach (object v in 値)
            {
                DbParameter p = cmd.CreateParameter();
                p.Value = v;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
        #endregion
    }

    /// <summary>
    /// 帳票に出す表示用の文字列（inp から作る）
    /// </summary>
    public class C故障処理作業InpV
    {
        public string 出張所 = "", 着手年月日 = "", 竣工年月日 = "", 出動体制 = "", 出動指示日時 = "", 出動報告時間 = "", 現場到着時間 = "",
            完了報告時間 = "", 移動時間 = "", 出動人数 = "", 出動車両 = "", 施設名 = "", 結果 = "", 工事内容 = "", 種類 = "";

        public void InpSetInpV(C故障処理作業Inp inp)
        {
            DataTable 施工地域 = App.dsCombo_故障処理作業.Tables["M_CB_00_施工地域"];
            // A missing table or an unmatched code gives an empty name.
            出張所 = 施工地域?.Select("CODE = " + inp.出張所_code).FirstOrDefault()?["NAME"].ToString() ?? "";
            着手年月日 = 令和(inp.着手年月日_年_手入力, inp.着手年月日_月_手入力, inp.着手年月日_日_手入力);
            竣工年月日 = 令和(inp.竣工年月日_年_手入力, inp.竣工年月日_月_手入力, inp.竣工年月日_日_手入力);
            bool 待機班 = inp.待機班_出動指示_年_手入力 != "";
            if (待機班)
            {
                // 出動タイプ_code must be 0 to 2; any other value throws IndexOutOfRangeException.
                出動体制 = "待機班 " + new[] { "平日昼", "平日夜", "休日" }[inp.出動タイプ_code];
                出動指示日時 = 令和(inp.待機班_出動指示_年_手入力, inp.待機班_出動指示_月_手入力, inp.待機班_出動指示_日_手入力) + " " + 時刻(inp.待機班_出動指示_時_手入力, inp.待機班_出動指示_分_手入力);
                出動報告時間 = 時刻(inp.待機班_出動報告時間_時_手入力, inp.待機班_出動報告時間_分_手入力);
                現場到着時間 = 時刻(inp.待機班_現場到着時間_時_手入力, inp.待機班_現場到着時間_分_手入力);
                完了報告時間 = 時刻(inp.待機班_完了報告時間_時_手入力, inp.待機班_完了報告時間_分_手入力);
                移動時間 = 時刻(inp.待機班_移動時間_時間_手入力, inp.待機班_移動時間_分_手入力);
                出動人数 = inp.待機班_人員_手入力;
                // 出動車両_code indexes the three vehicle sets in the same way, so it must also be 0
                // to 2.
                出動車両 = new[] { "2t高圧洗浄車＋2tﾄﾗｯｸ", "2t高圧洗浄車のみ", "2tﾄﾗｯｸのみ" }[inp.出動車両_code];
            }
            else
            {
                出動体制 = "待機班外";
                出動指示日時 = 令和(inp.待機班外_出動指示_年_手入力, inp.待機班外_出動指示_月_手入力, inp.待機班外_出動指示_日_手入力) + " " + 時刻(inp.待機班外_出動指示_時_手入力, inp.待機班外_出動指示_分_手入力);
                出動報告時間 = 時刻(inp.待機班外_出動報告時間_時_手入力, inp.待機班外_出動報告時間_分_手入力);
                現場到着時間 = 時刻(inp.待機班外_現場到着時間_時_手入力, inp.待機班外_現場到着時間_分_手入力);
                完了報告時間 = 時刻(inp.待機班外_完了報告時間_時_手入力, inp.待機班外_完了報告時間_分_手入力);
                移動時間 = 時刻(inp.待機班外_移動時間_時間_手入力, inp.待機班外_移動時間_分_手入力);
                出動人数 = inp.待機班外_人員_手入力;
                // Rows with a print value are listed with the label at the same index in
                // CExOut.出動車両班外名称. For example, row 1 with "2" gives "4t高圧洗浄車 2".
                出動車両 = string.Join("、", Enumerable.Range(0, 30).Where(j => inp.ts.C待機班外出動車両list[j].処理票印刷用_手入力 != "")
                    .Select(j => CExOut.出動車両班外名称[j] + " " + inp.ts.C待機班外出動車両list[j].処理票印刷用_手入力));
            }
            // Flags and names are matched by position, so both lists must stay in the same order;
            // the checked names are joined with "、".
            施設名 = 選択(new[] { inp.施設名_本管_FLG, inp.施設名_人孔_FLG, inp.施設名_桝_FLG, inp.施設名_取付管_FLG, inp.施設名_その他_FLG },
                "本管", "人孔", "桝", "取付管", "その他:" + inp.施設名その他名称_手入力);
            結果 = 選択(new[] { inp.結果_完了_FLG, inp.結果_処理不能_FLG, inp.結果_調査必要_FLG }, "完了", "処理不能", "調査必要");
            工事内容 = 選択(new[] { inp.本管洗浄_FLG, inp.人孔洗浄_FLG, inp.取付管ツマリ_FLG, inp.取付管洗浄_FLG, inp.蓋ガタツキ補修_FLG, inp.人孔蓋取替_FLG,
                inp.桝蓋取替_FLG, inp.道路陥没仮埋め_FLG, inp.現場保安措置_FLG, inp.臭気_FLG, inp.消毒防虫駆除_FLG, inp.特別施設_FLG, inp.現場確認機械_FLG,
                inp.現場確認車上_FLG, inp.現場確認分水_FLG, inp.現場確認吐水_FLG, inp.現場確認集中豪雨_FLG, inp.その他_FLG },
                "本管洗浄", "人孔洗浄", "取付管ツマリ", "取付管洗浄", "蓋ガタツキ補修", "人孔蓋取替", "桝蓋取替", "道路陥没仮埋め", "現場保安措置", "臭気",
                "消毒・防虫駆除", "特別施設:" + inp.特別施設名称_手入力, "現場確認(機械)", "現場確認(車上)", "現場確認(分水)", "現場確認(吐水)",
                "現場確認(集中豪雨)", "その他:" + inp.その他名称_手入力);
            種類 = 選択(new[] { inp.種類_土砂_FLG, inp.種類_ラード等_FLG, inp.種類_モルタル等_FLG }, "土砂", "ラード等", "モルタル等");
        }

        /// <summary>
        /// An empty year yields an empty string. Otherwise ("5", "4", "1") gives "令和5年4月1日", with
        /// month and day taken as typed.
        /// </summary>
        public static string 令和(string 年, string 月, string 日) => 年 == "" ? "" : "令和" + 年 + "年" + 月 + "月" + 日 + "日";

        /// <summary>
        /// Blank only when both parts are blank; "9" and "" give "9:".
        /// </summary>
        static string 時刻(string 時, string 分) => 時 == "" && 分 == "" ? "" : 時 + ":" + 分;

        static string 選択(bool[] 印, params string[] 名) => string.Join("、", 名.Where((n, i) => 印[i]));
    }
}
