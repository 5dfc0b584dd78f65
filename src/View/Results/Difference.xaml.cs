using System.Windows.Controls;

namespace DiffWizard.View.Results
{
    /// <summary>
    /// Interaction logic for Difference.xaml
    /// </summary>
    public partial class Difference : UserControl
    {
        public Difference()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the left and right text boxes scrolled in sync
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnScrollChanged(object sender, ScrollChangedEventArgs e) {
            // Copies both offsets to the other box. Its own ScrollChanged then finds the offsets
            // already equal, so the two boxes settle.
            if (sender == this.tbxLeft) {
                tbxRight.ScrollToVerticalOffset(this.tbxLeft.VerticalOffset);
                tbxRight.ScrollToHorizontalOffset(this.tbxLeft.HorizontalOffset);
            } else if (sender == this.tbxRight) {
                this.tbxLeft.ScrollToVerticalOffset(this.tbxRight.VerticalOffset);
                this.tbxLeft.ScrollToHorizontalOffset(this.tbxRight.HorizontalOffset);
            }
        }
    }
}
