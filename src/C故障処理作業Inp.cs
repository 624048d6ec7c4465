/*
 * Plain data for one case: a public field for each form entry and a wrapper object for each grid.
 * The fields are public because C故障処理作業KS saves and restores them by reflecting over GetFields.
 * String, bool and int fields round-trip as text; every other field must be a wrapper whose first
 * IList field holds rows made only of such scalar fields. InpSetInpV and CExOut read many lists by
 * fixed index, so the wrappers create their rows up front.
 */
using System.Collections.Generic;

namespace 故障処理作業
{
    /// <summary>
    /// 故障処理作業 1件分の入力値（ref で渡すため public フィールド）
    /// </summary>
    public class C故障処理作業Inp
    {
        /// <summary>
        /// This is the CODE in M_CB_00_施工地域; InpSetInpV turns it into the office name.
        /// </summary>
        public int 出張所_code;
        /// <summary>
        /// Also names the saved report files, as 帳票名_作業番号.xlsx.
        /// </summary>
        public string 作業番号_手入力 = "";
        public string 作業通報番号_手入力 = "";
        public string 仮番号_手入力 = "";
        /// <summary>
        /// Both work-period flags can be set; the report then prints "昼間 深夜間".
        /// </summary>
        public bool 作業区分_昼間_FLG;
        public bool 作業区分_深夜間_FLG;
        public string 依頼者1_手入力 = "";
        public string 依頼者2_手入力 = "";
        public string 依頼者連絡先_手入力 = "";
        public string 作業場所_手入力 = "";
        /// <summary>
        /// The three map parts are printed joined by "-", for example "12-3-4".
        /// </summary>
        public string 住宅図1_手入力 = "";
        public string 住宅図2_手入力 = "";
        public string 住宅図3_手入力 = "";
        public string 会社番号_手入力 = "";
        public string 施工会社_手入力 = "";
        public string 現場責任者名_手入力 = "";
        public string 代表取締役_手入力 = "";
        public string TEL_手入力 = "";
        public string 代表理事名_手入力 = "";
        /// <summary>
        /// An empty year makes the whole date print as empty, whatever the month and day hold.
        /// </summary>
        public string 着手年月日_年_手入力 = "";
        public string 着手年月日_月_手入力 = "";
        public string 着手年月日_日_手入力 = "";
        public string 竣工年月日_年_手入力 = "";
        public string 竣工年月日_月_手入力 = "";
        public string 竣工年月日_日_手入力 = "";
        /// <summary>
        /// The five facility flags map by position to the names in InpSetInpV; 施設名その他名称_手入力 is
        /// printed only when the last flag is set.
        /// </summary>
        public bool 施設名_本管_FLG;
        public bool 施設名_人孔_FLG;
        public bool 施設名_桝_FLG;
        public bool 施設名_取付管_FLG;
        public bool 施設名_その他_FLG;
        public string 施設名その他名称_手入力 = "";
        public string 対応方法_内径_手入力 = "";
        public string 対応方法_延長_手入力 = "";
        public string 対応方法_スパン_手入力 = "";
        public string 対応方法_口径_手入力 = "";
        public string 対応方法_か所_手入力 = "";
        public string 対応方法_記事_手入力 = "";
        public string 状況内容_手入力 = "";
        /// <summary>
        /// The result flags are independent, and every checked result is printed, joined.
        /// </summary>
        public bool 結果_完了_FLG;
        public bool 結果_処理不能_FLG;
        public bool 結果_調査必要_FLG;
        /// <summary>
        /// These 18 work flags are matched by position to the names in InpSetInpV, so their order
        /// must follow the name list there.
        /// </summary>
        public bool 本管洗浄_FLG;
        public bool 人孔洗浄_FLG;
        public bool 取付管ツマリ_FLG;
        public bool 取付管洗浄_FLG;
        public bool 蓋ガタツキ補修_FLG;
        public bool 人孔蓋取替_FLG;
        public bool 桝蓋取替_FLG;
        public bool 道路陥没仮埋め_FLG;
        public bool 現場保安措置_FLG;
        public bool 臭気_FLG;
        public bool 消毒防虫駆除_FLG;
        public bool 特別施設_FLG;
        public string 特別施設名称_手入力 = "";
        public bool 現場確認機械_FLG;
        public bool 現場確認車上_FLG;
        public bool 現場確認分水_FLG;
        public bool 現場確認吐水_FLG;
        public bool 現場確認集中豪雨_FLG;
        public bool その他_FLG;
        public string その他名称_手入力 = "";
        public string カメラ実施_手入力 = "";
        public string 土砂等_手入力 = "";
        public bool 種類_土砂_FLG;
        public bool 種類_ラード等_FLG;
        public bool 種類_モルタル等_FLG;
        /// <summary>
        /// An index from 0 to 2 into the standby dispatch types; any other value throws when
        /// InpSetInpV runs in standby mode.
        /// </summary>
        public int 出動タイプ_code;
        /// <summary>
        /// A non-empty value here switches the case to standby mode for InpSetInpV and for the 処理票
        /// deduction times; the 待機班外 fields are then ignored.
        /// </summary>
        public string 待機班_出動指示_年_手入力 = "";
        public string 待機班_出動指示_月_手入力 = "";
        public string 待機班_出動指示_日_手入力 = "";
        public string 待機班_出動指示_時_手入力 = "";
        public string 待機班_出動指示_分_手入力 = "";
        public string 待機班_出動報告時間_時_手入力 = "";
        public string 待機班_出動報告時間_分_手入力 = "";
        public string 待機班_現場到着時間_時_手入力 = "";
        public string 待機班_現場到着時間_分_手入力 = "";
        public string 待機班_完了報告時間_時_手入力 = "";
        public string 待機班_完了報告時間_分_手入力 = "";
        public string 待機班_移動時間_時間_手入力 = "";
        public string 待機班_移動時間_分_手入力 = "";
        public string 待機班_控除時間_時間_手入力 = "";
        public string 待機班_控除時間_分_手入力 = "";
        public string 待機班_超勤控除時間_時間_手入力 = "";
        public string 待機班_超勤控除時間_分_手入力 = "";
        public string 待機班_人員_手入力 = "";
        /// <summary>
        /// An index from 0 to 2 into the standby vehicle sets, read only in standby mode.
        /// </summary>
        public int 出動車両_code;
        public string 汚水ます状況調査工_昼_手入力 = "";
        public string 汚水ます状況調査工_夜_手入力 = "";
        public string 取付管洗浄工_昼_手入力 = "";
        public string 取付管洗浄工_夜_手入力 = "";
        /// <summary>
        /// Read only when the standby dispatch year is empty.
        /// </summary>
        public string 待機班外_出動指示_年_手入力 = "";
        public string 待機班外_出動指示_月_手入力 = "";
        public string 待機班外_出動指示_日_手入力 = "";
        public string 待機班外_出動指示_時_手入力 = "";
        public string 待機班外_出動指示_分_手入力 = "";
        public string 待機班外_出動報告時間_時_手入力 = "";
        public string 待機班外_出動報告時間_分_手入力 = "";
        public string 待機班外_現場到着時間_時_手入力 = "";
        public string 待機班外_現場到着時間_分_手入力 = "";
        public string 待機班外_完了報告時間_時_手入力 = "";
        public string 待機班外_完了報告時間_分_手入力 = "";
        public string 待機班外_移動時間_時間_手入力 = "";
        public string 待機班外_移動時間_分_手入力 = "";
        public string 待機班外_控除時間_時間_手入力 = "";
        public string 待機班外_控除時間_分_手入力 = "";
        public string 待機班外_超勤控除時間_時間_手入力 = "";
        public string 待機班外_超勤控除時間_分_手入力 = "";
        public string 待機班外_人員_手入力 = "";
        public string 迅速_本管確認_昼_手入力 = "";
        public string 迅速_本管確認_夜_手入力 = "";
        public string 迅速_取付管確認_昼_手入力 = "";
        public string 迅速_取付管確認_夜_手入力 = "";
        public string 緊急_本管確認_昼_手入力 = "";
        public string 緊急_本管確認_夜_手入力 = "";
        public string 緊急_取付管確認_昼_手入力 = "";
        public string 緊急_取付管確認_夜_手入力 = "";
        /// <summary>
        /// The quantity is trimmed for printing but the head count is not; blank pairs still print,
        /// as in "昼 2×3 深夜 ×".
        /// </summary>
        public string 交通誘導員B_昼数量_手入力 = "";
        public string 交通誘導員B_昼人数_手入力 = "";
        public string 交通誘導員B_深夜数量_手入力 = "";
        public string 交通誘導員B_深夜人数_手入力 = "";
        public string 交通誘導員A_昼数量_手入力 = "";
        public string 交通誘導員A_昼人数_手入力 = "";
        public string 交通誘導員A_深夜数量_手入力 = "";
        public string 交通誘導員A_深夜人数_手入力 = "";
        public string 土のう設置工_昼数量_手入力 = "";
        public string 土のう設置工_深夜数量_手入力 = "";
        public string 仮締切排水工_昼数量_手入力 = "";
        public string 仮締切排水工_深夜数量_手入力 = "";
        public string 換気設備工_昼数量_手入力 = "";
        public string 換気設備工_深夜数量_手入力 = "";
        public string 保安要員使用人数_手入力 = "";
        public string 記事_手入力 = "";
        /// <summary>
        /// Each non-empty quantity lists the material on the 処理票; an empty value means the material
        /// was not used.
        /// </summary>
        public string 材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力 = "";
        public string 材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力 = "";
        public string 材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力 = "";
        public string 材料費_汚水桝鉄蓋内径50_手入力 = "";
        public string 材料費_人孔ｺﾝｸﾘ蓋内径60_手入力 = "";
        public string 材料費_クラッシャランC40_手入力 = "";
        public string 材料費_クラッシャランRC40_手入力 = "";
        public string 材料費_しゃ断層用砂_手入力 = "";
        public string 材料費_スミチオン乳剤_手入力 = "";
        public string 材料費_クレゾール_手入力 = "";
        public string 材料費_土のう袋_手入力 = "";
        public string 材料費_常温合材_手入力 = "";
        /// <summary>
        /// Printed under its own 苦情事故等の報告 label, not in the material list.
        /// </summary>
        public string 材料費_苦情事故等の報告_手入力 = "";
        /// <summary>
        /// The 西新宿対応 fields are saved and loaded like the rest; insert takes 作業番号_西新宿対応 when its
        /// flag argument is set.
        /// </summary>
        public bool 西新宿対応_FLG;
        public string 作業番号_西新宿対応 = "";
        public string 作業通報番号_西新宿対応 = "";
        public string 仮番号_西新宿対応 = "";
        public bool 作業区分_昼_西新宿対応;
        public bool 作業区分_夜_西新宿対応;
        public string 出動指示_年_西新宿対応 = "";
        public string 出動指示_月_西新宿対応 = "";
        public string 出動指示_日_西新宿対応 = "";
        public string 出動指示_時_西新宿対応 = "";
        public string 出動指示_分_西新宿対応 = "";
        public string 完了報告_時_西新宿対応 = "";
        public string 完了報告_分_西新宿対応 = "";
        /// <summary>
        /// An int field, so it is stored as text and read back with Convert.ToInt32.
        /// </summary>
        public int 出動形態_西新宿対応;
        public string 施工会社_西新宿対応 = "";
        public string 現場責任者名_西新宿対応 = "";
        public string 代表取締役名_西新宿対応 = "";
        public string 代表理事名_西新宿対応 = "";
        public string 普通作業員_西新宿対応 = "";
        public string 交通誘導員_西新宿対応 = "";
        public string ライトバン_西新宿対応 = "";
        public bool 警報_大雨_注意報_西新宿対応;
        public bool 警報_大雨_警報_西新宿対応;
        public bool 警報_雷_注意報_西新宿対応;
        public bool 警報_雷_警報_西新宿対応;
        public bool 警報_洪水_注意報_西新宿対応;
        public bool 警報_洪水_警報_西新宿対応;
        public string 対応方法手入力_西新宿対応 = "";
        public string 状況_西新宿対応 = "";
        public string 記事_西新宿対応 = "";

