using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// Only its full type name is used: frmGroup's "Settings..." system-menu item passes it as the
    /// tab to open in the system window.
    /// </summary>
    public class frmTheme : Form
    {
    }
}
