/*
 * Shows modal message boxes with only an OK button, a fixed Japanese caption and a matching icon:
 * 警告 for warnings and エラー for errors.
 */
using System.Windows.Forms;

namespace Norroto.SCat.Core.Forms
{
public class MessageBoxExBase
{
    //パブリックメソッド-----------------
    public static void ShowWarning(string message)
    {
        MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static void ShowError(string message)
    {
        MessageBox.Show(message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}

}