        #region 明細
        /// <summary>
        /// 時間管理表 reads the team lists k1 to k5 with jt1 to jt5 at the same row index.
        /// </summary>
        public C工事内容_1班一覧 k1 = new();
        public C工事内容_2班一覧 k2 = new();
        public C工事内容_3班一覧 k3 = new();
        public C工事内容_4班一覧 k4 = new();
        public C工事内容_5班一覧 k5 = new();
        public C時間管理_待機車両_1班一覧 jt1 = new();
        public C時間管理_待機車両_2班一覧 jt2 = new();
        public C時間管理_待機車両_3班一覧 jt3 = new();
        public C時間管理_待機車両_4班一覧 jt4 = new();
        public C時間管理_待機車両_5班一覧 jt5 = new();
        /// <summary>
        /// Row j pairs with label j in CExOut.出動車両班外名称, for all 30 rows.
        /// </summary>
        public C待機班外出動車両一覧 ts = new();
        public C自由入力待機班一覧 th = new();
        public C自由入力待機班外出動一覧 tgs = new();
        public C自由入力待機班外待機一覧 tgt = new();
        /// <summary>
        /// ir and gbs are saved with the case by inp保存, and Read_ir and Read_gbs replace them from
        /// the text files.
        /// </summary>
        public C依頼者一覧 ir = new();
        public C現場責任者一覧 gbs = new();
        #endregion

