using System.Windows;

namespace DiffWizard.View {
    /// <summary>
    /// Window that shows the tree of differences and the selected one
    /// </summary>
    public partial class ResultsWindow : Window {
        public ResultsWindow() {
            InitializeComponent();
        }
    }
}
