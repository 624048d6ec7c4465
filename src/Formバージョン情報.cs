/*
 * Builds a fixed-size dialog showing the system name and the running assembly's version, with an
 * OK button that returns DialogResult.OK.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace 故障処理作業
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class Formバージョン情報 : Form
    {
        public Formバージョン情報()
        {
            Text = "バージョン情報";
            ClientSize = new Size(300, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Button btOK = new() { Text = "OK", Location = new Point(212, 76), DialogResult = DialogResult.OK };
            // The version is read from the assembly metadata at run time, so it follows each
            // build.
            Controls.Add(new Label { Text = "故障処理作業システム\nバージョン " + Assembly.GetExecutingAssembly().GetName().Version, Location = new Point(16, 16), Size = new Size(270, 50) });
            Controls.Add(btOK);
            AcceptButton = btOK;
        }
    }
}
