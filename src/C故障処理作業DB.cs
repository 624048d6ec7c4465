/*
 * Reloads the unit-price table and every M_CB_ combo table into the App datasets. Each dataset is
 * cleared first, so a repeat call replaces the tables rather than duplicating them. Combo tables
 * are read as CODE and NAME, ordered by CODE.
 */
using System.Data;
using System.Data.Common;
using System.Linq;

namespace 故障処理作業
{
    /// <summary>
    /// 単価マスタ（故障処理単価.mdb）の読込
    /// </summary>
    public class C故障処理作業DB
    {
        public void SELECT_SQL_T01(C故障処理作業Inp Inp, DbConnection con, DbTransaction trn)
        {
            DataTable 単価 = C故障処理作業KS.取得(con, "SELECT 名称, 形状, 単位, 単価, 単価コード, メンテコード FROM 単価_DATA ORDER BY 行", trn);
            単価.TableName = "単価_DATA";
            App.ds単価DB.Tables.Clear();
            App.ds単価DB.Tables.Add(単価);

            App.dsCombo_故障処理作業.Tables.Clear();
            foreach (string 名 in con.GetSchema("Tables").Rows.Cast<DataRow>().Select(r => r["TABLE_NAME"].ToString()).Where(n => n.StartsWith("M_CB_")))
            {
                DataTable tbl = C故障処理作業KS.取得(con, "SELECT CODE, NAME FROM " + 名 + " ORDER BY CODE", trn);
                tbl.TableName = 名;
                App.dsCombo_故障処理作業.Tables.Add(tbl);
            }
            // 工事内容グリッドの待機状況は行ごとに別のテーブル
            for (int i = 1; i <= 100; i++)
            {
                // Requires M_CB_01_待機状況 to be among the loaded tables; the copies are named _1 to
                // _100.
                DataTable tbl = App.dsCombo_故障処理作業.Tables["M_CB_01_待機状況"].Copy();
                tbl.TableName = "M_CB_01_待機状況_" + i;
                App.dsCombo_故障処理作業.Tables.Add(tbl);
            }
        }
    }
}
