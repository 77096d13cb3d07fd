// Stand-in for Microsoft.WindowsAPICodePack.Dialogs' CommonOpenFileDialog (the Windows shell's
// COM file dialog), carrying only its folder-picker use: it shows a FolderBrowserDialog starting
// at InitialDirectory and gives the chosen folder in FileName. IsFolderPicker is kept but the
// stand-in always picks a folder.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None,
        Ok,
        Cancel
    }

    public class CommonOpenFileDialog
    {
        public string InitialDirectory { get; set; }

        public bool IsFolderPicker { get; set; }

        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = InitialDirectory ?? "";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }
                FileName = dialog.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
        }
    }
}
