/*
 * Starts the program on an STA thread with Form入力画面 as the main form. App keeps the static state
 * that forms, reports and calculations share: the input data, the master DataSets, folder and
 * database paths, values passed between dialogs, and calculation results.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace 故障処理作業
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form入力画面());
        }
    }

    /// <summary>
    /// 画面・帳票・計算で共有する値
    /// </summary>
    public static class App
    {
        #region 入力データ・マスタ
        public static C故障処理作業DT dt = new C故障処理作業DT();
        public static DataSet dsCombo_故障処理作業 = new DataSet();
        public static DataSet ds単価DB = new DataSet();
        #endregion

        #region フォルダ・ファイル
        public static string m_currentDir = Application.StartupPath;
        public static string 工事名 = "misettei未設定";
        /// <summary>
        /// Static initializers run in textual order, so these paths are built once from the startup
        /// folder; assigning 保存フォルダパス later does not, by itself, change m_DB_使用単価.
        /// </summary>
        public static string 保存フォルダパス = m_currentDir + @"\出力";
        public static string m_DB_単価 = m_currentDir + @"\Def\故障処理単価.mdb";
        public static string m_DB_使用単価 = 保存フォルダパス + @"\DB_故障処理使用単価.mdb";
        #endregion

        #region 画面間の受け渡し
        public static int 施工地域code = 0;
        public static string 施工地域広域 = "";
        public static string ErrMessage = "";
        /// <summary>
        /// Form呼出登録 reads 呼出code and sets OK and 選択row.
        /// </summary>
        public static int 呼出code = 0;
        public static bool OK = false;
        public static int 選択row = -1;
        #endregion

        #region 計算結果
        public static string[] 時間計算結果1 = 空の結果();
        public static string[] 時間計算結果2 = 空の結果();
        public static string[] 時間計算結果3 = 空の結果();
        public static double 時間管理_昼間 = 0.0;
        public static double 時間管理_夜間 = 0.0;
        public static double 合計 = 0;
        public static double 消費税 = 0;
        public static string 工事内容1 = "";
        public static string 工事内容2 = "";
        #endregion

        /// <summary>
        /// Each result array starts as ten empty strings.
        /// </summary>
        static string[] 空の結果() => new[] { "", "", "", "", "", "", "", "", "", "" };
    }
}
