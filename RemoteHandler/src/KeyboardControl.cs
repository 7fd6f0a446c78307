/*
 * Turns mouse presses and releases on its buttons into KeyPressEvent and KeyReleaseEvent calls
 * that carry a Device.Buttons value, and shows a settable number in a large label.
 */
using System.Windows.Forms;

namespace RemoteHandler
{
  public partial class KeyboardControl : UserControl
  {
    public delegate void KeyEventDelegate(Device.Buttons button);
    public virtual event KeyEventDelegate KeyPressEvent;
    public virtual event KeyEventDelegate KeyReleaseEvent;

    public int DisplayNumber
    {      
      set { txtHeight.Text = value.ToString();}    
    }
    public KeyboardControl()
    {
      InitializeComponent();      
    }
    private void btn_MouseDown(object sender, MouseEventArgs e)
    {
      // Each button's Tag string ("1" to "6" in the designer) is parsed and cast, so a press and
      // its release report the same value.
      Device.Buttons btn = (Device.Buttons)int.Parse((sender as Button).Tag.ToString());
      if (KeyPressEvent != null) KeyPressEvent(btn);
    }
    private void btn_MouseUp(object sender, MouseEventArgs e)
    {
      Device.Buttons btn = (Device.Buttons)int.Parse((sender as Button).Tag.ToString());
      if (KeyReleaseEvent != null) KeyReleaseEvent(btn);
    }
  }
}
