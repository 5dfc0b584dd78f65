using System.Windows;

namespace DiffWizard.View {
    /// <summary>
    /// Window that shows the wizard's current page
    /// </summary>
    public partial class WizardWindow : Window {
        public WizardWindow() {
            InitializeComponent();
        }
    }
}
