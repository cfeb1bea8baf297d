/*
 * Radio button that adds only a public constructor to its base class.
 */
namespace hanyo_upd_tool_2017.Forms
{
public class RadioButtonEx : Norroto.SCat.Core.Forms.RadioButtonExBase
{
    public  RadioButtonEx()
    {
    }
}
}
