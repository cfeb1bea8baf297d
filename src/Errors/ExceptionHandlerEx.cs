/*
 * Adds nothing to ExceptionHandlerBase, and constructing it still hooks the thread exception
 * handler.
 */
namespace hanyo_upd_tool_2017.Errors
{
public class ExceptionHandlerEx : Norroto.SCat.Core.Errors.ExceptionHandlerBase
{
    public  ExceptionHandlerEx()
    {
    }
}

}
