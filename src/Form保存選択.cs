/*
 * Lets the user name a project and pick a parent folder, then saves the current input into a
 * per-project subfolder. The constructor fills both boxes from App state and treats the
 * placeholder project name as no project yet. The browse button replaces the folder with the
 * folder picker's choice. Saving requires a non-blank name. It creates the subfolder and seeds it
 * with template databases when they are absent. It then writes the input through App.dt.ks and
 * only afterwards updates App's project name, save folder and unit-price database path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace 故障処理作業
{
    /// <summary>
    /// 工事名と保存先を選んで入力データを保存する
    /// </summary>
    public class Form保存選択 : Form
    {
        private TextBox tx工事名 = new() { Location = new Point(80, 12), Width = 300 };
        private TextBox tx保存先 = new() { Location = new Point(80, 44), Width = 300 };
        private Button bt参照 = new() { Text = "参照", Location = new Point(386, 42) };
        private Button bt保存 = new() { Text = "保存", Location = new Point(224, 80) };
        private Button btキャンセル = new() { Text = "キャンセル", Location = new Point(306, 80) };

        public Form保存選択()
        {
            Text = "保存";
            ClientSize = new Size(470, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { new Label { Text = "工事名", Location = new Point(12, 15), AutoSize = true }, tx工事名,
                new Label { Text = "保存先", Location = new Point(12, 47), AutoSize = true }, tx保存先, bt参照, bt保存, btキャンセル });
            tx工事名.Text = App.工事名 == "misettei未設定" ? "" : App.工事名;
            // For an existing project this shows the parent of the saved folder, because saving
            // appends the project name again. With no project yet it shows the Data folder under
            // the application directory.
            tx保存先.Text = App.工事名 == "misettei未設定" ? App.m_currentDir + @"\Data" : Path.GetDirectoryName(App.保存フォルダパス.Replace('\\', Path.DirectorySeparatorChar));
            bt参照.Click += bt参照_Click;
            bt保存.Click += bt保存_Click;
            btキャンセル.Click += (s, e) => Close();
        }

        private void bt参照_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dlg = new() { IsFolderPicker = true, Title = "保存先", InitialDirectory = tx保存先.Text };
            if (dlg.ShowDialog() == CommonFileDialogResult.Ok) tx保存先.Text = dlg.FileName;
        }

        private void bt保存_Click(object sender, EventArgs e)
        {
            if (tx工事名.Text.Trim() == "")
            {
                MessageBox.Show("工事名を入力してください。", "保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string フォルダ = tx保存先.Text + @"\" + tx工事名.Text.Trim();
            Directory.CreateDirectory(フォルダ);
            foreach (string 名 in new[] { "故障処理作業", "故障処理使用単価" })
            {
                // Existing databases are left untouched, so the templates from Def are copied only
                // the first time a project folder is used.
                if (!File.Exists(フォルダ + @"\DB_" + 名 + ".mdb")) File.Copy(App.m_currentDir + @"\Def\" + 名 + ".mdb", フォルダ + @"\DB_" + 名 + ".mdb");
            }
            App.dt.ks.inp保存(フォルダ + @"\DB_故障処理作業.mdb");
            App.工事名 = tx工事名.Text.Trim();
            App.保存フォルダパス = フォルダ;
            App.m_DB_使用単価 = フォルダ + @"\DB_故障処理使用単価.mdb";
            Close();
        }
    }
}
