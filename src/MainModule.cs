/*
 * Program entry point that logs startup and refuses to start if logging fails or another process
 * of the same name is running. It then builds the shared information with an exception handler
 * that writes a log file, and runs the main form. The exit code stays 1 unless the form's message
 * loop ends normally.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using hanyo_upd_tool_2017.Errors;
using hanyo_upd_tool_2017.MyApplication;
using Norroto.SCat.Core.Errors;
using Norroto.SCat.Core.Forms;
using Norroto.Scat.Logger;

namespace hanyo_upd_tool_2017
{
static class MainModule
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        //不正終了を考慮し、ゼロ以外を戻り値デフォルトにする。
        Environment.ExitCode = 1;

        //共有情報取得
        SharedInformation sharedInfo;

        try
        {
            var hashParam = LogWriterUtility.LogAdd("バージョン", Norroto.SCat.Core.Utility.SharedApplication.GetVersionForAssembly(), null);
            LogWriterUtility.LogInfo("hanyo_upd_tool_2017起動処理開始しました。", hashParam);
            LogWriterUtility.LogClean();

        } catch(Exception)
        {
            MessageBoxExBase.ShowError("ログ出力に失敗するため起動できません。");
            // Startup stops here if the log cannot be written, before any other check runs.
            Environment.Exit(1);
        }

        //起動チェック
        //プロセスが存在するか
        if(Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
        {
            MessageBoxExBase.ShowWarning("既にシステムが起動しています。");
            LogWriterUtility.LogWarn("既にシステムが起動しています。");
            Environment.Exit(1);
        }

        //コマンドラインの取得
        Environment.GetCommandLineArgs();

        //共有情報の初期化
        sharedInfo = new SharedInformation();

        //エラーハンドラをセット
        sharedInfo.MyExHandler = new ExceptionHandlerEx();
        sharedInfo.MyExHandler.IsExportLog = true;
        // PathUserSetting is still empty here, so the log goes under the default local application
        // data root.
        sharedInfo.MyExHandler.LogFilePath = sharedInfo.GetAppDataRoot() + @"\YsdSystemError.log";

        //メインウィンドウの作成
        Application.EnableVisualStyles();
        using(var fmWindow = new Hanyo_upd_tool()){
            fmWindow.SharedInfo = sharedInfo;
            // フォームを表示します (スタートアップオブジェクトになります)
            Application.Run(fmWindow);
            // Reached only when Application.Run returns without an exception.
            Environment.ExitCode = 0;
        }
    }
}

}
