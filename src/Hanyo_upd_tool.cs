/*
 * The main form. Its constructor sets the window title, and SharedInfo holds the shared
 * application information, which stays null until a caller assigns it.
 */
using System.Windows.Forms;
using hanyo_upd_tool_2017.MyApplication;

namespace hanyo_upd_tool_2017
{
/// <summary>
/// The main window.
/// </summary>
public class Hanyo_upd_tool : Form
{
    //クラス内変数-----------------------
    private SharedInformation _sharedInfo;

    //コンストラクタ / デストラクタ------
    public Hanyo_upd_tool()
    {
        Text = "hanyo_upd_tool_2017";
    }

    //プロパティ-------------------------
    public SharedInformation SharedInfo
    {
        get{return _sharedInfo;}
        set{_sharedInfo = value;}
    }
}

}
