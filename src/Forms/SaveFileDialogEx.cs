/*
 * Save-file dialog that starts its folder for saved file paths at the user-setting directory
 * constant. The property override only passes through to the base and carries designer attributes.
 */
using System.ComponentModel;

namespace hanyo_upd_tool_2017.Forms
{
public class SaveFileDialogEx : Norroto.SCat.Core.Forms.SaveFileDialogExBase
{
    public  SaveFileDialogEx()
    {
        // Matches the DefaultValue below, so the designer treats an unchanged value as the
        // default.
        FilePathSaveDir = MyApplication.SharedInformation.USER_SETTING_DIR;
    }

    /// <summary>
    /// ユーザ設定XML情報を保存するフォルダを指定します。
    /// </summary>
    [Browsable(true), DefaultValue(MyApplication.SharedInformation.USER_SETTING_DIR), Description("ファイルパスの保存先フォルダのパス(ファイル名含まず)を設定します。相対パスでの設定も可能です。Ex.[ .\\Sample ]と指定するとカレント直下のSampleフォルダが保存先となります。"), Category("Extend - 保存設定")]
    public override string FilePathSaveDir
    {
        get{return base.FilePathSaveDir;}
        set{base.FilePathSaveDir = value;}
    }
}

}
