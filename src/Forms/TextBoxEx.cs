/*
 * Text box that cuts text longer than MaxLength bytes and warns the user, but only when the
 * byte-count limit is on and no auto-format applies; it keeps the caret near where it was. On
 * losing focus it copies its text into a linked target box if that box is empty, so filling a From
 * field prefills the To field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Norroto.SCat.Core.Forms;

namespace hanyo_upd_tool_2017.Forms
{
public class TextBoxEx : TextBoxExBase
{
    //クラス内定数-----------------------

    //クラス内変数-----------------------
    private TextBoxEx _ControlFromToTarget;


    //コンストラクタ / デストラクタ------
    public TextBoxEx() :base()
    {
    }


    //イベントマップ---------------------

    //インターフェイス関連---------------

    //イベント処理-----------------------
    protected override void OnTextChanged(EventArgs e)
    {
        // Truncation runs before the base raises TextChanged, so listeners see the shortened text;
        // assigning Text inside the check re-enters this handler with the shorter value.
        if(MaxLengthTextChanged()){
            MessageBoxExBase.ShowWarning("入力情報が最大桁数を超えているため切り捨てられました。ご確認ください。");
        }
        base.OnTextChanged(e);
    }

    private bool MaxLengthTextChanged()
    {
        bool result;

        // 最大桁数オーバーの場合に切り捨てる
        if(IsMaxLengthSJis){
            if(IsAutoFormat == AutoFormatList.none && (Norroto.SCat.Core.Utility.SharedString.GetByteCount(Text) > MaxLength)){
                //SelectionStart設定値を保持
                int tmpSelectionStart;
                // Saved because assigning Text moves the caret to the start.
                tmpSelectionStart = SelectionStart;

                Text = Norroto.SCat.Core.Utility.SharedString.ByteSubString(Text, MaxLength);
                // Clamp the saved caret: with MaxLength 10, a caret at 4 stays at 4 and one at 12
                // goes to 10.
                if(0 <= tmpSelectionStart && tmpSelectionStart <= MaxLength){
                    SelectionStart = tmpSelectionStart;
                }else{
                    SelectionStart = MaxLength;
                }
                result = true;
            }else{
                result = false;
            }
        }else{
            result = false;
        }

        return result;
    }

    //プロパティ-------------------------
    /// <summary>
    /// Fromの入力が終了時に、To欄が空欄ならば、From入力内容をセットします。
    /// </summary>
    [Browsable(true), DefaultValue(false), Description("From入力時にToが空欄ならばFromの入力内容をセットします。"), Category("Extend - 初期化")]
    public TextBoxEx ControlFromToTarget
    {
        get{return _ControlFromToTarget;}
        set{_ControlFromToTarget = value;}
    }

    //パブリックメソッド-----------------

    //パブリックメソッド(クラス固有)-----

    //プライベートメソッド---------------

    //プロテクトメソッド-----------------

    //ハンドルイベント-------------------
    protected override void OnLostFocus(EventArgs e)
    {
        if(ControlFromToTarget != null){
            // Only an exactly empty target is filled; a target holding spaces keeps its text.
            if(ControlFromToTarget.Text == ""){
                ControlFromToTarget.Text = Text;
            }
        }

        base.OnLostFocus(e);
    }
}

}
