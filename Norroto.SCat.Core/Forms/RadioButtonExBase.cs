/*
 * Derives from RadioButton and adds nothing, giving forms one shared radio button type.
 */
using System.Windows.Forms;

namespace Norroto.SCat.Core.Forms
{
public class RadioButtonExBase : RadioButton
{
}

}
