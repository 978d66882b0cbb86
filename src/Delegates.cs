/*
 * Declares delegates for hover callbacks with an item index and for setting named control
 * properties.
 */
using System.Windows.Forms;

namespace minidownloader
{
    #region Delegates

    public delegate void MouseOverItemDel(object sender, int index);
    internal delegate void SetControlValueCallback(Control oControl, string propName, object propValue);
    #endregion Delegates
}
