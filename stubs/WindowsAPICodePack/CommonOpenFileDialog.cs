// 代替品: Windows API Code Pack の CommonOpenFileDialog（NuGet に無く Windows 専用）の代わり。
// このプログラムが呼ぶメンバーだけを、WinForms の FolderBrowserDialog で行う。
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
    }

    public class CommonOpenFileDialog
    {
        public bool IsFolderPicker { get; set; }
        public string Title { get; set; } = "";
        public string InitialDirectory { get; set; } = "";
        public string FileName { get; private set; } = "";

        /// <summary>
        /// Always picks a folder and ignores IsFolderPicker; the library picks files when that
        /// property is false.
        /// </summary>
        public CommonFileDialogResult ShowDialog()
        {
            using FolderBrowserDialog dlg = new() { Description = Title, SelectedPath = InitialDirectory.Replace('\\', System.IO.Path.DirectorySeparatorChar) };
            if (dlg.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
            FileName = dlg.SelectedPath;
            return CommonFileDialogResult.Ok;
        }
    }
}
