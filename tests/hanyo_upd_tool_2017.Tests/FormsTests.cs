/*
 * Tests the app's form controls. It checks that TextBoxEx cuts input by bytes when IsMaxLengthSJis
 * is set, that leaving a box copies its text to ControlFromToTarget, and that SaveFileDialogEx
 * remembers the last path chosen.
 */
using System;
using System.IO;
using System.Windows.Forms;
using hanyo_upd_tool_2017.Forms;
using Xunit;

namespace hanyo_upd_tool_2017.Tests
{
public class FormsTests
{
    private static TextBoxEx CreateTextBox(bool isMaxLengthSJis)
    {
        var form = new Form();
        var textBox = new TextBoxEx{MaxLength = 6, IsMaxLengthSJis = isMaxLengthSJis};
        form.Controls.Add(textBox);
        return textBox;
    }

    [Fact]
    public void TextBoxCutsBytesOverMaxLengthWithWarning()
    {
        TextBoxEx textBox = CreateTextBox(true);
        textBox.Text = "ab";

        // MaxLength 6 counts bytes here. "ab" (2 bytes) plus あ and い (2 bytes each) fill the 6, so
        // う is dropped and one warning appears.
        var captions = Dialogs.Accept(() => textBox.AppendText("あいう"));

        Assert.Equal("abあい", textBox.Text);
        // The caret ends after the kept text, at 4 characters.
        Assert.Equal(4, textBox.SelectionStart);
        Assert.Equal(new[]{"警告"}, captions);
        // Six single-byte characters fit exactly, so no warning appears.
        Assert.Empty(Dialogs.Accept(() => textBox.Text = "abcdef"));
    }

    [Fact]
    public void TextBoxKeepsTextWithoutSJisFlag()
    {
        TextBoxEx textBox = CreateTextBox(false);

        // Without the flag, MaxLength counts characters, so four double-byte characters stay
        // whole.
        Assert.Empty(Dialogs.Accept(() => textBox.Text = "あいうえ"));
        Assert.Equal("あいうえ", textBox.Text);
    }

    [Fact]
    public void LeavingFromFillsOnlyEmptyTo()
    {
        var to = new TextBoxEx();
        var from = new TextBoxEx{ControlFromToTarget = to, Text = "001"};
        // OnLostFocus is protected, so reflection calls it to simulate leaving the box without
        // showing it.
        var lostFocus = typeof(Control).GetMethod("OnLostFocus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        lostFocus.Invoke(from, new object[]{EventArgs.Empty});
        Assert.Equal("001", to.Text);

        from.Text = "002";
        lostFocus.Invoke(from, new object[]{EventArgs.Empty});
        // To already holds text, so the second leave does not change it.
        Assert.Equal("001", to.Text);
    }

    [Fact]
    public void SaveFileDialogStartsAtLastChosenPath()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        string chosen = Path.Combine(dir, "chosen.txt");
        Directory.CreateDirectory(dir);
        var first = new SaveFileDialogEx{FilePathSaveDir = dir, FileName = chosen};
        var second = new SaveFileDialogEx{FilePathSaveDir = dir};

        // Both dialogs are the same type, and the stored XML file is named after the type, so
        // second loads the path that first saved.
        Dialogs.Accept(() => Assert.Equal(DialogResult.OK, first.ShowDialog()));
        Dialogs.Accept(() => Assert.Equal(DialogResult.OK, second.ShowDialog()));

        Assert.Equal(chosen, second.FileName);
    }
}

}
