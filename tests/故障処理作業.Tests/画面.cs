/*
 * Creates a fresh working folder under the temp directory, copies the .mdb files from the built
 * Def folder into it, points App's static paths at it and shows a real Form入力画面 for tests to
 * drive. Tests read and set the form's private control fields and call its private handlers
 * through reflection. A dialog or message box blocks the caller until it closes, so 応答 must be
 * registered before the call that opens it. A WinForms timer then ticks inside the dialog's own
 * message loop and passes the topmost modal form to the callback. Because App keeps static state,
 * tests in this assembly run one at a time, and Dispose closes the form and removes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 故障処理作業.Tests
{
    /// <summary>
    /// テスト用の作業フォルダ（Def の mdb を写す）と、本物の入力画面
    /// </summary>
    public sealed class 画面 : IDisposable
    {
        /// <summary>
        /// The real input form, shown at construction; its private controls are reached by field
        /// name through 部品.
        /// </summary>
        public readonly Form入力画面 form;
        /// <summary>
        /// Root of this instance's working folder, holding Def (copied masters), Data (saved
        /// projects) and, once something is written, 出力.
        /// </summary>
        public readonly string フォルダ;

        public 画面()
        {
            // The GUID in "N" format is 32 hex digits without hyphens, so each instance gets a
            // folder of its own.
            フォルダ = Path.Combine(Path.GetTempPath(), "故障処理作業_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(フォルダ, "Def"));
            Directory.CreateDirectory(Path.Combine(フォルダ, "Data"));
            // Copies only the top-level *.mdb files; any other file in Def, such as 初期設定.txt,
            // starts out absent in the copy.
            foreach (string f in Directory.GetFiles(Def元(), "*.mdb")) File.Copy(f, Path.Combine(フォルダ, "Def", Path.GetFileName(f)));
            // App's paths are assigned before the form is constructed, so the new form sees the
            // test folder and not the real one.
            App.m_currentDir = フォルダ;
            App.m_DB_単価 = フォルダ + @"\Def\故障処理単価.mdb";
            // The 出力 folder is not created here; a test checks that it is still absent after a
            // rejected input.
            App.保存フォルダパス = フォルダ + @"\出力";
            App.m_DB_使用単価 = App.保存フォルダパス + @"\DB_故障処理使用単価.mdb";
            App.工事名 = "misettei未設定";
            App.dt = new C故障処理作業DT();
            form = new Form入力画面();
            form.Show();
            // Lets messages that are still queued after Show be handled before the constructor
            // returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Walks up from the test binary's directory toward the root, looking for
        /// src/bin/Release/net48/Def at each level. GetDirectoryName returns null at the root,
        /// which ends the loop and leads to the throw, so a Release build must exist.
        /// </summary>
        static string Def元()
        {
            for (string d = AppDomain.CurrentDomain.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
            {
                string c = Path.Combine(d, "src", "bin", "Release", "net48", "Def");
                if (Directory.Exists(c)) return c;
            }
            throw new DirectoryNotFoundException("src/bin/Release/net48/Def");
        }

        /// <summary>フォームのコントロール（private フィールド）</summary>
        public T 部品<T>(string 名) => (T)typeof(Form入力画面).GetField(名, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Sets Text directly, which raises TextChanged but not Leave, so tests call Leave handlers
        /// themselves through 押す.
        /// </summary>
        public void 入力(string 名, string 値) => 部品<Control>(名).Text = 値;

        /// <summary>
        /// Calls an event handler by its method name, e.g. 押す("bt保存_Click").
        /// </summary>
        public void 押す(string ハンドラ) => 呼ぶ(ハンドラ, EventArgs.Empty);

        public object 呼ぶ(string メソッド, params object[] 引数)
        {
            // Looks the method up by name alone, so an overloaded name would make GetMethod throw
            // AmbiguousMatchException.
            MethodInfo m = typeof(Form入力画面).GetMethod(メソッド, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            // A two-parameter handler given one argument receives the form as sender, e.g. (form,
            // EventArgs.Empty); in every other case the arguments are passed as given.
            return m.Invoke(form, m.GetParameters().Length == 2 && 引数.Length == 1 ? new[] { form, 引数[0] } : 引数);
        }

        /// <summary>
        /// 次に開くモーダル画面（MessageBox を含む）を 操作 で扱う。操作の戻りが true ならその画面を閉じる
        /// </summary>
        public static void 応答(Func<Form, bool> 操作)
        {
            // This is the WinForms timer, so Tick runs on the UI thread whenever any message loop,
            // including a modal one, is pumping.
            Timer t = new() { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Takes the last visible modal form in Application.OpenForms.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                // No dialog is open yet, so the timer keeps ticking until one appears.
                if (f == null) return;
                // The timer stops before the callback runs, so a callback can register its own 応答
                // for a nested dialog without this timer also handling it.
                t.Stop();
                t.Dispose();
                // A callback returns false when a button it pressed has already closed the dialog.
                if (操作(f)) f.Close();
            };
            t.Start();
        }

        /// <summary>MessageBox の本文</summary>
        public static string 本文(Form f) => f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string).FirstOrDefault(v => !string.IsNullOrEmpty(v) && v != f.Text) ?? "";

        /// <summary>画面の中のボタンを押す</summary>
        public static void 押す(Control 親, string 文字) => 部品一覧(親).OfType<Button>().First(b => b.Text == 文字).PerformClick();

        /// <summary>
        /// Flattens the control tree depth first, listing each parent before its children.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Control> 部品一覧(Control 親) =>
            親.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(部品一覧(c)));

        /// <summary>フォルダ選択の画面（FolderBrowserDialog）で path を選んで OK</summary>
        public static bool フォルダ選択(Form f, string path)
        {
            // Finds the first private field on the dialog whose type derives from CommonDialog and
            // casts its value to FolderBrowserDialog.
            FieldInfo 持ち主 = f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).First(x => typeof(CommonDialog).IsAssignableFrom(x.FieldType));
            ((FolderBrowserDialog)持ち主.GetValue(f)).SelectedPath = path;
            押す(f, "OK");
            // Pressing OK has already closed the dialog, so 応答 must not close it again.
            return false;
        }

        public void Dispose()
        {
            form.Dispose();
            // An IOException from a file that is still open is ignored and leaves the folder
            // behind.
            try { Directory.Delete(フォルダ, true); } catch (IOException) { }
        }
    }
}
