using System.Windows.Forms;

namespace SNet_V2._0
{
    //Dialog that shows the text it is given (a subnetwork count during a run) until OK is pressed.
    public partial class Jump : Form
    {
        public Jump(string text)
        {
            InitializeComponent();
            labelText.Text = text;
        }
    }
}