        /// <summary>
        /// デフォルトデータ作成で書き出す項目を初期値に戻す
        /// </summary>
        public void Clearデフォルトデータ参照()
        {
            // Resets the case, client, company and date fields; the other flags, times, materials
            // and all lists keep their values.
            出張所_code = 0;
            作業番号_手入力 = "";
            作業通報番号_手入力 = "";
            仮番号_手入力 = "";
            作業区分_昼間_FLG = false;
            作業区分_深夜間_FLG = false;
            依頼者1_手入力 = "";
            依頼者2_手入力 = "";
            依頼者連絡先_手入力 = "";
            作業場所_手入力 = "";
            住宅図1_手入力 = "";
            住宅図2_手入力 = "";
            住宅図3_手入力 = "";
            会社番号_手入力 = "";
            施工会社_手入力 = "";
            現場責任者名_手入力 = "";
            代表取締役_手入力 = "";
            TEL_手入力 = "";
            代表理事名_手入力 = "";
            着手年月日_年_手入力 = "";
            着手年月日_月_手入力 = "";
            着手年月日_日_手入力 = "";
            竣工年月日_年_手入力 = "";
            竣工年月日_月_手入力 = "";
            竣工年月日_日_手入力 = "";
            施工会社_西新宿対応 = "";
            現場責任者名_西新宿対応 = "";
            代表取締役名_西新宿対応 = "";
            代表理事名_西新宿対応 = "";
        }
    }

