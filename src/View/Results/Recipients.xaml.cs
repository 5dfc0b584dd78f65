using System.Windows.Controls;

namespace DiffWizard.View.Results
{
    /// <summary>
    /// Interaction logic for Recipients.xaml
    /// </summary>
    public partial class Recipients : UserControl
    {
        public Recipients()
        {
            // Builds the control tree declared in Recipients.xaml.
            InitializeComponent();
        }
    }
}
