using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace 故障処理作業
{
    public partial class Form入力画面 : Form
    {
        readonly string Formタイトル_base = "故障処理作業システム";

        /// <summary>
        /// デフォルト設定（初期設定.txt）のパス
        /// </summary>
        static string デフォルト設定のファイルパス => App.m_currentDir + @"\Def\初期設定.txt";

        public Form入力画面()
        {
            InitializeComponent();
        }

        private void Form入力画面_Load(object sender, EventArgs e)
        {
            単価取得();
            cbx出動形態_西新宿対応.DataSource = App.dsCombo_故障処理作業.Tables["M_CB_02_出動形態"];
            cbx出動形態_西新宿対応.ValueMember = "CODE";
            cbx出動形態_西新宿対応.DisplayMember = "NAME";
            時間計算結果List初期化();
            InpSet入力値();
            if (デフォルトファイルの存在チェック())
            {
                初期設定txt_西新宿対応追加();
                デフォルトデータからテキストボックス();
            }
            this.Text = Formタイトル_base + " ： " + "新規作成";
        }

        #region 新規作成・開く
        private void bt新規作成_Click(object sender, EventArgs e)
        {
            App.dt.ks.inp = new C故障処理作業Inp();
            App.dt.ks.ku = new C完了届一覧();
            App.工事名 = "misettei未設定";
            App.保存フォルダパス = App.m_currentDir + @"\出力";
            InpSet入力値();
            if (デフォルトファイルの存在チェック())
            {
                デフォルトデータからテキストボックス();
            }
            this.Text = Formタイトル_base + " ： " + "新規作成";
        }

        private void bt開く_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dlg = new() { IsFolderPicker = true, Title = "開く", InitialDirectory = App.m_currentDir + @"\Data" };
            if (dlg.ShowDialog() != CommonFileDialogResult.Ok) return;

            App.dt.ks.inp読込(dlg.FileName + @"\DB_故障処理作業.mdb");
            App.工事名 = Path.GetFileName(dlg.FileName.TrimEnd('\\', '/'));
            App.保存フォルダパス = dlg.FileName;
            App.m_DB_使用単価 = App.保存フォルダパス + @"\DB_故障処理使用単価.mdb";
            InpSet入力値();
            this.Text = Formタイトル_base + " ： " + App.工事名;
        }
        #endregion
    }
}
