using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Norroto.SCat.Core.Forms;

namespace Norroto.SCat.Core.Errors
{
/// <summary>
/// Once created, takes the UI thread's unhandled exceptions: shows them and, when IsExportLog is set, appends them to LogFilePath.
/// </summary>
public class ExceptionHandlerBase
{
    //クラス内変数-----------------------
    private bool _isExportLog;
    private string _logFilePath;

    //コンストラクタ/デストラクタ--------
    public ExceptionHandlerBase()
    {
        Application.ThreadException += OnThreadException;
    }

    //プロパティ-------------------------
    public bool IsExportLog{
        get{return _isExportLog;}
        set{_isExportLog = value;}
    }
    public string LogFilePath{
        get{return _logFilePath;}
        set{_logFilePath = value;}
    }

    //イベント処理-----------------------
    private void OnThreadException(object sender, ThreadExceptionEventArgs e)
    {
        if(IsExportLog){
            Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
            File.AppendAllText(LogFilePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\t" + e.Exception.Message + Environment.NewLine + e.Exception.StackTrace + Environment.NewLine);
        }
        MessageBoxExBase.ShowError(e.Exception.Message);
    }
}

}
