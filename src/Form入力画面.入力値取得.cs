using System;
using System.Windows.Forms;

namespace 故障処理作業
{
    public partial class Form入力画面 : Form
    {
        /// <summary>
        /// Copies every control on the screen into the current report record, then rebuilds the
        /// record's display view from it. Text fields are stored as typed, except the hour and
        /// minute fields that pass through inp0埋め.
        /// </summary>
        void 入力値setInp()
        {
            // Every assignment below goes to this record. The view refresh at the end reads it
            // back.
            C故障処理作業Inp inp = App.dt.ks.inp;

            // Convert.ToInt32 turns a null SelectedValue into 0, so an empty office selection
            // stores code 0 instead of failing. A non-numeric value still throws.
            inp.出張所_code = Convert.ToInt32(cb出張所.SelectedValue);
            inp.作業番号_手入力 = this.tx作業番号.Text;
            inp.作業通報番号_手入力 = this.tx作業通報番号.Text;
            inp.仮番号_手入力 = this.tx仮番号.Text;
            inp.作業区分_昼間_FLG = this.cb作業区分_昼間.Checked;
            inp.作業区分_深夜間_FLG = this.cb作業区分_深夜間.Checked;
            inp.依頼者1_手入力 = this.tx依頼者1.Text;
            inp.依頼者2_手入力 = this.tx依頼者2.Text;
            inp.依頼者連絡先_手入力 = this.tx依頼者連絡先.Text;
            inp.作業場所_手入力 = this.tx作業場所.Text;
            inp.住宅図1_手入力 = this.tx住宅図1.Text;
            inp.住宅図2_手入力 = this.tx住宅図2.Text;
            inp.住宅図3_手入力 = this.tx住宅図3.Text;
            inp.会社番号_手入力 = this.tx会社番号.Text;
            inp.施工会社_手入力 = this.tx施工会社.Text;
            inp.現場責任者名_手入力 = this.tx現場責任者名.Text;
            inp.代表取締役_手入力 = this.tx代表取締役.Text;
            inp.TEL_手入力 = this.txTEL.Text;
            inp.代表理事名_手入力 = this.tx代表理事名.Text;
            inp.着手年月日_年_手入力 = this.tx着手年月日_年.Text;
            inp.着手年月日_月_手入力 = this.tx着手年月日_月.Text;
            inp.着手年月日_日_手入力 = this.tx着手年月日_日.Text;
            inp.竣工年月日_年_手入力 = this.tx竣工年月日_年.Text;
            inp.竣工年月日_月_手入力 = this.tx竣工年月日_月.Text;
            inp.竣工年月日_日_手入力 = this.tx竣工年月日_日.Text;
            inp.施設名_本管_FLG = this.cb施設名_本管.Checked;
            inp.施設名_人孔_FLG = this.cb施設名_人孔.Checked;
            inp.施設名_桝_FLG = this.cb施設名_桝.Checked;
            inp.施設名_取付管_FLG = this.cb施設名_取付管.Checked;
            inp.施設名_その他_FLG = this.cb施設名_その他.Checked;
            inp.施設名その他名称_手入力 = this.tx施設名その他名称.Text;
            inp.対応方法_内径_手入力 = this.tx対応方法_内径.Text;
            inp.対応方法_延長_手入力 = this.tx対応方法_延長.Text;
            inp.対応方法_スパン_手入力 = this.tx対応方法_スパン.Text;
            inp.対応方法_口径_手入力 = this.tx対応方法_口径.Text;
            inp.対応方法_か所_手入力 = this.tx対応方法_か所.Text;
            inp.対応方法_記事_手入力 = this.tx対応方法_記事.Text;
            inp.状況内容_手入力 = this.tx状況内容.Text;
            inp.結果_完了_FLG = this.cb結果_完了.Checked;
            inp.結果_処理不能_FLG = this.cb結果_処理不能.Checked;
            inp.結果_調査必要_FLG = this.cb結果_調査必要.Checked;
            inp.本管洗浄_FLG = this.cb本管洗浄.Checked;
            inp.人孔洗浄_FLG = this.cb人孔洗浄.Checked;
            inp.取付管ツマリ_FLG = this.cb取付管ツマリ.Checked;
            inp.取付管洗浄_FLG = this.cb取付管洗浄.Checked;
            inp.蓋ガタツキ補修_FLG = this.cb蓋ガタツキ補修.Checked;
            inp.人孔蓋取替_FLG = this.cb人孔蓋取替.Checked;
            inp.桝蓋取替_FLG = this.cb桝蓋取替.Checked;
            inp.道路陥没仮埋め_FLG = this.cb道路陥没仮埋め.Checked;
            inp.現場保安措置_FLG = this.cb現場保安措置.Checked;
            inp.臭気_FLG = this.cb臭気.Checked;
            inp.消毒防虫駆除_FLG = this.cb消毒防虫駆除.Checked;
            inp.特別施設_FLG = this.cb特別施設.Checked;
            inp.特別施設名称_手入力 = this.tx特別施設.Text;
            inp.現場確認機械_FLG = this.cb現場確認_機械.Checked;
            inp.現場確認車上_FLG = this.cb現場確認_車上.Checked;
            inp.現場確認分水_FLG = this.cb現場確認_分水.Checked;
            inp.現場確認吐水_FLG = this.cb現場確認_吐水.Checked;
            inp.現場確認集中豪雨_FLG = this.cb現場確認_集中豪雨.Checked;
            inp.その他_FLG = this.cbその他.Checked;
            inp.その他名称_手入力 = this.txその他.Text;
            inp.カメラ実施_手入力 = this.txカメラ実施.Text;
            inp.土砂等_手入力 = this.tx土砂等.Text;
            inp.種類_土砂_FLG = this.cb種類_土砂.Checked;
            inp.種類_ラード等_FLG = this.cb種類_ラード等.Checked;
            inp.種類_モルタル等_FLG = this.cb種類_モルタル等.Checked;

            // Only the first two buttons are tested. Any other state, including no button checked,
            // is stored as code 2.
            if (this.rb平日昼.Checked)
            {
                inp.出動タイプ_code = 0;
            }
            else if (this.rb平日夜.Checked)
            {
                inp.出動タイプ_code = 1;
            }
            else
            {
                inp.出動タイプ_code = 2;
            }

            inp.待機班_出動指示_年_手入力 = this.tx出動指示_年.Text;
            inp.待機班_出動指示_月_手入力 = this.tx出動指示_月.Text;
            inp.待機班_出動指示_日_手入力 = this.tx出動指示_日.Text;
            // Only the hour and minute fields pass through inp0埋め. The year, month, day and 人員
            // fields are copied exactly as typed.
            inp.待機班_出動指示_時_手入力 = inp0埋め(this.tx出動指示_時.Text);
            inp.待機班_出動指示_分_手入力 = inp0埋め(this.tx出動指示_分.Text);
            inp.待機班_出動報告時間_時_手入力 = inp0埋め(this.tx出動報告時間_時.Text);
            inp.待機班_出動報告時間_分_手入力 = inp0埋め(this.tx出動報告時間_分.Text);
            inp.待機班_現場到着時間_時_手入力 = inp0埋め(this.tx現場到着時間_時.Text);
            inp.待機班_現場到着時間_分_手入力 = inp0埋め(this.tx現場到着時間_分.Text);
            inp.待機班_完了報告時間_時_手入力 = inp0埋め(this.tx完了報告時間_時.Text);
            inp.待機班_完了報告時間_分_手入力 = inp0埋め(this.tx完了報告時間_分.Text);
            inp.待機班_移動時間_時間_手入力 = inp0埋め(this.tx移動時間_時間.Text);
            inp.待機班_移動時間_分_手入力 = inp0埋め(this.tx移動時間_分.Text);
            inp.待機班_控除時間_時間_手入力 = inp0埋め(this.tx控除時間_時間.Text);
            inp.待機班_控除時間_分_手入力 = inp0埋め(this.tx控除時間_分.Text);
            inp.待機班_超勤控除時間_時間_手入力 = inp0埋め(this.tx超勤控除時間_時間.Text);
            inp.待機班_超勤控除時間_分_手入力 = inp0埋め(this.tx超勤控除時間_分.Text);
            inp.待機班_人員_手入力 = this.tx人員.Text;

            // This uses the same fallback as the dispatch type: when neither of the first two
            // buttons is checked, the code is 2.
            if (this.rb2t高圧洗浄車トラック.Checked)
            {
                inp.出動車両_code = 0;
            }
            else if (this.rb2t高圧洗浄車.Checked)
            {
                inp.出動車両_code = 1;
            }
            else
            {
                inp.出動車両_code = 2;
            }
            inp.汚水ます状況調査工_昼_手入力 = this.tx汚水ます状況調査工_昼.Text;
            inp.汚水ます状況調査工_夜_手入力 = this.tx汚水ます状況調査工_夜.Text;
            inp.取付管洗浄工_昼_手入力 = this.tx取付管洗浄工_昼.Text;
            inp.取付管洗浄工_夜_手入力 = this.tx取付管洗浄工_夜.Text;

            inp.待機班外_出動指示_年_手入力 = this.tx出動指示_年_班外.Text;
            inp.待機班外_出動指示_月_手入力 = this.tx出動指示_月_班外.Text;
            inp.待機班外_出動指示_日_手入力 = this.tx出動指示_日_班外.Text;
            inp.待機班外_出動指示_時_手入力 = inp0埋め(this.tx出動指示_時_班外.Text);
            inp.待機班外_出動指示_分_手入力 = inp0埋め(this.tx出動指示_分_班外.Text);
            inp.待機班外_出動報告時間_時_手入力 = inp0埋め(this.tx出動報告時間_時_班外.Text);
            inp.待機班外_出動報告時間_分_手入力 = inp0埋め(this.tx出動報告時間_分_班外.Text);
            inp.待機班外_現場到着時間_時_手入力 = inp0埋め(this.tx現場到着時間_時_班外.Text);
            inp.待機班外_現場到着時間_分_手入力 = inp0埋め(this.tx現場到着時間_分_班外.Text);
            inp.待機班外_完了報告時間_時_手入力 = inp0埋め(this.tx完了報告時間_時_班外.Text);
            inp.待機班外_完了報告時間_分_手入力 = inp0埋め(this.tx完了報告時間_分_班外.Text);
            inp.待機班外_移動時間_時間_手入力 = inp0埋め(this.tx移動時間_時間_班外.Text);
            inp.待機班外_移動時間_分_手入力 = inp0埋め(this.tx移動時間_分_班外.Text);
            inp.待機班外_控除時間_時間_手入力 = inp0埋め(this.tx控除時間_時間_班外.Text);
            inp.待機班外_控除時間_分_手入力 = inp0埋め(this.tx控除時間_分_班外.Text);
            inp.待機班外_超勤控除時間_時間_手入力 = inp0埋め(this.tx超勤控除時間_時間_班外.Text);
            inp.待機班外_超勤控除時間_分_手入力 = inp0埋め(this.tx超勤控除時間_分_班外.Text);
            inp.待機班外_人員_手入力 = this.tx人員_班外.Text;

            inp.迅速_本管確認_昼_手入力 = this.tx迅速_本管確認_昼.Text;
            inp.迅速_本管確認_夜_手入力 = this.tx迅速_本管確認_夜.Text;
            inp.迅速_取付管確認_昼_手入力 = this.tx迅速_取付管確認_昼.Text;
            inp.迅速_取付管確認_夜_手入力 = this.tx迅速_取付管確認_夜.Text;
            inp.緊急_本管確認_昼_手入力 = this.tx緊急_本管確認_昼.Text;
            inp.緊急_本管確認_夜_手入力 = this.tx緊急_本管確認_夜.Text;
            inp.緊急_取付管確認_昼_手入力 = this.tx緊急_取付管確認_昼.Text;
            inp.緊急_取付管確認_夜_手入力 = this.tx緊急_取付管確認_夜.Text;
            inp.交通誘導員B_昼数量_手入力 = this.tx交通誘導員B_昼数量.Text;
            inp.交通誘導員B_昼人数_手入力 = this.tx交通誘導員B_昼人数.Text;
            inp.交通誘導員B_深夜数量_手入力 = this.tx交通誘導員B_深夜数量.Text;
            inp.交通誘導員B_深夜人数_手入力 = this.tx交通誘導員B_深夜人数.Text;
            inp.交通誘導員A_昼数量_手入力 = this.tx交通誘導員A_昼数量.Text;
            inp.交通誘導員A_昼人数_手入力 = this.tx交通誘導員A_昼人数.Text;
            inp.交通誘導員A_深夜数量_手入力 = this.tx交通誘導員A_深夜数量.Text;
            inp.交通誘導員A_深夜人数_手入力 = this.tx交通誘導員A_深夜人数.Text;
            inp.土のう設置工_昼数量_手入力 = this.tx土のう設置工_昼数量.Text;
            inp.土のう設置工_深夜数量_手入力 = this.tx土のう設置工_深夜数量.Text;
            inp.仮締切排水工_昼数量_手入力 = this.tx仮締切排水工_昼数量.Text;
            inp.仮締切排水工_深夜数量_手入力 = this.tx仮締切排水工_深夜数量.Text;
            inp.換気設備工_昼数量_手入力 = this.tx換気設備工_昼数量.Text;
            inp.換気設備工_深夜数量_手入力 = this.tx換気設備工_深夜数量.Text;
            inp.保安要員使用人数_手入力 = this.tx保安要員使用人数.Text;
            inp.記事_手入力 = this.tx記事.Text;
            inp.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力 = this.tx材料費_汚水桝ｺﾝｸﾘ蓋幅30.Text;
            inp.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力 = this.tx材料費_汚水桝ｺﾝｸﾘ蓋幅35.Text;
            inp.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力 = this.tx材料費_汚水桝ｺﾝｸﾘ蓋内径50.Text;
            inp.材料費_汚水桝鉄蓋内径50_手入力 = this.tx材料費_汚水桝鉄蓋内径50.Text;
            inp.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力 = this.tx材料費_人孔ｺﾝｸﾘ蓋内径60.Text;
            inp.材料費_クラッシャランC40_手入力 = this.tx材料費_クラッシャランC40.Text;
            inp.材料費_クラッシャランRC40_手入力 = this.tx材料費_クラッシャランRC40.Text;
            inp.材料費_しゃ断層用砂_手入力 = this.tx材料費_しゃ断層用砂.Text;
            inp.材料費_スミチオン乳剤_手入力 = this.tx材料費_スミチオン乳剤.Text;
            inp.材料費_クレゾール_手入力 = this.tx材料費_クレゾール.Text;
            inp.材料費_土のう袋_手入力 = this.tx材料費_土のう袋.Text;
            inp.材料費_常温合材_手入力 = this.tx材料費_常温合材.Text;
            inp.材料費_苦情事故等の報告_手入力 = this.tx苦情報告.Text;

            //1班、2班、3班、4班、5班
            int r1;
            // This guard only makes element 0 exist. The loop below indexes the list by grid row,
            // so the list must already hold at least dgv工事内容1.RowCount elements before this method
            // runs.
            if (inp.k1.C工事内容_1班list.Count == 0)
            {
                inp.k1.C工事内容_1班listAdd();
            }

            // r1 is reset to 1 for every row, so grid column 0 is never read and columns 1 to 6
            // feed the six fields in the order written. Arguments are evaluated left to right, so
            // reordering these calls changes which column each field receives.
            for (int i = 0; i <= this.dgv工事内容1.RowCount - 1; i += 1)
            {
                r1 = 1;
                // The field is passed by ref, so whatever get_cb and get_tx write goes into the
                // list element itself, with no separate assignment.
                get_cb(this.dgv工事内容1, r1++, i, ref inp.k1.C工事内容_1班list[i].待機状況_code);
                get_tx(this.dgv工事内容1, r1++, i, ref inp.k1.C工事内容_1班list[i].開始時刻_手入力);
                get_tx(this.dgv工事内容1, r1++, i, ref inp.k1.C工事内容_1班list[i].終了時刻_手入力);
                get_tx(this.dgv工事内容1, r1++, i, ref inp.k1.C工事内容_1班list[i].待機場所_手入力);
                get_tx(this.dgv工事内容1, r1++, i, ref inp.k1.C工事内容_1班list[i].備考1_手入力);
                get_tx(this.dgv工事内容1, r1++, i, ref inp.k1.C工事内容_1班list[i].備考2_手入力);
            }

            // Teams 2 to 5 repeat the team 1 mapping, each with its own grid and list. The six
            // column reads must stay in step across all five teams.
            if (inp.k2.C工事内容_2班list.Count == 0)
            {
                inp.k2.C工事内容_2班listAdd();
            }

            for (int i = 0; i <= this.dgv工事内容2.RowCount - 1; i += 1)
            {
                r1 = 1;
                get_cb(this.dgv工事内容2, r1++, i, ref inp.k2.C工事内容_2班list[i].待機状況_code);
                get_tx(this.dgv工事内容2, r1++, i, ref inp.k2.C工事内容_2班list[i].開始時刻_手入力);
                get_tx(this.dgv工事内容2, r1++, i, ref inp.k2.C工事内容_2班list[i].終了時刻_手入力);
                get_tx(this.dgv工事内容2, r1++, i, ref inp.k2.C工事内容_2班list[i].待機場所_手入力);
                get_tx(this.dgv工事内容2, r1++, i, ref inp.k2.C工事内容_2班list[i].備考1_手入力);
                get_tx(this.dgv工事内容2, r1++, i, ref inp.k2.C工事内容_2班list[i].備考2_手入力);
            }

            if (inp.k3.C工事内容_3班list.Count == 0)
            {
                inp.k3.C工事内容_3班listAdd();
            }

            for (int i = 0; i <= this.dgv工事内容3.RowCount - 1; i += 1)
            {
                r1 = 1;
                get_cb(this.dgv工事内容3, r1++, i, ref inp.k3.C工事内容_3班list[i].待機状況_code);
                get_tx(this.dgv工事内容3, r1++, i, ref inp.k3.C工事内容_3班list[i].開始時刻_手入力);
                get_tx(this.dgv工事内容3, r1++, i, ref inp.k3.C工事内容_3班list[i].終了時刻_手入力);
                get_tx(this.dgv工事内容3, r1++, i, ref inp.k3.C工事内容_3班list[i].待機場所_手入力);
                get_tx(this.dgv工事内容3, r1++, i, ref inp.k3.C工事内容_3班list[i].備考1_手入力);
                get_tx(this.dgv工事内容3, r1++, i, ref inp.k3.C工事内容_3班list[i].備考2_手入力);
            }


            if (inp.k4.C工事内容_4班list.Count == 0)
            {
                inp.k4.C工事内容_4班listAdd();
            }

            for (int i = 0; i <= this.dgv工事内容4.RowCount - 1; i += 1)
            {
                r1 = 1;
                get_cb(this.dgv工事内容4, r1++, i, ref inp.k4.C工事内容_4班list[i].待機状況_code);
                get_tx(this.dgv工事内容4, r1++, i, ref inp.k4.C工事内容_4班list[i].開始時刻_手入力);
                get_tx(this.dgv工事内容4, r1++, i, ref inp.k4.C工事内容_4班list[i].終了時刻_手入力);
                get_tx(this.dgv工事内容4, r1++, i, ref inp.k4.C工事内容_4班list[i].待機場所_手入力);
                get_tx(this.dgv工事内容4, r1++, i, ref inp.k4.C工事内容_4班list[i].備考1_手入力);
                get_tx(this.dgv工事内容4, r1++, i, ref inp.k4.C工事内容_4班list[i].備考2_手入力);
            }

            if (inp.k5.C工事内容_5班list.Count == 0)
            {
                inp.k5.C工事内容_5班listAdd();
            }

            for (int i = 0; i <= this.dgv工事内容5.RowCount - 1; i += 1)
            {
                r1 = 1;
                get_cb(this.dgv工事内容5, r1++, i, ref inp.k5.C工事内容_5班list[i].待機状況_code);
                get_tx(this.dgv工事内容5, r1++, i, ref inp.k5.C工事内容_5班list[i].開始時刻_手入力);
                get_tx(this.dgv工事内容5, r1++, i, ref inp.k5.C工事内容_5班list[i].終了時刻_手入力);
                get_tx(this.dgv工事内容5, r1++, i, ref inp.k5.C工事内容_5班list[i].待機場所_手入力);
                get_tx(this.dgv工事内容5, r1++, i, ref inp.k5.C工事内容_5班list[i].備考1_手入力);
                get_tx(this.dgv工事内容5, r1++, i, ref inp.k5.C工事内容_5班list[i].備考2_手入力);
            }

            //1班、2班、3班、4班、5班
            int r;

            if (inp.jt1.C時間管理_待機車両_1班list.Count == 0)
            {
                inp.jt1.C時間管理_待機車両_1班listAdd();
            }

            // Each vehicle grid has a single value per row. r is reset to 0 each pass, so every
            // row reads column 0 into 台数.
            for (int i = 0; i <= this.dgv待機車両1.RowCount - 1; i += 1)
            {
                r = 0;
                get_tx(this.dgv待機車両1, r++, i, ref inp.jt1.C時間管理_待機車両_1班list[i].台数);
            }

            if (inp.jt2.C時間管理_待機車両_2班list.Count == 0)
            {
                inp.jt2.C時間管理_待機車両_2班listAdd();
            }

            for (int i = 0; i <= this.dgv待機車両2.RowCount - 1; i += 1)
            {
                r = 0;
                get_tx(this.dgv待機車両2, r++, i, ref inp.jt2.C時間管理_待機車両_2班list[i].台数);
            }

            if (inp.jt3.C時間管理_待機車両_3班list.Count == 0)
            {
                inp.jt3.C時間管理_待機車両_3班listAdd();
            }

            for (int i = 0; i <= this.dgv待機車両3.RowCount - 1; i += 1)
            {
                r = 0;
                get_tx(this.dgv待機車両3, r++, i, ref inp.jt3.C時間管理_待機車両_3班list[i].台数);
            }

            if (inp.jt4.C時間管理_待機車両_4班list.Count == 0)
            {
                inp.jt4.C時間管理_待機車両_4班listAdd();
            }

            for (int i = 0; i <= this.dgv待機車両4.RowCount - 1; i += 1)
            {
                r = 0;
                get_tx(this.dgv待機車両4, r++, i, ref inp.jt4.C時間管理_待機車両_4班list[i].台数);
            }

            if (inp.jt5.C時間管理_待機車両_5班list.Count == 0)
            {
                inp.jt5.C時間管理_待機車両_5班listAdd();
            }

            for (int i = 0; i <= this.dgv待機車両5.RowCount - 1; i += 1)
            {
                r = 0;
                get_tx(this.dgv待機車両5, r++, i, ref inp.jt5.C時間管理_待機車両_5班list[i].台数);
            }

            int r11;

            if (inp.ts.C待機班外出動車両list.Count == 0)
            {
                inp.ts.C待機班外出動車両listAdd();
            }

            // This loop and the three after it run a fixed count rather than the grid's RowCount:
            // 30 rows here, then 8, 28 and 28. Each grid needs at least that many rows and each
            // list that many elements, because the Count guard above each loop adds only one
            // element.
            for (int i = 0; i < 30; i++)
            {
                r11 = 0;
                get_tx(this.dgv出動車両_班外, r11++, i, ref inp.ts.C待機班外出動車両list[i].単価計算用_手入力);
                get_tx(this.dgv出動車両_班外, r11++, i, ref inp.ts.C待機班外出動車両list[i].処理票印刷用_手入力);
            }

            int r2;

            if (inp.th.C自由入力待機班list.Count == 0)
            {
                inp.th.C自由入力待機班listAdd();
            }

            for (int i = 0; i < 8; i++)
            {
                r2 = 0;
                get_tx(this.dgv自由入力待機班, r2++, i, ref inp.th.C自由入力待機班list[i].昼間計算値_手入力);
                get_tx(this.dgv自由入力待機班, r2++, i, ref inp.th.C自由入力待機班list[i].昼間精算値_手入力);
                get_tx(this.dgv自由入力待機班, r2++, i, ref inp.th.C自由入力待機班list[i].深夜間計算値_手入力);
                get_tx(this.dgv自由入力待機班, r2++, i, ref inp.th.C自由入力待機班list[i].深夜間精算値_手入力);
            }

            int r21;

            if (inp.tgs.C自由入力待機班外出動list.Count == 0)
            {
                inp.tgs.C自由入力待機班外出動listAdd();
            }

            for (int i = 0; i < 28; i++)
            {
                r21 = 0;
                get_tx(this.dgv自由入力班外_出動, r21++, i, ref inp.tgs.C自由入力待機班外出動list[i].昼間計算値_手入力);
                get_tx(this.dgv自由入力班外_出動, r21++, i, ref inp.tgs.C自由入力待機班外出動list[i].昼間精算値_手入力);
                get_tx(this.dgv自由入力班外_出動, r21++, i, ref inp.tgs.C自由入力待機班外出動list[i].深夜間計算値_手入力);
                get_tx(this.dgv自由入力班外_出動, r21++, i, ref inp.tgs.C自由入力待機班外出動list[i].深夜間精算値_手入力);
            }

            int r3;

            if (inp.tgt.C自由入力待機班外待機list.Count == 0)
            {
                inp.tgt.C自由入力待機班外待機listAdd();
            }

            // This grid supplies only 昼間精算値 and 深夜間精算値 from columns 0 and 1. The 計算値 columns read
            // from the other free-entry grids have no counterpart here.
            for (int i = 0; i < 28; i++)
            {
                r3 = 0;
                get_tx(this.dgv自由入力班外_待機, r3++, i, ref inp.tgt.C自由入力待機班外待機list[i].昼間精算値_手入力);
                get_tx(this.dgv自由入力班外_待機, r3++, i, ref inp.tgt.C自由入力待機班外待機list[i].深夜間精算値_手入力);
            }

            inp.西新宿対応_FLG = this.cb西新宿対応.Checked;
            inp.作業番号_西新宿対応 = this.tb作業番号_西新宿対応.Text;
            inp.作業通報番号_西新宿対応 = this.tb作業通報番号_西新宿対応.Text;
            inp.仮番号_西新宿対応 = this.tb仮番号_西新宿対応.Text;
            inp.作業区分_昼_西新宿対応 = this.cb作業区分_昼_西新宿対応.Checked;
            inp.作業区分_夜_西新宿対応 = this.cb作業区分_夜_西新宿対応.Checked;
            inp.出動指示_年_西新宿対応 = this.tb出動指示_年_西新宿対応.Text;
            inp.出動指示_月_西新宿対応 = this.tb出動指示_月_西新宿対応.Text;
            inp.出動指示_日_西新宿対応 = this.tb出動指示_日_西新宿対応.Text;
            // Unlike the standby-team times, these hour and minute fields do not pass through
            // inp0埋め and are stored as typed.
            inp.出動指示_時_西新宿対応 = this.tb出動指示_時_西新宿対応.Text;
            inp.出動指示_分_西新宿対応 = this.tb出動指示_分_西新宿対応.Text;
            inp.完了報告_時_西新宿対応 = this.tb完了報告_時_西新宿対応.Text;
            inp.完了報告_分_西新宿対応 = this.tb完了報告_分_西新宿対応.Text;
            // The direct (int) cast throws if SelectedValue is null or is not a boxed int. The
            // office code uses Convert.ToInt32 instead, which maps null to 0.
            inp.出動形態_西新宿対応 = (int)this.cbx出動形態_西新宿対応.SelectedValue;
            inp.施工会社_西新宿対応 = this.tb施工会社_西新宿対応.Text;
            inp.現場責任者名_西新宿対応 = this.tb現場責任者名_西新宿対応.Text;
            inp.代表取締役名_西新宿対応 = this.tb代表取締役名_西新宿対応.Text;
            inp.代表理事名_西新宿対応 = this.tb代表理事名_西新宿対応.Text;
            inp.普通作業員_西新宿対応 = this.tb普通作業員_西新宿対応.Text;
            inp.交通誘導員_西新宿対応 = this.tb交通誘導員_西新宿対応.Text;
            inp.ライトバン_西新宿対応 = this.tbライトバン_西新宿対応.Text;
            inp.警報_大雨_注意報_西新宿対応 = this.cb警報_大雨_注意報_西新宿対応.Checked;
            inp.警報_大雨_警報_西新宿対応 = this.cb警報_大雨_警報_西新宿対応.Checked;
            inp.警報_雷_注意報_西新宿対応 = this.cb警報_雷_注意報_西新宿対応.Checked;
            inp.警報_雷_警報_西新宿対応 = this.cb警報_雷_警報_西新宿対応.Checked;
            inp.警報_洪水_注意報_西新宿対応 = this.cb警報_洪水_注意報_西新宿対応.Checked;
            inp.警報_洪水_警報_西新宿対応 = this.cb警報_洪水_警報_西新宿対応.Checked;
            inp.対応方法手入力_西新宿対応 = this.tb対応方法手入力_西新宿対応.Text;
            inp.状況_西新宿対応 = this.tb状況_西新宿対応.Text;
            inp.記事_西新宿対応 = this.tb記事_西新宿対応.Text;

            // This call must stay last. The display view is built from inp, so a field assigned
            // after this point would not be reflected in it by this call.
            App.dt.ks.inpV.InpSetInpV(inp);
        }

    }
}
