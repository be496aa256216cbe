/*
 * Intercepts F1 key-down messages (WM_KEYDOWN, VK_F1) application-wide and shows context help for
 * the control that owns the target window.
 */
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
  class MessageFilter : IMessageFilter
  {
    bool IMessageFilter.PreFilterMessage(ref Message m)
    {
      int message;
      if ((message = m.Msg) == 0x100)
      {
        if ((int)m.WParam == 112)
        {
          HelpSystem.ShowContextHelp(Control.FromHandle(m.HWnd));
          // Returning true consumes the key press, so the focused control never receives F1.
          return true;
        }
      }

      return false;
    }
  }
}