    #region 明細の行
    public class C工事内容
    {
        /// <summary>
        /// A CODE from M_CB_01_待機状況; 0 with both times blank marks the row as unused in 時間管理表.
        /// </summary>
        public int 待機状況_code;
        public string 開始時刻_手入力 = "", 終了時刻_手入力 = "", 待機場所_手入力 = "", 備考1_手入力 = "", 備考2_手入力 = "";
    }

    public class C時間管理_待機車両
    {
        /// <summary>
        /// Printed as typed in the 台数 column of 時間管理表.
        /// </summary>
        public string 台数 = "";
    }

    public class C待機班外出動車両
    {
        /// <summary>
        /// A non-empty 処理票印刷用_手入力 puts the vehicle on the 処理票 list.
        /// </summary>
        public string 単価計算用_手入力 = "", 処理票印刷用_手入力 = "";
    }

    public class C自由入力
    {
        public string 昼間計算値_手入力 = "", 昼間精算値_手入力 = "", 深夜間計算値_手入力 = "", 深夜間精算値_手入力 = "";
    }

    public class C自由入力待機班外待機
    {
        public string 昼間精算値_手入力 = "", 深夜間精算値_手入力 = "";
    }

    public class C依頼者
    {
        public string 依頼者1_手入力 = "", 依頼者2_手入力 = "", 依頼者連絡先_手入力 = "";
    }

    public class C現場責任者
    {
        public string 現場責任者_手入力 = "";
    }

    public class C完了届
    {
        public string 名称_手入力 = "", 形状_手入力 = "", 単位_手入力 = "", 数量_手入力 = "", 人数_手入力 = "", 単価_手入力 = "", 金額_手入力 = "",
            施工区分_手入力 = "", 単価番号_手入力 = "", メンテコード = "";
    }
    #endregion

    #region 明細（画面のグリッドと同じ行数で作成）
    static class 一覧
    {
        /// <summary>
        /// Returns 行数 fresh rows so that grid code can index them at once; 0 gives an empty list.
        /// </summary>
        public static List<T> 作成<T>(int 行数) where T : new()
        {
            List<T> list = new();
            for (int i = 0; i < 行数; i++) list.Add(new T());
            return list;
        }
    }

    public class C工事内容_1班一覧
    {
        /// <summary>
        /// Starts with 100 blank rows; the Add method appends one more with no upper limit.
        /// </summary>
        public List<C工事内容> C工事内容_1班list = 一覧.作成<C工事内容>(100);
        public void C工事内容_1班listAdd() => C工事内容_1班list.Add(new C工事内容());
    }

    public class C工事内容_2班一覧
    {
        public List<C工事内容> C工事内容_2班list = 一覧.作成<C工事内容>(100);
        public void C工事内容_2班listAdd() => C工事内容_2班list.Add(new C工事内容());
    }

    public class C工事内容_3班一覧
    {
        public List<C工事内容> C工事内容_3班list = 一覧.作成<C工事内容>(100);
        public void C工事内容_3班listAdd() => C工事内容_3班list.Add(new C工事内容());
    }

