using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Norroto.SCat.Core.Utility;

namespace Norroto.SCat.Core.Forms
{
/// <summary>
/// SaveFileDialog is sealed, so this wraps one; it starts at the path kept in FilePathSaveDir and keeps the chosen one there.
/// </summary>
public class SaveFileDialogExBase : CommonDialog
{
    //クラス内変数-----------------------
    private readonly SaveFileDialog _dialog = new SaveFileDialog();
    private string _filePathSaveDir = "";

    //プロパティ-------------------------
    public virtual string FilePathSaveDir
    {
        get{return _filePathSaveDir;}
        set{_filePathSaveDir = value;}
    }

    public virtual string FileName
    {
        get{return _dialog.FileName;}
        set{_dialog.FileName = value;}
    }

    //パブリックメソッド-----------------
    public override void Reset()
    {
        _dialog.Reset();
    }

    //プロテクトメソッド-----------------
    protected override bool RunDialog(IntPtr hwndOwner)
    {
        string savePath = GetSaveFilePath();
        if(File.Exists(savePath)){
            FileName = XElement.Load(savePath).Value;
        }
        if(_dialog.ShowDialog() != DialogResult.OK){
            return false;
        }
        Directory.CreateDirectory(Path.GetDirectoryName(savePath));
        new XElement("FilePath", FileName).Save(savePath);
        return true;
    }

    //プライベートメソッド---------------
    /// <summary>
    /// A folder starting with .\ lies under the current folder, one starting with \ under the local application data folder.
    /// </summary>
    private string GetSaveFilePath()
    {
        string dir = FilePathSaveDir;
        if(dir.StartsWith(@".\")){
            dir = Environment.CurrentDirectory + dir.Substring(1);
        }else if(dir.StartsWith(@"\")){
            dir = SharedApplication.GetSpFolderLocalApplicationData() + dir;
        }
        return dir + @"\" + GetType().Name + ".xml";
    }
}

}
