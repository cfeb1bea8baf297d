/*
 * A TextBox with two input settings that appear in the designer, IsMaxLengthSJis and IsAutoFormat;
 * this class only stores them. AutoFormatList has a single value, none.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Norroto.SCat.Core.Forms
{
public class TextBoxExBase : TextBox
{
    //クラス内定数-----------------------
    public enum AutoFormatList
    {
        none
    }

    //クラス内変数-----------------------
    private bool _isMaxLengthSJis;
    private AutoFormatList _isAutoFormat;

    //プロパティ-------------------------
    /// <summary>
    /// MaxLengthをShift_JISのバイト数として扱い、超えた入力を切り捨てます。
    /// </summary>
    [Browsable(true), DefaultValue(false), Description("MaxLengthをShift_JISのバイト数として入力を切り捨てます。"), Category("Extend - 入力制御")]
    public bool IsMaxLengthSJis
    {
        get{return _isMaxLengthSJis;}
        set{_isMaxLengthSJis = value;}
    }

    /// <summary>
    /// The default value none equals the field's zero default, so the designer writes no value
    /// while the setting is left unchanged.
    /// </summary>
    [Browsable(true), DefaultValue(AutoFormatList.none), Description("入力内容の自動書式を設定します。"), Category("Extend - 入力制御")]
    public AutoFormatList IsAutoFormat
    {
        get{return _isAutoFormat;}
        set{_isAutoFormat = value;}
    }
}

}