    public class C工事内容_4班一覧
    {
        public List<C工事内容> C工事内容_4班list = 一覧.作成<C工事内容>(100);
        public void C工事内容_4班listAdd() => C工事内容_4班list.Add(new C工事内容());
    }

    public class C工事内容_5班一覧
    {
        public List<C工事内容> C工事内容_5班list = 一覧.作成<C工事内容>(100);
        public void C工事内容_5班listAdd() => C工事内容_5班list.Add(new C工事内容());
    }

    public class C時間管理_待機車両_1班一覧
    {
        /// <summary>
        /// Must hold at least as many rows as the 1班 work list, since 時間管理表 reads it by the same
        /// index.
        /// </summary>
        public List<C時間管理_待機車両> C時間管理_待機車両_1班list = 一覧.作成<C時間管理_待機車両>(100);
        public void C時間管理_待機車両_1班listAdd() => C時間管理_待機車両_1班list.Add(new C時間管理_待機車両());
    }

    public class C時間管理_待機車両_2班一覧
    {
        public List<C時間管理_待機車両> C時間管理_待機車両_2班list = 一覧.作成<C時間管理_待機車両>(100);
        public void C時間管理_待機車両_2班listAdd() => C時間管理_待機車両_2班list.Add(new C時間管理_待機車両());
    }

    public class C時間管理_待機車両_3班一覧
    {
        public List<C時間管理_待機車両> C時間管理_待機車両_3班list = 一覧.作成<C時間管理_待機車両>(100);
        public void C時間管理_待機車両_3班listAdd() => C時間管理_待機車両_3班list.Add(new C時間管理_待機車両());
    }

    public class C時間管理_待機車両_4班一覧
    {
        public List<C時間管理_待機車両> C時間管理_待機車両_4班list = 一覧.作成<C時間管理_待機車両>(100);
        public void C時間管理_待機車両_4班listAdd() => C時間管理_待機車両_4班list.Add(new C時間管理_待機車両());
    }

    public class C時間管理_待機車両_5班一覧
    {
        public List<C時間管理_待機車両> C時間管理_待機車両_5班list = 一覧.作成<C時間管理_待機車両>(100);
        public void C時間管理_待機車両_5班listAdd() => C時間管理_待機車両_5班list.Add(new C時間管理_待機車両());
    }

    public class C待機班外出動車両一覧
    {
        /// <summary>
        /// Holds 30 rows to line up with the 30 labels in CExOut.出動車両班外名称; InpSetInpV reads indices
        /// 0 to 29 directly, so fewer rows would throw.
        /// </summary>
        public List<C待機班外出動車両> C待機班外出動車両list = 一覧.作成<C待機班外出動車両>(30);
        public void C待機班外出動車両listAdd() => C待機班外出動車両list.Add(new C待機班外出動車両());
    }

    public class C自由入力待機班一覧
    {
        public List<C自由入力> C自由入力待機班list = 一覧.作成<C自由入力>(8);
        public void C自由入力待機班listAdd() => C自由入力待機班list.Add(new C自由入力());
    }

    public class C自由入力待機班外出動一覧
    {
        public List<C自由入力> C自由入力待機班外出動list = 一覧.作成<C自由入力>(28);
        public void C自由入力待機班外出動listAdd() => C自由入力待機班外出動list.Add(new C自由入力());
    }

    public class C自由入力待機班外待機一覧
    {
        public List<C自由入力待機班外待機> C自由入力待機班外待機list = 一覧.作成<C自由入力待機班外待機>(28);
        public void C自由入力待機班外待機listAdd() => C自由入力待機班外待機list.Add(new C自由入力待機班外待機());
    }

    public class C依頼者一覧
    {
        /// <summary>
        /// Starts empty and is filled by Read_ir.
        /// </summary>
        public List<C依頼者> C依頼者list = 一覧.作成<C依頼者>(0);
        public void C依頼者listAdd() => C依頼者list.Add(new C依頼者());
    }

    public class C現場責任者一覧
    {
        public List<C現場責任者> C現場責任者list = 一覧.作成<C現場責任者>(0);
        public void C現場責任者listAdd() => C現場責任者list.Add(new C現場責任者());
    }

    public class C完了届一覧
    {
        /// <summary>
        /// Starts empty; insert and 内訳表 walk it in order, and its index becomes the 行 column of
        /// T_使用単価.
        /// </summary>
        public List<C完了届> C完了届list = 一覧.作成<C完了届>(0);
        public void C完了届listAdd() => C完了届list.Add(new C完了届());
    }
    #endregion
}
