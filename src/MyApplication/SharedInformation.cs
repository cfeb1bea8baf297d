/*
 * Holds the settings shared across the tool: database connection values, the exception handler,
 * and the folder paths the app reads and writes. Most paths are built by appending the constants
 * below to a root from GetAppDataRoot. That root is either the user-set PathUserSetting or a fixed
 * folder under local application data. The constructor fills every field with empty or false
 * defaults and sets the SP and Ex mode flags from the executable's file name.
 */
using System;
using System.Windows.Forms;
using Norroto.SCat.Core.MyApplication;
using hanyo_upd_tool_2017.DataAccess;
using hanyo_upd_tool_2017.Errors;

namespace hanyo_upd_tool_2017.MyApplication
{
public class SharedInformation : SharedInformationBase
{
    //クラス内定数-----------------------
    public const string APP_DATA_COMPANY = @"\YamatoSystem";
    public const string APP_DATA_SYSTEM1 = @"\SlipPrintSystem";
    public const string APP_DATA_SYSTEM2 = @"\SmartCat2";
    public const string APP_DATA_SYSTEM_EX = @"\ExSPS";
    public const string APP_DATA_USER_SETTING = @"\UserSetting";
    /// <summary>
    /// Same path as the company, system 2 and user-setting constants joined; it is a const so
    /// attributes such as SaveFileDialogEx's DefaultValue can use it.
    /// </summary>
    public const string USER_SETTING_DIR = @"\YamatoSystem\SmartCat2\UserSetting";
    public const string APP_CSV_WORK_DIR = @"\CsvWork";
    public const string APP_CSV_WORK_FILE = "Import_CsvWork.csv";
    public const string BARCODE_IMAGE_WORK_DIR = @"\BarCodeImage";
    public const string MASTERPACK_WORK_DIR = @"\MasterPack";
    public const string APP_CONFIG_FILE = "SmartCat.Config.xml";

    //クラス内変数-----------------------
    //データベース情報
    private string _dbUserName;
    private string _dbPassWord;
    private string _dbName;
    private string _dbUserName_Nomal;
    private string _dbAddress;
    private string _dbPort;

    private string _applicationFolderPath;
    private string _dbType;
    private bool _isSpMode;
    private bool _isExSps;
    private string _IsVersion2;


    //共有データ-------------------------
    public string DbType{
        get{return _dbType;}
        set{_dbType = value;}
    }
    public MyPostgresManager MyPostgres{
        get{return _myPostgres;}
        set
        {
            _myPostgres = value;
            // Setting the manager also sets the base class's MyDatabase, so both refer to the same
            // object.
            MyDatabase = value;
        }
    }
    private MyPostgresManager _myPostgres;
    //エラーハンドラ
    public ExceptionHandlerEx MyExHandler{
        get{return _myExHandler;}
        set
        {
            _myExHandler = value;
            // Kept in step with the base handler so code using the base type gets this one.
            base.MyExHandler = value;
        }
    }
    private ExceptionHandlerEx _myExHandler;

    //ユーザ設定ファイル保存PATH
    public string PathUserSetting
    {
        get{return _pathUserSetting;}
        // Trailing backslashes are removed so appended constants, which start with a backslash, do
        // not double it; a null value throws here.
        set{_pathUserSetting = value.TrimEnd('\\');}
    }
    private string _pathUserSetting;


