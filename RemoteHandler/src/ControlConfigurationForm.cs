/*
 * Form whose designer part builds the controls and holds all the behaviour.
 */
using System.Windows.Forms;

namespace RemoteHandler
{
    public partial class ControlConfigurationForm : Form
    {
        

        public ControlConfigurationForm()
        {
            InitializeComponent();
        }

        
    }
}
