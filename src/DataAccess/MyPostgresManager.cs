/*
 * Derives from DatabaseManagerBase without adding any members.
 */
namespace hanyo_upd_tool_2017.DataAccess
{
public class MyPostgresManager : Norroto.SCat.Core.DataAccess.DatabaseManagerBase
{
}

}
