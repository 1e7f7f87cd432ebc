using System.Windows.Forms;

namespace DotWrapper.Components
{
    /// <summary>
    /// The pages' check box; they set nothing beyond the base class.
    /// </summary>
    public class CheckBoxEx : CheckBox
    {
    }
}
