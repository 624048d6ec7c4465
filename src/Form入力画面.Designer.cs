using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace 故障処理作業
{
    partial class Form入力画面
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コントロール
        private MenuStrip menuStrip1 = new();
        private CheckBox cb西新宿対応 = new() { Text = "西新宿対応" };
        private TabControl tb1班 = new();
        private TabPage tp基本情報 = new() { Text = "基本情報" }, tp作業内容 = new() { Text = "作業内容" }, tp待機班 = new() { Text = "待機班" },
            tp待機班外 = new() { Text = "待機班外" }, tp数量材料 = new() { Text = "数量・材料" }, tp時間管理 = new() { Text = "時間管理" },
            tp西新宿対応 = new() { Text = "西新宿対応", Name = "tp西新宿対応" };

        // 基本情報
        private ComboBox cb出張所 = new() { DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox tx作業番号 = new(), tx作業通報番号 = new(), tx仮番号 = new(), tx依頼者1 = new(), tx依頼者2 = new(), tx依頼者連絡先 = new(),
            tx作業場所 = new(), tx住宅図1 = new(), tx住宅図2 = new(), tx住宅図3 = new(), tx会社番号 = new(), tx施工会社 = new(), tx現場責任者名 = new(),
            tx代表取締役 = new(), txTEL = new(), tx代表理事名 = new(), tx着手年月日_年 = new(), tx着手年月日_月 = new(), tx着手年月日_日 = new(),
            tx竣工年月日_年 = new(), tx竣工年月日_月 = new(), tx竣工年月日_日 = new();
        private CheckBox cb作業区分_昼間 = new() { Text = "昼間" }, cb作業区分_深夜間 = new() { Text = "深夜間" };

        // 作業内容
        private CheckBox cb施設名_本管 = new() { Text = "本管" }, cb施設名_人孔 = new() { Text = "人孔" }, cb施設名_桝 = new() { Text = "桝" },
            cb施設名_取付管 = new() { Text = "取付管" }, cb施設名_その他 = new() { Text = "その他" },
            cb結果_完了 = new() { Text = "完了" }, cb結果_処理不能 = new() { Text = "処理不能" }, cb結果_調査必要 = new() { Text = "調査必要" },
            cb本管洗浄 = new() { Text = "本管洗浄" }, cb人孔洗浄 = new() { Text = "人孔洗浄" }, cb取付管ツマリ = new() { Text = "取付管ツマリ" },
            cb取付管洗浄 = new() { Text = "取付管洗浄" }, cb蓋ガタツキ補修 = new() { Text = "蓋ガタツキ補修" }, cb人孔蓋取替 = new() { Text = "人孔蓋取替" },
            cb桝蓋取替 = new() { Text = "桝蓋取替" }, cb道路陥没仮埋め = new() { Text = "道路陥没仮埋め" }, cb現場保安措置 = new() { Text = "現場保安措置" },
            cb臭気 = new() { Text = "臭気" }, cb消毒防虫駆除 = new() { Text = "消毒・防虫駆除" }, cb特別施設 = new() { Text = "特別施設" },
            cb現場確認_機械 = new() { Text = "機械" }, cb現場確認_車上 = new() { Text = "車上" }, cb現場確認_分水 = new() { Text = "分水" },
            cb現場確認_吐水 = new() { Text = "吐水" }, cb現場確認_集中豪雨 = new() { Text = "集中豪雨" }, cbその他 = new() { Text = "その他" },
            cb種類_土砂 = new() { Text = "土砂" }, cb種類_ラード等 = new() { Text = "ラード等" }, cb種類_モルタル等 = new() { Text = "モルタル等" };
        private TextBox tx施設名その他名称 = new(), tx対応方法_内径 = new(), tx対応方法_延長 = new(), tx対応方法_スパン = new(), tx対応方法_口径 = new(),
            tx対応方法_か所 = new(), tx対応方法_記事 = 複数行(), tx状況内容 = 複数行(), tx特別施設 = new(), txその他 = new(), txカメラ実施 = new(),
            tx土砂等 = new(), tx記事 = 複数行(), tx苦情報告 = 複数行(), tx保安要員使用人数 = new();

        // 待機班
        private Panel pn出動タイプ = new(), pn出動車両 = new(), pnコメント = new() { Visible = false };
        private RadioButton rb平日昼 = new() { Text = "平日昼" }, rb平日夜 = new() { Text = "平日夜" }, rb休日 = new() { Text = "休日" },
            rb2t高圧洗浄車トラック = new() { Text = "2t高圧洗浄車＋2tﾄﾗｯｸ" }, rb2t高圧洗浄車 = new() { Text = "2t高圧洗浄車のみ" }, rb2tトラック = new() { Text = "2tﾄﾗｯｸのみ" };
        private TextBox tx出動指示_年 = new(), tx出動指示_月 = new(), tx出動指示_日 = new(), tx出動指示_時 = new(), tx出動指示_分 = new(),
            tx出動報告時間_時 = new(), tx出動報告時間_分 = new(), tx現場到着時間_時 = new(), tx現場到着時間_分 = new(), tx完了報告時間_時 = new(),
            tx完了報告時間_分 = new(), tx移動時間_時間 = new(), tx移動時間_分 = new(), tx控除時間_時間 = new(), tx控除時間_分 = new(),
            tx超勤控除時間_時間 = new(), tx超勤控除時間_分 = new(), tx人員 = new(), tx汚水ます状況調査工_昼 = new(), tx汚水ます状況調査工_夜 = new(),
            tx取付管洗浄工_昼 = new(), tx取付管洗浄工_夜 = new();
        private Label lb控除時間1_1 = new() { AutoSize = true }, lb控除時間1_2 = new() { AutoSize = true }, lb控除時間2_1 = new() { AutoSize = true }, lb控除時間2_2 = new() { AutoSize = true };
        private Button bt時間計算開始 = new() { Text = "時間計算開始" }, bt時間計算開始2 = new() { Text = "時間計算開始" };
        private RichTextBox tx時間計算結果1 = new(), tx時間計算結果2 = new(), tx時間計算結果3 = new(),
            tx時間計算結果1_班外 = new(), tx時間計算結果2_班外 = new(), tx時間計算結果3_班外 = new();
        private DataGridView dgv自由入力待機班, dgv出動車両_班外, dgv自由入力班外_出動, dgv自由入力班外_待機;

        // 待機班外
        private TextBox tx出動指示_年_班外 = new(), tx出動指示_月_班外 = new(), tx出動指示_日_班外 = new(), tx出動指示_時_班外 = new(), tx出動指示_分_班外 = new(),
            tx出動報告時間_時_班外 = new(), tx出動報告時間_分_班外 = new(), tx現場到着時間_時_班外 = new(), tx現場到着時間_分_班外 = new(),
            tx完了報告時間_時_班外 = new(), tx完了報告時間_分_班外 = new(), tx移動時間_時間_班外 = new(), tx移動時間_分_班外 = new(),
            tx控除時間_時間_班外 = new(), tx控除時間_分_班外 = new(), tx超勤控除時間_時間_班外 = new(), tx超勤控除時間_分_班外 = new(), tx人員_班外 = new();

        // 数量・材料
        private TextBox tx迅速_本管確認_昼 = new(), tx迅速_本管確認_夜 = new(), tx迅速_取付管確認_昼 = new(), tx迅速_取付管確認_夜 = new(),
            tx緊急_本管確認_昼 = new(), tx緊急_本管確認_夜 = new(), tx緊急_取付管確認_昼 = new(), tx緊急_取付管確認_夜 = new(),
            tx交通誘導員B_昼数量 = new(), tx交通誘導員B_昼人数 = new(), tx交通誘導員B_深夜数量 = new(), tx交通誘導員B_深夜人数 = new(),
            tx交通誘導員A_昼数量 = new(), tx交通誘導員A_昼人数 = new(), tx交通誘導員A_深夜数量 = new(), tx交通誘導員A_深夜人数 = new(),
            tx土のう設置工_昼数量 = new(), tx土のう設置工_深夜数量 = new(), tx仮締切排水工_昼数量 = new(), tx仮締切排水工_深夜数量 = new(),
            tx換気設備工_昼数量 = new(), tx換気設備工_深夜数量 = new(),
            tx材料費_汚水桝ｺﾝｸﾘ蓋幅30 = new(), tx材料費_汚水桝ｺﾝｸﾘ蓋幅35 = new(), tx材料費_汚水桝ｺﾝｸﾘ蓋内径50 = new(), tx材料費_汚水桝鉄蓋内径50 = new(),
            tx材料費_人孔ｺﾝｸﾘ蓋内径60 = new(), tx材料費_クラッシャランC40 = new(), tx材料費_クラッシャランRC40 = new(), tx材料費_しゃ断層用砂 = new(),
            tx材料費_スミチオン乳剤 = new(), tx材料費_クレゾール = new(), tx材料費_土のう袋 = new(), tx材料費_常温合材 = new();

        // 時間管理
        private Panel pn班 = new();
        private RadioButton rb1班 = new() { Text = "1班" }, rb2班 = new() { Text = "2班" }, rb3班 = new() { Text = "3班" }, rb4班 = new() { Text = "4班" }, rb5班 = new() { Text = "5班" };
        private DataGridView dgv工事内容1, dgv工事内容2, dgv工事内容3, dgv工事内容4, dgv工事内容5, dgv待機車両1, dgv待機車両2, dgv待機車両3, dgv待機車両4, dgv待機車両5;
        private Button bt計算開始 = new() { Text = "計算開始" }, bt印刷 = new() { Text = "印刷" };
        private RichTextBox tx時間管理_計算結果1 = new(), tx時間管理_計算結果2 = new();

        // 西新宿対応
        private TextBox tb作業番号_西新宿対応 = new(), tb作業通報番号_西新宿対応 = new(), tb仮番号_西新宿対応 = new(), tb出動指示_年_西新宿対応 = new(),
            tb出動指示_月_西新宿対応 = new(), tb出動指示_日_西新宿対応 = new(), tb出動指示_時_西新宿対応 = new(), tb出動指示_分_西新宿対応 = new(),
            tb完了報告_時_西新宿対応 = new(), tb完了報告_分_西新宿対応 = new(), tb施工会社_西新宿対応 = new(), tb現場責任者名_西新宿対応 = new(),
            tb代表取締役名_西新宿対応 = new(), tb代表理事名_西新宿対応 = new(), tb普通作業員_西新宿対応 = new(), tb交通誘導員_西新宿対応 = new(),
            tbライトバン_西新宿対応 = new(), tb対応方法手入力_西新宿対応 = 複数行(), tb状況_西新宿対応 = 複数行(), tb記事_西新宿対応 = 複数行();
        private CheckBox cb作業区分_昼_西新宿対応 = new() { Text = "昼" }, cb作業区分_夜_西新宿対応 = new() { Text = "夜" },
            cb警報_大雨_注意報_西新宿対応 = new() { Text = "注意報" }, cb警報_大雨_警報_西新宿対応 = new() { Text = "警報" },
            cb警報_雷_注意報_西新宿対応 = new() { Text = "注意報" }, cb警報_雷_警報_西新宿対応 = new() { Text = "警報" },
            cb警報_洪水_注意報_西新宿対応 = new() { Text = "注意報" }, cb警報_洪水_警報_西新宿対応 = new() { Text = "警報" };
        private ComboBox cbx出動形態_西新宿対応 = new() { DropDownStyle = ComboBoxStyle.DropDownList };
        private Label lb西新宿対応_時間 = new() { AutoSize = true };

        // ボタン
        private Button bt依頼者呼出 = new() { Text = "呼出" }, bt依頼者登録 = new() { Text = "登録" }, bt現場責任者呼出 = new() { Text = "呼出" },
            bt現場責任者登録 = new() { Text = "登録" }, bt現場責任者呼出_西新宿対応 = new() { Text = "呼出" }, bt現場責任者登録_西新宿対応 = new() { Text = "登録" },
            btデフォルト登録 = new() { Text = "デフォルト登録" }, btデフォルト登録_西新宿対応 = new() { Text = "デフォルト登録" },
            bt保存 = new() { Text = "保存" }, bt内訳書 = new() { Text = "内訳書" }, bt処理票 = new() { Text = "処理票" }, bt写真帳 = new() { Text = "写真帳" },
            btメール送信 = new() { Text = "メール送信" }, bt選任届印刷 = new() { Text = "選任届印刷" }, bt発生量報告書印刷 = new() { Text = "発生量報告書印刷" },
            bt終了 = new() { Text = "終了" };
        #endregion

        #region 配置の補助
        private Control _親;
        private int _x, _y;

        private static TextBox 複数行() => new() { Multiline = true, ScrollBars = ScrollBars.Vertical };

        private void ページ(Control 親, int x = 8, int y = 8)
        {
            _親 = 親;
            _x = x;
            _y = y;
        }

        private void 改行(int 高さ = 28)
        {
            _x = 8;
            _y += 高さ;
        }

        private T 置く<T>(T c, string 見出し = null, int 幅 = 40, int 高さ = 0) where T : Control
        {
            if (見出し != null)
            {
                Label lb = new() { Text = 見出し, AutoSize = true, Location = new Point(_x, _y + 4) };
                _親.Controls.Add(lb);
                _x += lb.PreferredWidth + 2;
            }
            c.Location = new Point(_x, _y);
            c.Width = c is CheckBox || c is RadioButton ? TextRenderer.MeasureText(c.Text, c.Font).Width + 24 : 幅;
            if (高さ > 0) c.Height = 高さ;
            _親.Controls.Add(c);
            _x += c.Width + 6;
            return c;
        }

        private void 時刻欄(string 見出し, TextBox 時, TextBox 分, string 単位 = "時")
        {
            置く(時, 見出し, 30);
            置く(分, 単位, 30);
            置く(new Label { AutoSize = true }, "分");
            改行();
        }

        private static DataGridView グリッド(string[] 列, int 行数, string[] 行見出し = null, int 見出し幅 = 60)
        {
            DataGridView dgv = new() { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersWidth = 見出し幅 };
            foreach (string 名 in 列)
            {
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = 名, Width = 80, SortMode = DataGridViewColumnSortMode.NotSortable });
            }
            dgv.RowCount = 行数;
            for (int i = 0; i < 行数; i++)
            {
                dgv.Rows[i].HeaderCell.Value = 行見出し == null ? (i + 1).ToString() : 行見出し[i];
            }
            return dgv;
        }

        private DataGridView 工事内容グリッド()
        {
            DataGridView dgv = new() { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersWidth = 20 };
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "No.", Width = 40, ReadOnly = true });
            dgv.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = "待機状況", Width = 80, CellTemplate = new C待機状況セル() });
            foreach (string 名 in new[] { "開始時刻", "終了時刻", "待機場所", "備考1", "備考2" })
            {
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = 名, Width = 80, SortMode = DataGridViewColumnSortMode.NotSortable });
            }
            dgv.RowCount = 100;
            for (int i = 0; i < 100; i++) dgv[0, i].Value = (i + 1).ToString();
            dgv.CellClick += dgv工事内容_CellClick;
            return dgv;
        }
        #endregion

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();

            #region メニュー
            ToolStripMenuItem ファイル = new("ファイル"), ヘルプ = new("ヘルプ");
            ファイル.DropDownItems.Add("新規作成", null, 新規作成ToolStripMenuItem_Click);
            ファイル.DropDownItems.Add("開く", null, 開くToolStripMenuItem_Click);
            ファイル.DropDownItems.Add("保存", null, 保存ToolStripMenuItem_Click);
            ファイル.DropDownItems.Add("終了", null, 終了ToolStripMenuItem_Click);
            ヘルプ.DropDownItems.Add("バージョン情報", null, バージョン情報ToolStripMenuItem_Click);
            menuStrip1.Items.AddRange(new ToolStripItem[] { ファイル, ヘルプ });
            #endregion

            ページ(this, 8, 30);
            置く(cb西新宿対応);
            tb1班.Location = new Point(8, 56);
            tb1班.Size = new Size(1000, 560);
            tb1班.TabPages.AddRange(new[] { tp基本情報, tp作業内容, tp待機班, tp待機班外, tp数量材料, tp時間管理, tp西新宿対応 });

            #region 基本情報
            ページ(tp基本情報);
            置く(cb出張所, "出張所", 120); 置く(tx作業番号, "作業番号", 80); 置く(tx作業通報番号, "作業通報番号", 80); 置く(tx仮番号, "仮番号", 80);
            置く(cb作業区分_昼間, "作業区分"); 置く(cb作業区分_深夜間); 改行();
            置く(tx依頼者1, "依頼者1", 160); 置く(tx依頼者2, "依頼者2", 160); 置く(tx依頼者連絡先, "連絡先", 120); 置く(bt依頼者呼出, null, 50); 置く(bt依頼者登録, null, 50); 改行();
            置く(tx作業場所, "作業場所", 400); 置く(tx住宅図1, "住宅図", 50); 置く(tx住宅図2, "-", 50); 置く(tx住宅図3, "-", 50); 改行();
            置く(tx会社番号, "会社番号", 80); 置く(tx施工会社, "施工会社", 200); 置く(txTEL, "TEL", 120); 改行();
            置く(tx代表取締役, "代表取締役", 140); 置く(tx代表理事名, "代表理事名", 140); 改行();
            置く(tx現場責任者名, "現場責任者名", 140); 置く(bt現場責任者呼出, null, 50); 置く(bt現場責任者登録, null, 50); 改行();
            置く(tx着手年月日_年, "着手年月日 令和", 30); 置く(tx着手年月日_月, "年", 30); 置く(tx着手年月日_日, "月", 30); 置く(new Label(), "日", 0); 改行();
            置く(tx竣工年月日_年, "竣工年月日 令和", 30); 置く(tx竣工年月日_月, "年", 30); 置く(tx竣工年月日_日, "月", 30); 置く(new Label(), "日", 0); 改行(40);
            置く(btデフォルト登録, null, 120);
            #endregion

            #region 作業内容
            ページ(tp作業内容);
            置く(cb施設名_本管, "施設名"); 置く(cb施設名_人孔); 置く(cb施設名_桝); 置く(cb施設名_取付管); 置く(cb施設名_その他); 置く(tx施設名その他名称, null, 160); 改行();
            置く(tx対応方法_内径, "対応方法 内径(mm)", 50); 置く(tx対応方法_延長, "総延長(m)", 50); 置く(tx対応方法_スパン, "スパン数", 50);
            置く(tx対応方法_口径, "口径(cm)", 50); 置く(tx対応方法_か所, "か所", 50); 改行();
            置く(tx対応方法_記事, "対応方法記事", 600, 40); 改行(46);
            置く(tx状況内容, "状況内容", 600, 40); 改行(46);
            置く(cb結果_完了, "結果"); 置く(cb結果_処理不能); 置く(cb結果_調査必要); 改行();
            置く(cb本管洗浄, "工事内容"); 置く(cb人孔洗浄); 置く(cb取付管ツマリ); 置く(cb取付管洗浄); 置く(cb蓋ガタツキ補修); 置く(cb人孔蓋取替); 改行();
            置く(cb桝蓋取替, "　　　　"); 置く(cb道路陥没仮埋め); 置く(cb現場保安措置); 置く(cb臭気); 置く(cb消毒防虫駆除); 置く(cb特別施設); 置く(tx特別施設, null, 120); 改行();
            置く(cb現場確認_機械, "現場確認"); 置く(cb現場確認_車上); 置く(cb現場確認_分水); 置く(cb現場確認_吐水); 置く(cb現場確認_集中豪雨); 置く(cbその他); 置く(txその他, null, 120); 改行();
            置く(txカメラ実施, "カメラ実施", 80); 置く(tx土砂等, "土砂等", 80); 置く(cb種類_土砂, "種類"); 置く(cb種類_ラード等); 置く(cb種類_モルタル等); 改行();
            置く(tx記事, "記事", 600, 40); 改行(46);
            置く(tx苦情報告, "苦情事故等の報告", 560, 40); 改行(46);
            置く(tx保安要員使用人数, "保安要員使用人数", 50);
            #endregion

            #region 待機班
            ページ(tp待機班);
            pn出動タイプ.SetBounds(8, 4, 260, 26);
            tp待機班.Controls.Add(pn出動タイプ);
            ページ(pn出動タイプ, 0, 0); 置く(rb平日昼); 置く(rb平日夜); 置く(rb休日);
            pnコメント.SetBounds(280, 4, 700, 24);
            pnコメント.Controls.Add(new Label { Text = "休日：控除時間①は最初の昼間、控除時間②は夜間から控除し、引ききれない分はその後の区間から控除します。", AutoSize = true });
            tp待機班.Controls.Add(pnコメント);
            ページ(tp待機班, 8, 36);
            置く(tx出動指示_年, "出動指示 令和", 30); 置く(tx出動指示_月, "年", 30); 置く(tx出動指示_日, "月", 30); 置く(tx出動指示_時, "日", 30); 置く(tx出動指示_分, "時", 30); 置く(new Label(), "分", 0); 改行();
            時刻欄("出動報告時間", tx出動報告時間_時, tx出動報告時間_分);
            時刻欄("現場到着時間", tx現場到着時間_時, tx現場到着時間_分);
            時刻欄("完了報告時間", tx完了報告時間_時, tx完了報告時間_分);
            置く(tx人員, "人員", 40);
            ページ(tp待機班, 540, 120);
            時刻欄("移動時間", tx移動時間_時間, tx移動時間_分, "時間");
            ページ(tp待機班, 540, 164); 置く(tx控除時間_時間, null, 30); 置く(tx控除時間_分, "時間", 30); 置く(new Label(), "分", 0);
            ページ(tp待機班, 540, 197); 置く(tx超勤控除時間_時間, null, 30); 置く(tx超勤控除時間_分, "時間", 30); 置く(new Label(), "分", 0);
            tp待機班.Controls.AddRange(new Control[] { lb控除時間1_1, lb控除時間1_2, lb控除時間2_1, lb控除時間2_2 });
            pn出動車両.SetBounds(8, 232, 500, 26);
            tp待機班.Controls.Add(pn出動車両);
            ページ(pn出動車両, 0, 0); 置く(rb2t高圧洗浄車トラック); 置く(rb2t高圧洗浄車); 置く(rb2tトラック);
            ページ(tp待機班, 8, 264);
            置く(tx汚水ます状況調査工_昼, "汚水ます状況調査工 昼", 40); 置く(tx汚水ます状況調査工_夜, "夜", 40);
            置く(tx取付管洗浄工_昼, "取付管洗浄工 昼", 40); 置く(tx取付管洗浄工_夜, "夜", 40); 置く(bt時間計算開始, null, 100); 改行(32);
            置く(tx時間計算結果1, null, 230, 100); 置く(tx時間計算結果2, null, 230, 100); 置く(tx時間計算結果3, null, 230, 100);
            dgv自由入力待機班 = グリッド(new[] { "昼間計算値", "昼間精算値", "深夜間計算値", "深夜間精算値" }, 8,
                new[] { "2t高圧洗浄車＋2tﾄﾗｯｸ", "2t高圧洗浄車のみ", "2tﾄﾗｯｸのみ", "超勤 2t高圧洗浄車＋2tﾄﾗｯｸ", "超勤 2t高圧洗浄車のみ", "超勤 2tﾄﾗｯｸのみ", "取付管洗浄 1本目", "取付管洗浄 2本目以降" }, 190);
            dgv自由入力待機班.SetBounds(8, 402, 540, 120);
            tp待機班.Controls.Add(dgv自由入力待機班);
            #endregion

            #region 待機班外
            ページ(tp待機班外);
            置く(tx出動指示_年_班外, "出動指示 令和", 30); 置く(tx出動指示_月_班外, "年", 30); 置く(tx出動指示_日_班外, "月", 30); 置く(tx出動指示_時_班外, "日", 30); 置く(tx出動指示_分_班外, "時", 30); 置く(new Label(), "分", 0); 改行();
            時刻欄("出動報告時間", tx出動報告時間_時_班外, tx出動報告時間_分_班外);
            時刻欄("現場到着時間", tx現場到着時間_時_班外, tx現場到着時間_分_班外);
            時刻欄("完了報告時間", tx完了報告時間_時_班外, tx完了報告時間_分_班外);
            時刻欄("移動時間", tx移動時間_時間_班外, tx移動時間_分_班外, "時間");
            時刻欄("控除時間（昼作業）", tx控除時間_時間_班外, tx控除時間_分_班外, "時間");
            時刻欄("超勤控除時間（夜作業）", tx超勤控除時間_時間_班外, tx超勤控除時間_分_班外, "時間");
            置く(tx人員_班外, "人員", 40); 置く(bt時間計算開始2, null, 100); 改行(32);
            置く(tx時間計算結果1_班外, null, 190, 90); 改行(96);
            置く(tx時間計算結果2_班外, null, 190, 90); 改行(96);
            置く(tx時間計算結果3_班外, null, 190, 90);
            string[] 車両 = CExOut.出動車両班外名称, 車両28 = Array.FindAll(車両, n => !n.StartsWith("【"));
            dgv出動車両_班外 = グリッド(new[] { "単価計算用", "処理票印刷用" }, 30, 車両, 120);
            dgv出動車両_班外.Rows[4].ReadOnly = true;
            dgv出動車両_班外.Rows[14].ReadOnly = true;
            dgv出動車両_班外.SetBounds(230, 8, 300, 514);
            dgv自由入力班外_出動 = グリッド(new[] { "昼間計算値", "昼間精算値", "深夜間計算値", "深夜間精算値" }, 28, 車両28, 100);
            dgv自由入力班外_出動.SetBounds(536, 8, 250, 514);
            dgv自由入力班外_待機 = グリッド(new[] { "昼間精算値", "深夜間精算値" }, 28, 車両28, 100);
            dgv自由入力班外_待機.SetBounds(792, 8, 196, 514);
            dgv自由入力班外_出動.Columns.Cast<DataGridViewColumn>().ToList().ForEach(c => c.Width = 60);
            dgv自由入力班外_待機.Columns.Cast<DataGridViewColumn>().ToList().ForEach(c => c.Width = 40);
            tp待機班外.Controls.AddRange(new Control[] { dgv出動車両_班外, dgv自由入力班外_出動, dgv自由入力班外_待機 });
            #endregion

            #region 数量・材料
            ページ(tp数量材料);
            置く(tx緊急_本管確認_昼, "緊急 本管確認 昼"); 置く(tx緊急_本管確認_夜, "夜"); 置く(tx緊急_取付管確認_昼, "緊急 取付管確認 昼"); 置く(tx緊急_取付管確認_夜, "夜"); 改行();
            置く(tx迅速_本管確認_昼, "迅速 本管確認 昼"); 置く(tx迅速_本管確認_夜, "夜"); 置く(tx迅速_取付管確認_昼, "迅速 取付管確認 昼"); 置く(tx迅速_取付管確認_夜, "夜"); 改行(36);
            置く(tx交通誘導員B_昼数量, "交通誘導員B 昼 数量"); 置く(tx交通誘導員B_昼人数, "人数"); 置く(tx交通誘導員B_深夜数量, "深夜 数量"); 置く(tx交通誘導員B_深夜人数, "人数"); 改行();
            置く(tx交通誘導員A_昼数量, "交通誘導員A 昼 数量"); 置く(tx交通誘導員A_昼人数, "人数"); 置く(tx交通誘導員A_深夜数量, "深夜 数量"); 置く(tx交通誘導員A_深夜人数, "人数"); 改行(36);
            置く(tx土のう設置工_昼数量, "土のう設置工 昼"); 置く(tx土のう設置工_深夜数量, "深夜"); 置く(tx仮締切排水工_昼数量, "仮締切排水工 昼"); 置く(tx仮締切排水工_深夜数量, "深夜");
            置く(tx換気設備工_昼数量, "換気設備工 昼"); 置く(tx換気設備工_深夜数量, "深夜"); 改行(36);
            置く(tx材料費_汚水桝ｺﾝｸﾘ蓋幅30, "材料費 汚水桝ｺﾝｸﾘ蓋 幅30"); 置く(tx材料費_汚水桝ｺﾝｸﾘ蓋幅35, "幅35"); 置く(tx材料費_汚水桝ｺﾝｸﾘ蓋内径50, "内径50");
            置く(tx材料費_汚水桝鉄蓋内径50, "汚水桝鉄蓋 内径50"); 置く(tx材料費_人孔ｺﾝｸﾘ蓋内径60, "人孔ｺﾝｸﾘ蓋 内径60"); 改行();
            置く(tx材料費_クラッシャランC40, "クラッシャラン C40"); 置く(tx材料費_クラッシャランRC40, "RC40"); 置く(tx材料費_しゃ断層用砂, "しゃ断層用砂");
            置く(tx材料費_スミチオン乳剤, "スミチオン乳剤"); 置く(tx材料費_クレゾール, "クレゾール"); 改行();
            置く(tx材料費_土のう袋, "土のう袋"); 置く(tx材料費_常温合材, "常温合材");
            #endregion

            #region 時間管理
            ページ(tp時間管理);
            pn班.SetBounds(8, 4, 300, 26);
            tp時間管理.Controls.Add(pn班);
            ページ(pn班, 0, 0); 置く(rb1班); 置く(rb2班); 置く(rb3班); 置く(rb4班); 置く(rb5班);
            DataGridView[] 工事内容 = { dgv工事内容1 = 工事内容グリッド(), dgv工事内容2 = 工事内容グリッド(), dgv工事内容3 = 工事内容グリッド(), dgv工事内容4 = 工事内容グリッド(), dgv工事内容5 = 工事内容グリッド() };
            DataGridView[] 待機車両 = { dgv待機車両1 = グリッド(new[] { "台数" }, 100), dgv待機車両2 = グリッド(new[] { "台数" }, 100), dgv待機車両3 = グリッド(new[] { "台数" }, 100),
                dgv待機車両4 = グリッド(new[] { "台数" }, 100), dgv待機車両5 = グリッド(new[] { "台数" }, 100) };
            for (int i = 0; i < 5; i++)
            {
                工事内容[i].SetBounds(8, 36, 560, 480);
                待機車両[i].SetBounds(574, 36, 150, 480);
                工事内容[i].Visible = 待機車両[i].Visible = i == 0;
                tp時間管理.Controls.Add(工事内容[i]);
                tp時間管理.Controls.Add(待機車両[i]);
            }
            ページ(tp時間管理, 734, 36);
            置く(bt計算開始, null, 100); 置く(bt印刷, null, 80); 改行(32); _x = 734;
            置く(tx時間管理_計算結果1, null, 120, 110); 置く(tx時間管理_計算結果2, null, 100, 110);
            #endregion

            #region 西新宿対応
            ページ(tp西新宿対応);
            置く(tb作業番号_西新宿対応, "作業番号", 80); 置く(tb作業通報番号_西新宿対応, "作業通報番号", 80); 置く(tb仮番号_西新宿対応, "仮番号", 80);
            置く(cb作業区分_昼_西新宿対応, "作業区分"); 置く(cb作業区分_夜_西新宿対応); 改行();
            置く(tb出動指示_年_西新宿対応, "出動指示 令和", 30); 置く(tb出動指示_月_西新宿対応, "年", 30); 置く(tb出動指示_日_西新宿対応, "月", 30);
            置く(tb出動指示_時_西新宿対応, "日", 30); 置く(tb出動指示_分_西新宿対応, "時", 30); 置く(new Label(), "分", 0); 改行();
            置く(tb完了報告_時_西新宿対応, "完了報告", 30); 置く(tb完了報告_分_西新宿対応, "時", 30); 置く(new Label(), "分", 0); 置く(lb西新宿対応_時間, null, 160); 改行();
            置く(cbx出動形態_西新宿対応, "出動形態", 120); 改行();
            置く(tb施工会社_西新宿対応, "施工会社", 200); 置く(tb代表取締役名_西新宿対応, "代表取締役名", 140); 置く(tb代表理事名_西新宿対応, "代表理事名", 140); 改行();
            置く(tb現場責任者名_西新宿対応, "現場責任者名", 140); 置く(bt現場責任者呼出_西新宿対応, null, 50); 置く(bt現場責任者登録_西新宿対応, null, 50);
            置く(btデフォルト登録_西新宿対応, null, 120); 改行();
            置く(tb普通作業員_西新宿対応, "普通作業員", 40); 置く(tb交通誘導員_西新宿対応, "交通誘導員", 40); 置く(tbライトバン_西新宿対応, "ライトバン", 40); 改行();
            置く(cb警報_大雨_注意報_西新宿対応, "大雨"); 置く(cb警報_大雨_警報_西新宿対応); 置く(cb警報_雷_注意報_西新宿対応, "雷"); 置く(cb警報_雷_警報_西新宿対応);
            置く(cb警報_洪水_注意報_西新宿対応, "洪水"); 置く(cb警報_洪水_警報_西新宿対応); 改行();
            置く(tb対応方法手入力_西新宿対応, "対応方法", 600, 50); 改行(56);
            置く(tb状況_西新宿対応, "状況", 600, 50); 改行(56);
            置く(tb記事_西新宿対応, "記事", 600, 50);
            #endregion

            ページ(this, 8, 624);
            foreach (Button bt in new[] { bt保存, bt内訳書, bt処理票, bt写真帳, btメール送信, bt選任届印刷, bt発生量報告書印刷, bt終了 }) 置く(bt, null, 110);

            #region イベント
            bt依頼者呼出.Click += bt依頼者呼出_Click;
            bt依頼者登録.Click += bt依頼者登録_Click;
            bt現場責任者呼出.Click += bt現場責任者呼出_Click;
            bt現場責任者登録.Click += bt現場責任者登録_Click;
            bt現場責任者呼出_西新宿対応.Click += bt現場責任者呼出_西新宿対応_Click;
            bt現場責任者登録_西新宿対応.Click += bt現場責任者登録_西新宿対応_Click;
            btデフォルト登録.Click += btデフォルト登録_Click;
            btデフォルト登録_西新宿対応.Click += btデフォルト登録_西新宿対応_Click;
            bt保存.Click += bt保存_Click;
            bt内訳書.Click += bt内訳書_Click;
            bt処理票.Click += bt処理票_Click;
            bt写真帳.Click += bt写真帳_Click;
            btメール送信.Click += btメール送信_Click;
            bt選任届印刷.Click += bt選任届印刷_Click;
            bt発生量報告書印刷.Click += bt発生量報告書印刷_Click;
            bt終了.Click += bt終了_Click;
            bt時間計算開始.Click += bt時間計算開始_Click;
            bt時間計算開始2.Click += bt時間計算開始2_Click;
            bt計算開始.Click += bt計算開始_Click;
            bt印刷.Click += bt印刷_Click;
            rb1班.CheckedChanged += rb1班_CheckedChanged;
            rb2班.CheckedChanged += rb2班_CheckedChanged;
            rb3班.CheckedChanged += rb3班_CheckedChanged;
            rb4班.CheckedChanged += rb4班_CheckedChanged;
            rb5班.CheckedChanged += rb5班_CheckedChanged;
            rb平日昼.CheckedChanged += rb平日昼_CheckedChanged;
            rb平日夜.CheckedChanged += rb平日夜_CheckedChanged;
            rb休日.CheckedChanged += rb休日_CheckedChanged;
            tx出動指示_分.Leave += tx出動指示_分_Leave;
            tx出動指示_時.TextChanged += tx出動指示_時_TextChanged;
            tx現場到着時間_分.Leave += tx現場到着時間_分_Leave;
            tx現場到着時間_時.Leave += tx現場到着時間_時_Leave;
            tx出動指示_分_班外.Leave += tx出動指示_分_班外_Leave;
            tx出動指示_時_班外.Leave += tx出動指示_時_班外_Leave;
            tx現場到着時間_分_班外.Leave += tx現場到着時間_分_班外_Leave;
            tx現場到着時間_時_班外.Leave += tx現場到着時間_時_班外_Leave;
            foreach (TextBox tb in new[] { tb出動指示_年_西新宿対応, tb出動指示_月_西新宿対応, tb出動指示_日_西新宿対応, tb出動指示_時_西新宿対応,
                tb出動指示_分_西新宿対応, tb完了報告_時_西新宿対応, tb完了報告_分_西新宿対応 }) tb.TextChanged += tb出動指示_完了報告_TextChanged;
            cb西新宿対応.CheckedChanged += cb西新宿対応_CheckedChanged;
            tb1班.Selecting += tb1班_Selecting;
            Load += Form入力画面_Load;
            FormClosing += Form入力画面_FormClosing;
            #endregion

            foreach (System.Reflection.FieldInfo f in GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
            {
                if (f.GetValue(this) is Control c && c.Name == "") c.Name = f.Name;
            }
            rb1班.Checked = true;
            Controls.Add(tb1班);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            ClientSize = new Size(1016, 660);
            Name = "Form入力画面";
            Text = Formタイトル_base;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
