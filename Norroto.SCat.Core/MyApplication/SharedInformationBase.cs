/*
 * Holds the exception handler and the database manager shared across the application. Each derived
 * class decides where the data root and the user setting file are.
 */
using Norroto.SCat.Core.DataAccess;
using Norroto.SCat.Core.Errors;

namespace Norroto.SCat.Core.MyApplication
{
public abstract class SharedInformationBase
{
    //クラス内変数-----------------------
    private ExceptionHandlerBase _myExHandler;
    private DatabaseManagerBase _myDatabase;

    //共有データ-------------------------
    public ExceptionHandlerBase MyExHandler{
        get{return _myExHandler;}
        set{_myExHandler = value;}
    }
    public DatabaseManagerBase MyDatabase{
        get{return _myDatabase;}
        set{_myDatabase = value;}
    }

    //パブリックメソッド-----------------
    public abstract string GetAppDataRoot();
    /// <summary>
    /// Derived classes return the path of the user setting file.
    /// </summary>
    public abstract string GetUserSettingPath();
}

}