    //パブリックメソッド-----------------
    public override string GetAppDataRoot(){
        string appDataRoot;
        // An empty setting falls back to the default folder under local application data.
        if(string.IsNullOrEmpty(PathUserSetting)) {
            appDataRoot = Norroto.SCat.Core.Utility.SharedApplication.GetSpFolderLocalApplicationData() + APP_DATA_COMPANY + APP_DATA_SYSTEM2;
        }else{
            appDataRoot = PathUserSetting;
        }
        return appDataRoot;
    }
    public string GetAppDataRoot1(){
        // Unlike the other roots, this one ignores PathUserSetting.
        return Norroto.SCat.Core.Utility.SharedApplication.GetSpFolderLocalApplicationData() + APP_DATA_COMPANY + APP_DATA_SYSTEM1;
    }
    public string GetAppDataRoot2(){
        string appDataRoot;
        if(string.IsNullOrEmpty(PathUserSetting)){
            // Ex mode, set when the executable name ends in ex.exe, uses its own folder in place
            // of the system 2 folder.
            if(IsExSps){
                appDataRoot =Norroto.SCat.Core.Utility.SharedApplication.GetSpFolderLocalApplicationData()+ APP_DATA_COMPANY + APP_DATA_SYSTEM_EX;
            }else{
                appDataRoot=Norroto.SCat.Core.Utility.SharedApplication.GetSpFolderLocalApplicationData()+APP_DATA_COMPANY+APP_DATA_SYSTEM2;
            }
        }else{
            appDataRoot=PathUserSetting;
        }
        return appDataRoot;
    }
    public override string GetUserSettingPath(){
        // With the default root, this gives the local application data path followed by the same
        // folders as USER_SETTING_DIR.
        return GetAppDataRoot() + APP_DATA_USER_SETTING;
    }

    public virtual string GetAppConfigFilePath()
    {
        // Joined directly, relying on the base directory ending in a separator.
        return AppDomain.CurrentDomain.BaseDirectory + APP_CONFIG_FILE;
    }
    //プロパティ-------------------------
    public string DbUserName{
        get{return _dbUserName;}
        set{_dbUserName = value;}
    }
    public string DbPassWord{
        get{return _dbPassWord;}
        set{_dbPassWord = value;}
    }
    public string DbName{
        get{return _dbName;}
        set{_dbName = value;}
    }
    public string DbUserName_Nomal{
        get{return _dbUserName_Nomal;}
        set{_dbUserName_Nomal = value;}
    }
    public string DbAddress{
        get{return _dbAddress;}
        set{_dbAddress = value;}
    }
    public string DbPort{
        get{return _dbPort;}
        set{_dbPort = value;}
    }
    public string ApplicationFolderPath{
        get{return _applicationFolderPath;}
        set{_applicationFolderPath = value;}
    }
    public string IsVersion2{
        get{return _IsVersion2;}
        set{_IsVersion2 = value;}
    }

    //プロパティ(ReadOnly)---------------
    public string GetCsvImpWorkFilePath()
    {
        // With root R the result is R\CsvWork\Import_CsvWork.csv.
        return GetAppDataRoot() + APP_CSV_WORK_DIR + @"\" + APP_CSV_WORK_FILE;
    }

    public string GetBarcodeImageWorkDirPath()
    {
        // Ends in a backslash so a file name can be appended directly.
        return GetAppDataRoot() + BARCODE_IMAGE_WORK_DIR + @"\";
    }

    public string GetMasterPackWorkDirPath(){
        return GetAppDataRoot() + MASTERPACK_WORK_DIR + @"\";
    }


    public bool IsPostgres
    {
        get{
            // Any DbType other than "1" or "2" makes both IsPostgres and IsOracle false.
            return _dbType == "1";
        }
    }
    public bool IsOracle{
        get
        {
            return _dbType == "2";
        }
    }
    public bool IsSpMode
    {
        get{return _isSpMode;}
    }
    public bool IsExSps
    {
        get{return _isExSps;}
    }

    //コンストラクタ/デストラクタ--------
    public  SharedInformation()
    {
        //DB関連情報
        _myPostgres = null;
        _myExHandler = null;
        _pathUserSetting = "";
        _dbUserName = "";
        _dbPassWord = "";
        _dbName = "";
        _dbUserName_Nomal = "";
        _dbAddress = "";
        _dbPort = "";
        _applicationFolderPath = "";
        _isSpMode = false;
        _isExSps = false;
        _IsVersion2 = "";

        // Lowercasing makes the check case-insensitive: ToolSP.EXE becomes toolsp.exe and turns SP
        // mode on. The two suffixes differ within their six characters, so SP and Ex mode are
        // never both set.
        if(Application.ExecutablePath.ToLower().EndsWith("sp.exe")){
            _isSpMode = true;
        } else
        {
            _isSpMode = false;
        }

        if (Application.ExecutablePath.ToLower().EndsWith("ex.exe"))
        {
            _isExSps = true;
        }else
        {
            _isExSps = false;
        }

    }
}

}
