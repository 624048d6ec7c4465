/*
 * Static helpers: string, int and bool conversion that unwraps grid cells, two MessageBox
 * wrappers, and a check for whether a file is held open.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace 故障処理作業
{
    /// <summary>
    /// 共通の小道具
    /// </summary>
    public static class sb
    {
        /// <summary>
        /// 値（グリッドのセルならその値）を文字列に。null は ""
        /// </summary>
        public static string GetS(object o)
        {
            if (o is DataGridViewCell c) o = c.Value;
            // DBNull values from database rows also give "".
            return o == null || o == DBNull.Value ? "" : o.ToString();
        }

        public static int GetInt(string s)
        {
            // A failed parse leaves 0, so "", null and "abc" all give 0.
            int.TryParse(s, out int i);
            return i;
        }

        public static bool GetBool(object o)
        {
            if (o is DataGridViewCell c) o = c.Value;
            // A value that isn't a bool counts as true only if its text is exactly "True".
            return o is bool b ? b : GetS(o) == "True";
        }

        public static DialogResult MsgQ2(string msg, string title)
        {
            // No is the default button.
            return MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static void MsgStop(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// ほかのプログラムが開いているファイルなら true（無いファイルは false）
        /// </summary>
        public static bool IsFileLocked(string path)
        {
            if (!File.Exists(path)) return false;
            try
            {
                // Any IOException, a sharing violation included, counts as locked; other
                // exceptions pass up to the caller.
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
