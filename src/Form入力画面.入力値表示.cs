using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace 故障処理作業
{
    public partial class Form入力画面 : Form
    {
        private void InpSet入力値()
        {
            C故障処理作業Inp inp = App.dt.ks.inp;

            set_cb(cb出張所, inp.出張所_code, "M_CB_00_施工地域");
            tx作業番号.Text = inp.作業番号_手入力;
            tx作業通報番号.Text = inp.作業通報番号_手入力;
            tx仮番号.Text = inp.仮番号_手入力;

            cb作業区分_昼間.Checked = inp.作業区分_昼間_FLG;
            cb作業区分_深夜間.Checked = inp.作業区分_深夜間_FLG;

            tx依頼者1.Text = inp.依頼者1_手入力;
            tx依頼者2.Text = inp.依頼者2_手入力;
            tx依頼者連絡先.Text = inp.依頼者連絡先_手入力;

            tx作業場所.Text = inp.作業場所_手入力;
            tx住宅図1.Text = inp.住宅図1_手入力;
            tx住宅図2.Text = inp.住宅図2_手入力;
            tx住宅図3.Text = inp.住宅図3_手入力;

            tx会社番号.Text = inp.会社番号_手入力;
            tx施工会社.Text = inp.施工会社_手入力;
            tx現場責任者名.Text = inp.現場責任者名_手入力;
            tx代表取締役.Text = inp.代表取締役_手入力;
            txTEL.Text = inp.TEL_手入力;
            tx代表理事名.Text = inp.代表理事名_手入力;
            tx着手年月日_年.Text = inp.着手年月日_年_手入力;
            tx着手年月日_月.Text = inp.着手年月日_月_手入力;
            tx着手年月日_日.Text = inp.着手年月日_日_手入力;
            tx竣工年月日_年.Text = inp.竣工年月日_年_手入力;
            tx竣工年月日_月.Text = inp.竣工年月日_月_手入力;
            tx竣工年月日_日.Text = inp.竣工年月日_日_手入力;

            cb施設名_本管.Checked = inp.施設名_本管_FLG;
            cb施設名_人孔.Checked = inp.施設名_人孔_FLG;
            cb施設名_桝.Checked = inp.施設名_桝_FLG;
            cb施設名_取付管.Checked = inp.施設名_取付管_FLG;
            cb施設名_その他.Checked = inp.施設名_その他_FLG;
            tx施設名その他名称.Text = inp.施設名その他名称_手入力;

            tx対応方法_内径.Text = inp.対応方法_内径_手入力;
            tx対応方法_延長.Text = inp.対応方法_延長_手入力;
            tx対応方法_スパン.Text = inp.対応方法_スパン_手入力;
            tx対応方法_口径.Text = inp.対応方法_口径_手入力;
            tx対応方法_か所.Text = inp.対応方法_か所_手入力;
            tx対応方法_記事.Text = inp.対応方法_記事_手入力;

            cb結果_完了.Checked = inp.結果_完了_FLG;
            cb結果_処理不能.Checked = inp.結果_処理不能_FLG;
            cb結果_調査必要.Checked = inp.結果_調査必要_FLG;

            tx状況内容.Text = inp.状況内容_手入力;

            cb本管洗浄.Checked = inp.本管洗浄_FLG;
            cb人孔洗浄.Checked = inp.人孔洗浄_FLG;
            cb取付管ツマリ.Checked = inp.取付管ツマリ_FLG;
            cb取付管洗浄.Checked = inp.取付管洗浄_FLG;
            cb蓋ガタツキ補修.Checked = inp.蓋ガタツキ補修_FLG;
            cb人孔蓋取替.Checked = inp.人孔蓋取替_FLG;
            cb桝蓋取替.Checked = inp.桝蓋取替_FLG;
            cb道路陥没仮埋め.Checked = inp.道路陥没仮埋め_FLG;
            cb現場保安措置.Checked = inp.現場保安措置_FLG;
            cb臭気.Checked = inp.臭気_FLG;
            cb消毒防虫駆除.Checked = inp.消毒防虫駆除_FLG;

            cb特別施設.Checked = inp.特別施設_FLG;
            tx特別施設.Text = inp.特別施設名称_手入力;

            cb現場確認_機械.Checked = inp.現場確認機械_FLG;
            cb現場確認_車上.Checked = inp.現場確認車上_FLG;
            cb現場確認_分水.Checked = inp.現場確認分水_FLG;
            cb現場確認_吐水.Checked = inp.現場確認吐水_FLG;
            cb現場確認_集中豪雨.Checked = inp.現場確認集中豪雨_FLG;
            cbその他.Checked = inp.その他_FLG;
            txその他.Text = inp.その他名称_手入力;

            txカメラ実施.Text = inp.カメラ実施_手入力;
            tx土砂等.Text = inp.土砂等_手入力;

            cb種類_土砂.Checked = inp.種類_土砂_FLG;
            cb種類_ラード等.Checked = inp.種類_ラード等_FLG;
            cb種類_モルタル等.Checked = inp.種類_モルタル等_FLG;

            if (inp.出動タイプ_code == 0) rb平日昼.Checked = true;
            else if (inp.出動タイプ_code == 1) rb平日夜.Checked = true;
            else rb休日.Checked = true;
            tx出動指示_年.Text = inp.待機班_出動指示_年_手入力;
            tx出動指示_月.Text = inp.待機班_出動指示_月_手入力;
            tx出動指示_日.Text = inp.待機班_出動指示_日_手入力;
            tx出動指示_時.Text = inp.待機班_出動指示_時_手入力;
            tx出動指示_分.Text = inp.待機班_出動指示_分_手入力;
            tx出動報告時間_時.Text = inp.待機班_出動報告時間_時_手入力;
            tx出動報告時間_分.Text = inp.待機班_出動報告時間_分_手入力;
            tx現場到着時間_時.Text = inp.待機班_現場到着時間_時_手入力;
            tx現場到着時間_分.Text = inp.待機班_現場到着時間_分_手入力;
            tx完了報告時間_時.Text = inp.待機班_完了報告時間_時_手入力;
            tx完了報告時間_分.Text = inp.待機班_完了報告時間_分_手入力;
            tx移動時間_時間.Text = inp.待機班_移動時間_時間_手入力;
            tx移動時間_分.Text = inp.待機班_移動時間_分_手入力;
            tx控除時間_時間.Text = inp.待機班_控除時間_時間_手入力;
            tx控除時間_分.Text = inp.待機班_控除時間_分_手入力;
            tx超勤控除時間_時間.Text = inp.待機班_超勤控除時間_時間_手入力;
            tx超勤控除時間_分.Text = inp.待機班_超勤控除時間_分_手入力;
            tx人員.Text = inp.待機班_人員_手入力;
            if (inp.出動車両_code == 0) rb2t高圧洗浄車トラック.Checked = true;
            else if (inp.出動車両_code == 1) rb2t高圧洗浄車.Checked = true;
            else rb2tトラック.Checked = true;
            tx汚水ます状況調査工_昼.Text = inp.汚水ます状況調査工_昼_手入力;
            tx汚水ます状況調査工_夜.Text = inp.汚水ます状況調査工_夜_手入力;
            tx取付管洗浄工_昼.Text = inp.取付管洗浄工_昼_手入力;
            tx取付管洗浄工_夜.Text = inp.取付管洗浄工_夜_手入力;

            tx出動指示_年_班外.Text = inp.待機班外_出動指示_年_手入力;
            tx出動指示_月_班外.Text = inp.待機班外_出動指示_月_手入力;
            tx出動指示_日_班外.Text = inp.待機班外_出動指示_日_手入力;
            tx出動指示_時_班外.Text = inp.待機班外_出動指示_時_手入力;
            tx出動指示_分_班外.Text = inp.待機班外_出動指示_分_手入力;
            tx出動報告時間_時_班外.Text = inp.待機班外_出動報告時間_時_手入力;
            tx出動報告時間_分_班外.Text = inp.待機班外_出動報告時間_分_手入力;
            tx現場到着時間_時_班外.Text = inp.待機班外_現場到着時間_時_手入力;
            tx現場到着時間_分_班外.Text = inp.待機班外_現場到着時間_分_手入力;
            tx完了報告時間_時_班外.Text = inp.待機班外_完了報告時間_時_手入力;
            tx完了報告時間_分_班外.Text = inp.待機班外_完了報告時間_分_手入力;
            tx移動時間_時間_班外.Text = inp.待機班外_移動時間_時間_手入力;
            tx移動時間_分_班外.Text = inp.待機班外_移動時間_分_手入力;
            tx控除時間_時間_班外.Text = inp.待機班外_控除時間_時間_手入力;
            tx控除時間_分_班外.Text = inp.待機班外_控除時間_分_手入力;
            tx超勤控除時間_時間_班外.Text = inp.待機班外_超勤控除時間_時間_手入力;
            tx超勤控除時間_分_班外.Text = inp.待機班外_超勤控除時間_分_手入力;
            tx人員_班外.Text = inp.待機班外_人員_手入力;

            tx迅速_本管確認_昼.Text = inp.迅速_本管確認_昼_手入力;
            tx迅速_本管確認_夜.Text = inp.迅速_本管確認_夜_手入力;
            tx迅速_取付管確認_昼.Text = inp.迅速_取付管確認_昼_手入力;
            tx迅速_取付管確認_夜.Text = inp.迅速_取付管確認_夜_手入力;
            tx緊急_本管確認_昼.Text = inp.緊急_本管確認_昼_手入力;
            tx緊急_本管確認_夜.Text = inp.緊急_本管確認_夜_手入力;
            tx緊急_取付管確認_昼.Text = inp.緊急_取付管確認_昼_手入力;
            tx緊急_取付管確認_夜.Text = inp.緊急_取付管確認_夜_手入力;
            tx交通誘導員B_昼数量.Text = inp.交通誘導員B_昼数量_手入力;
            tx交通誘導員B_昼人数.Text = inp.交通誘導員B_昼人数_手入力;
            tx交通誘導員B_深夜数量.Text = inp.交通誘導員B_深夜数量_手入力;
            tx交通誘導員B_深夜人数.Text = inp.交通誘導員B_深夜人数_手入力;
            tx交通誘導員A_昼数量.Text = inp.交通誘導員A_昼数量_手入力;
            tx交通誘導員A_昼人数.Text = inp.交通誘導員A_昼人数_手入力;
            tx交通誘導員A_深夜数量.Text = inp.交通誘導員A_深夜数量_手入力;
            tx交通誘導員A_深夜人数.Text = inp.交通誘導員A_深夜人数_手入力;
            tx土のう設置工_昼数量.Text = inp.土のう設置工_昼数量_手入力;
            tx土のう設置工_深夜数量.Text = inp.土のう設置工_深夜数量_手入力;
            tx仮締切排水工_昼数量.Text = inp.仮締切排水工_昼数量_手入力;
            tx仮締切排水工_深夜数量.Text = inp.仮締切排水工_深夜数量_手入力;
            tx換気設備工_昼数量.Text = inp.換気設備工_昼数量_手入力;
            tx換気設備工_深夜数量.Text = inp.換気設備工_深夜数量_手入力;
            tx保安要員使用人数.Text = inp.保安要員使用人数_手入力;
            tx記事.Text = inp.記事_手入力;

            tx材料費_汚水桝ｺﾝｸﾘ蓋幅30.Text = inp.材料費_汚水桝ｺﾝｸﾘ蓋幅30_手入力;
            tx材料費_汚水桝ｺﾝｸﾘ蓋幅35.Text = inp.材料費_汚水桝ｺﾝｸﾘ蓋幅35_手入力;
            tx材料費_汚水桝ｺﾝｸﾘ蓋内径50.Text = inp.材料費_汚水桝ｺﾝｸﾘ蓋内径50_手入力;
            tx材料費_汚水桝鉄蓋内径50.Text = inp.材料費_汚水桝鉄蓋内径50_手入力;
            tx材料費_人孔ｺﾝｸﾘ蓋内径60.Text = inp.材料費_人孔ｺﾝｸﾘ蓋内径60_手入力;
            tx材料費_クラッシャランC40.Text = inp.材料費_クラッシャランC40_手入力;
            tx材料費_クラッシャランRC40.Text = inp.材料費_クラッシャランRC40_手入力;
            tx材料費_しゃ断層用砂.Text = inp.材料費_しゃ断層用砂_手入力;
            tx材料費_スミチオン乳剤.Text = inp.材料費_スミチオン乳剤_手入力;
            tx材料費_クレゾール.Text = inp.材料費_クレゾール_手入力;
            tx材料費_土のう袋.Text = inp.材料費_土のう袋_手入力;
            tx材料費_常温合材.Text = inp.材料費_常温合材_手入力;
            tx苦情報告.Text = inp.材料費_苦情事故等の報告_手入力;



            // グリッドの値セット
            // ◇1班
            for (int i = 0; i <= dgv工事内容1.RowCount - 1; i++)
            {
                int col = 1;
                set_cb2(dgv工事内容1, col++, i, inp.k1.C工事内容_1班list[i].待機状況_code, "M_CB_01_待機状況_" + (i + 1).ToString());
                dgv工事内容1[col++, i].Value = inp.k1.C工事内容_1班list[i].開始時刻_手入力;
                dgv工事内容1[col++, i].Value = inp.k1.C工事内容_1班list[i].終了時刻_手入力;
                dgv工事内容1[col++, i].Value = inp.k1.C工事内容_1班list[i].待機場所_手入力;
                dgv工事内容1[col++, i].Value = inp.k1.C工事内容_1班list[i].備考1_手入力;
                dgv工事内容1[col++, i].Value = inp.k1.C工事内容_1班list[i].備考2_手入力;
            }
            // ◇2班
            for (int i = 0; i <= dgv工事内容2.RowCount - 1; i++)
            {
                int col = 1;
                set_cb2(dgv工事内容2, col++, i, inp.k2.C工事内容_2班list[i].待機状況_code, "M_CB_01_待機状況_" + (i + 1).ToString());
                dgv工事内容2[col++, i].Value = inp.k2.C工事内容_2班list[i].開始時刻_手入力;
                dgv工事内容2[col++, i].Value = inp.k2.C工事内容_2班list[i].終了時刻_手入力;
                dgv工事内容2[col++, i].Value = inp.k2.C工事内容_2班list[i].待機場所_手入力;
                dgv工事内容2[col++, i].Value = inp.k2.C工事内容_2班list[i].備考1_手入力;
                dgv工事内容2[col++, i].Value = inp.k2.C工事内容_2班list[i].備考2_手入力;
            }
            // ◇3班
            for (int i = 0; i <= dgv工事内容3.RowCount - 1; i++)
            {
                int col = 1;
                set_cb2(dgv工事内容3, col++, i, inp.k3.C工事内容_3班list[i].待機状況_code, "M_CB_01_待機状況_" + (i + 1).ToString());
                dgv工事内容3[col++, i].Value = inp.k3.C工事内容_3班list[i].開始時刻_手入力;
                dgv工事内容3[col++, i].Value = inp.k3.C工事内容_3班list[i].終了時刻_手入力;
                dgv工事内容3[col++, i].Value = inp.k3.C工事内容_3班list[i].待機場所_手入力;
                dgv工事内容3[col++, i].Value = inp.k3.C工事内容_3班list[i].備考1_手入力;
                dgv工事内容3[col++, i].Value = inp.k3.C工事内容_3班list[i].備考2_手入力;
            }
            // ◇4班
            for (int i = 0; i <= dgv工事内容4.RowCount - 1; i++)
            {
                int col = 1;
                set_cb2(dgv工事内容4, col++, i, inp.k4.C工事内容_4班list[i].待機状況_code, "M_CB_01_待機状況_" + (i + 1).ToString());
                dgv工事内容4[col++, i].Value = inp.k4.C工事内容_4班list[i].開始時刻_手入力;
                dgv工事内容4[col++, i].Value = inp.k4.C工事内容_4班list[i].終了時刻_手入力;
                dgv工事内容4[col++, i].Value = inp.k4.C工事内容_4班list[i].待機場所_手入力;
                dgv工事内容4[col++, i].Value = inp.k4.C工事内容_4班list[i].備考1_手入力;
                dgv工事内容4[col++, i].Value = inp.k4.C工事内容_4班list[i].備考2_手入力;
            }
            // ◇5班
            for (int i = 0; i <= dgv工事内容5.RowCount - 1; i++)
            {
                int col = 1;
                set_cb2(dgv工事内容5, col++, i, inp.k5.C工事内容_5班list[i].待機状況_code, "M_CB_01_待機状況_" + (i + 1).ToString());
                dgv工事内容5[col++, i].Value = inp.k5.C工事内容_5班list[i].開始時刻_手入力;
                dgv工事内容5[col++, i].Value = inp.k5.C工事内容_5班list[i].終了時刻_手入力;
                dgv工事内容5[col++, i].Value = inp.k5.C工事内容_5班list[i].待機場所_手入力;
                dgv工事内容5[col++, i].Value = inp.k5.C工事内容_5班list[i].備考1_手入力;
                dgv工事内容5[col++, i].Value = inp.k5.C工事内容_5班list[i].備考2_手入力;
            }


            // 時間管理__待機車両_1班
            for (int i = 0; i <= dgv待機車両1.RowCount - 1; i++)
            {
                int col = 0;
                dgv待機車両1[col++, i].Value = inp.jt1.C時間管理_待機車両_1班list[i].台数;
            }
            // 時間管理__待機車両_2班
            for (int i = 0; i <= dgv待機車両2.RowCount - 1; i++)
            {
                int col = 0;
                dgv待機車両2[col++, i].Value = inp.jt2.C時間管理_待機車両_2班list[i].台数;
            }
            // 時間管理__待機車両_3班
            for (int i = 0; i <= dgv待機車両3.RowCount - 1; i++)
            {
                int col = 0;
                dgv待機車両3[col++, i].Value = inp.jt3.C時間管理_待機車両_3班list[i].台数;
            }
            // 時間管理__待機車両_4班
            for (int i = 0; i <= dgv待機車両4.RowCount - 1; i++)
            {
                int col = 0;
                dgv待機車両4[col++, i].Value = inp.jt4.C時間管理_待機車両_4班list[i].台数;
            }
            // 時間管理__待機車両_5班
            for (int i = 0; i <= dgv待機車両5.RowCount - 1; i++)
            {
                int col = 0;
                dgv待機車両5[col++, i].Value = inp.jt5.C時間管理_待機車両_5班list[i].台数;
            }

            // dgv出動車両_班外
            for (int i = 0; i < 30; i++)
            {
                int col = 0;
                dgv出動車両_班外[col++, i].Value = inp.ts.C待機班外出動車両list[i].単価計算用_手入力;
                dgv出動車両_班外[col++, i].Value = inp.ts.C待機班外出動車両list[i].処理票印刷用_手入力;
            }

            // dgv自由入力待機班
            for (int i = 0; i < 8; i++)
            {
                int col = 0;
                dgv自由入力待機班[col++, i].Value = inp.th.C自由入力待機班list[i].昼間計算値_手入力;
                dgv自由入力待機班[col++, i].Value = inp.th.C自由入力待機班list[i].昼間精算値_手入力;
                dgv自由入力待機班[col++, i].Value = inp.th.C自由入力待機班list[i].深夜間計算値_手入力;
                dgv自由入力待機班[col++, i].Value = inp.th.C自由入力待機班list[i].深夜間精算値_手入力;
            }

            // 自由入力班外
            for (int i = 0; i < 28; i++)
            {
                int col = 0;
                dgv自由入力班外_出動[col++, i].Value = inp.tgs.C自由入力待機班外出動list[i].昼間計算値_手入力;
                dgv自由入力班外_出動[col++, i].Value = inp.tgs.C自由入力待機班外出動list[i].昼間精算値_手入力;
                dgv自由入力班外_出動[col++, i].Value = inp.tgs.C自由入力待機班外出動list[i].深夜間計算値_手入力;
                dgv自由入力班外_出動[col++, i].Value = inp.tgs.C自由入力待機班外出動list[i].深夜間精算値_手入力;
            }
            // 自由入力班外_待機
            for (int i = 0; i < 28; i++)
            {
                int col = 0;
                dgv自由入力班外_待機[col++, i].Value = inp.tgt.C自由入力待機班外待機list[i].昼間精算値_手入力;
                dgv自由入力班外_待機[col++, i].Value = inp.tgt.C自由入力待機班外待機list[i].深夜間精算値_手入力;
            }



            // 処理票
            cb西新宿対応.Checked = inp.西新宿対応_FLG;
            tb作業番号_西新宿対応.Text = inp.作業番号_西新宿対応;
            tb作業通報番号_西新宿対応.Text = inp.作業通報番号_西新宿対応;
            tb仮番号_西新宿対応.Text = inp.仮番号_西新宿対応;
            cb作業区分_昼_西新宿対応.Checked = inp.作業区分_昼_西新宿対応;
            cb作業区分_夜_西新宿対応.Checked = inp.作業区分_夜_西新宿対応;
            tb出動指示_年_西新宿対応.Text = inp.出動指示_年_西新宿対応;
            tb出動指示_月_西新宿対応.Text = inp.出動指示_月_西新宿対応;
            tb出動指示_日_西新宿対応.Text = inp.出動指示_日_西新宿対応;
            tb出動指示_時_西新宿対応.Text = inp.出動指示_時_西新宿対応;
            tb出動指示_分_西新宿対応.Text = inp.出動指示_分_西新宿対応;
            tb完了報告_時_西新宿対応.Text = inp.完了報告_時_西新宿対応;
            tb完了報告_分_西新宿対応.Text = inp.完了報告_分_西新宿対応;
            cbx出動形態_西新宿対応.SelectedValue = inp.出動形態_西新宿対応;
            tb施工会社_西新宿対応.Text = inp.施工会社_西新宿対応;
            tb現場責任者名_西新宿対応.Text = inp.現場責任者名_西新宿対応;
            tb普通作業員_西新宿対応.Text = inp.普通作業員_西新宿対応;
            tb交通誘導員_西新宿対応.Text = inp.交通誘導員_西新宿対応;
            tbライトバン_西新宿対応.Text = inp.ライトバン_西新宿対応;
            cb警報_大雨_注意報_西新宿対応.Checked = inp.警報_大雨_注意報_西新宿対応;
            cb警報_大雨_警報_西新宿対応.Checked = inp.警報_大雨_警報_西新宿対応;
            cb警報_雷_注意報_西新宿対応.Checked = inp.警報_雷_注意報_西新宿対応;
            cb警報_雷_警報_西新宿対応.Checked = inp.警報_雷_警報_西新宿対応;
            cb警報_洪水_注意報_西新宿対応.Checked = inp.警報_洪水_注意報_西新宿対応;
            cb警報_洪水_警報_西新宿対応.Checked = inp.警報_洪水_警報_西新宿対応;
            tb対応方法手入力_西新宿対応.Text = inp.対応方法手入力_西新宿対応;
            tb状況_西新宿対応.Text = inp.状況_西新宿対応;
            tb記事_西新宿対応.Text = inp.記事_西新宿対応;

        }

        private void 入力値setInp_デフォルト()
        {
            C故障処理作業Inp inp = App.dt.ks.inp;
            inp.出張所_code = Convert.ToInt32(cb出張所.SelectedValue);
            inp.作業番号_手入力 = tx作業番号.Text;
            inp.作業通報番号_手入力 = tx作業通報番号.Text;
            inp.仮番号_手入力 = tx仮番号.Text;

            inp.作業区分_昼間_FLG = cb作業区分_昼間.Checked;
            inp.作業区分_深夜間_FLG = cb作業区分_深夜間.Checked;

            inp.依頼者1_手入力 = tx依頼者1.Text;
            inp.依頼者2_手入力 = tx依頼者2.Text;
            inp.依頼者連絡先_手入力 = tx依頼者連絡先.Text;

            inp.作業場所_手入力 = tx作業場所.Text;
            inp.住宅図1_手入力 = tx住宅図1.Text;
            inp.住宅図2_手入力 = tx住宅図2.Text;
            inp.住宅図3_手入力 = tx住宅図3.Text;

            inp.会社番号_手入力 = tx会社番号.Text;
            inp.施工会社_手入力 = tx施工会社.Text;
            inp.現場責任者名_手入力 = tx現場責任者名.Text;
            inp.代表取締役_手入力 = tx代表取締役.Text;
            inp.TEL_手入力 = txTEL.Text;
            inp.代表理事名_手入力 = tx代表理事名.Text;
            inp.着手年月日_年_手入力 = tx着手年月日_年.Text;
            inp.着手年月日_月_手入力 = tx着手年月日_月.Text;
            inp.着手年月日_日_手入力 = tx着手年月日_日.Text;
            inp.竣工年月日_年_手入力 = tx竣工年月日_年.Text;
            inp.竣工年月日_月_手入力 = tx竣工年月日_月.Text;
            inp.竣工年月日_日_手入力 = tx竣工年月日_日.Text;
        }

        private void InpSet入力値_デフォルト()
        {
            C故障処理作業Inp inp = App.dt.ks.inp;

            set_cb(cb出張所, inp.出張所_code, "M_CB_00_施工地域");
            tx作業番号.Text = inp.作業番号_手入力;
            tx作業通報番号.Text = inp.作業通報番号_手入力;
            tx仮番号.Text = inp.仮番号_手入力;

            cb作業区分_昼間.Checked = inp.作業区分_昼間_FLG;
            cb作業区分_深夜間.Checked = inp.作業区分_深夜間_FLG;

            tx依頼者1.Text = inp.依頼者1_手入力;
            tx依頼者2.Text = inp.依頼者2_手入力;
            tx依頼者連絡先.Text = inp.依頼者連絡先_手入力;

            tx作業場所.Text = inp.作業場所_手入力;
            tx住宅図1.Text = inp.住宅図1_手入力;
            tx住宅図2.Text = inp.住宅図2_手入力;
            tx住宅図3.Text = inp.住宅図3_手入力;

            tx会社番号.Text = inp.会社番号_手入力;
            tx施工会社.Text = inp.施工会社_手入力;
            tx現場責任者名.Text = inp.現場責任者名_手入力;
            tx代表取締役.Text = inp.代表取締役_手入力;
            txTEL.Text = inp.TEL_手入力;
            tx代表理事名.Text = inp.代表理事名_手入力;
            tx着手年月日_年.Text = inp.着手年月日_年_手入力;
            tx着手年月日_月.Text = inp.着手年月日_月_手入力;
            tx着手年月日_日.Text = inp.着手年月日_日_手入力;
            tx竣工年月日_年.Text = inp.竣工年月日_年_手入力;
            tx竣工年月日_月.Text = inp.竣工年月日_月_手入力;
            tx竣工年月日_日.Text = inp.竣工年月日_日_手入力;
        }





    #region// format
    private void bt保存_Click(object sender, EventArgs e)
        {
            入力値setInp();

            Form保存選択 form = new Form保存選択();
            form.ShowDialog();
            Activate();
            if (App.工事名 == "misettei未設定") this.Text = Formタイトル_base + " ： " + "新規作成";
            else this.Text = Formタイトル_base + " ： " + App.工事名;
        }

        private void set_check(DataGridView dgv, int col, int row, bool  flg)
        {
            DataGridViewCheckBoxCell c = new DataGridViewCheckBoxCell();
            if (flg)
            {
                c.Value = true;
            }
            else
            {
                c.Value = false;
            }
            dgv[col, row] = c;
        }

        private void set_cb(ComboBox cb, int sel_code, string テーブル名)
        {
            cb.DataSource = App.dsCombo_故障処理作業.Tables[テーブル名];
            cb.ValueMember = "CODE";
            cb.DisplayMember = "NAME";
            cb.SelectedValue = sel_code;
        }

        private void set_cb2(DataGridView dgv, int col, int row, int sel_code, string テーブル名)
        {
            DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)dgv[col, row];
            cb.DataSource = App.dsCombo_故障処理作業.Tables[テーブル名];
            cb.ValueMember = "CODE";
            cb.DisplayMember = "NAME";
            cb.Value = sel_code;
        }


        private void get_tx(DataGridView dgv, int col, int row, ref string vl)
        {
            vl = sb.GetS(dgv[col, row]);
        }

        private void get_cb(DataGridView dgv, int col, int row, ref int code)
        {
            string vl = sb.GetS(dgv[col, row]);
            code = sb.GetInt(vl);
        }

        private void get_check(DataGridView dgv, int col, int row, ref bool flg)
        {
            flg = sb.GetBool(dgv[col, row]);
        }



        private void 地域判別()
        {

            switch (Convert.ToInt32(cb出張所.SelectedValue))
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    App.施工地域code = 0;
                    App.施工地域広域 = "中部";
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                    App.施工地域code = 1;
                    App.施工地域広域 = "北部";
                    break;
                case 11:
                case 12:
                    App.施工地域code = 2;
                    App.施工地域広域 = "東部第一";
                    break;
                case 10:
                case 13:
                case 14:
                    App.施工地域code = 3;
                    App.施工地域広域 = "東部第二";
                    break;
                case 15:
                case 16:
                case 17:
                    App.施工地域code = 4;
                    App.施工地域広域 = "西部第一";
                    break;
                case 9:
                case 18:
                case 19:
                    App.施工地域code = 5;
                    App.施工地域広域 = "西部第二";
                    break;
                case 20:
                case 21:
                case 22:
                case 23:
                    App.施工地域code = 6;
                    App.施工地域広域 = "南部";
                    break;
            }
        }

        private void btデフォルト登録_Click(object sender, EventArgs e)
        {
            C故障処理作業Inp inp = App.dt.ks.inp;
            入力値setInp();

            Dictionary<string, string> data = デフォルトデータ作成(inp);
            デフォルトデータファイル作成(data);
        }
        #endregion

        private void デフォルトデータファイル作成(Dictionary<string, string> data)
        {
            Encoding shiftJIS = Encoding.GetEncoding("Shift_JIS");
            using (StreamWriter writer = new StreamWriter(デフォルト設定のファイルパス, false, shiftJIS))
            {
                foreach (var item in data)
                {
                    writer.WriteLine($"{item.Key}\t{item.Value}");
                }
            }
        }

        private Dictionary<string, string> デフォルトデータ作成(C故障処理作業Inp inp)
        {
            Dictionary<string, string> data = new Dictionary<string, string> {
                { "出張所_CODE", Convert.ToString(inp.出張所_code) },
                { "作業番号", inp.作業番号_手入力 },
                { "作業通報番号", inp.作業通報番号_手入力 },
                { "仮番号", inp.仮番号_手入力 },
                { "作業区分_昼間", Convert.ToString(inp.作業区分_昼間_FLG) },
                { "作業区分_深夜間", Convert.ToString(inp.作業区分_深夜間_FLG) },
                { "依頼者1", inp.依頼者1_手入力 },
                { "依頼者2", inp.依頼者2_手入力 },
                { "依頼者連絡先", inp.依頼者連絡先_手入力 },
                { "作業場所", inp.作業場所_手入力 },
                { "住宅図1", inp.住宅図1_手入力 },
                { "住宅図2", inp.住宅図2_手入力 },
                { "住宅図3", inp.住宅図3_手入力 },
                { "会社番号", inp.会社番号_手入力 },
                { "施工会社", inp.施工会社_手入力 },
                { "現場責任者名", inp.現場責任者名_手入力 },
                { "代表取締役", inp.代表取締役_手入力 },
                { "TEL", inp.TEL_手入力 },
                { "代表理事名", inp.代表理事名_手入力 },
                { "着手年月日_年", inp.着手年月日_年_手入力 },
                { "着手年月日_月", inp.着手年月日_月_手入力 },
                { "着手年月日_日", inp.着手年月日_日_手入力 },
                { "竣工年月日_年", inp.竣工年月日_年_手入力 },
                { "竣工年月日_月", inp.竣工年月日_月_手入力 },
                { "竣工年月日_日", inp.竣工年月日_日_手入力 }
                ,{ "施工会社_西新宿対応", inp.施工会社_西新宿対応 }
                ,{ "現場責任者名_西新宿対応", inp.現場責任者名_西新宿対応 }
                ,{ "代表取締役名_西新宿対応", inp.代表取締役名_西新宿対応 }
                ,{ "代表理事名_西新宿対応", inp.代表理事名_西新宿対応 }
            };

            return data;
        }
    }
}
