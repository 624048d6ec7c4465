/*
 * Read-only dialog that shows a mail subject built from 出張所, the work number and the work place,
 * and lists the names of the files in the 添付ファイル folder under App.保存フォルダパス, sorted by name.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace 故障処理作業
{
    /// <summary>
    /// メール送信用に作った添付ファイルと件名を見せる（送信はメールソフトで行う）
    /// </summary>
    public class Form添付ファイル作成 : Form
    {
        public Form添付ファイル作成(C故障処理作業Inp inp)
        {
            string フォルダ = App.保存フォルダパス + @"\添付ファイル";
            Text = "添付ファイル作成";
            ClientSize = new Size(520, 300);
            StartPosition = FormStartPosition.CenterParent;
            ListBox lb添付 = new() { Location = new Point(12, 84), Size = new Size(496, 170) };
            lb添付.Items.AddRange(Directory.GetFiles(フォルダ).Select(f => Path.GetFileName(f.Replace('\\', '/'))).OrderBy(f => f).ToArray());
            // The 西新宿 flag picks which of the two work numbers goes into the subject.
            string 作業番号 = inp.西新宿対応_FLG ? inp.作業番号_西新宿対応 : inp.作業番号_手入力;
            TextBox tx件名 = new() { Location = new Point(12, 30), Width = 496, ReadOnly = true, Text = "【故障処理】" + App.dt.ks.inpV.出張所 + "　作業番号" + 作業番号 + "　" + inp.作業場所_手入力 };
            Button bt閉じる = new() { Text = "閉じる", Location = new Point(428, 264), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "件名", Location = new Point(12, 12), AutoSize = true }, tx件名,
                new Label { Text = "添付ファイル（" + フォルダ + "）", Location = new Point(12, 64), AutoSize = true }, lb添付, bt閉じる });
            // Esc closes the form through the 閉じる button, whose result is Cancel.
            CancelButton = bt閉じる;
        }
    }
}
