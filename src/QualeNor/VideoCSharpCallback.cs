using System.Windows.Forms;

namespace QualeNor
{
    /// <summary>
    /// Handler signature that takes the event notification data as one string.
    /// </summary>
    public delegate void RecvEventNotify(string data);
}
