using DiffWizard.View;
using DiffWizard.ViewModel;
using System.Windows;

namespace DiffWizard {
    /// <summary>
    /// Starts the wizard and, once it is finished, shows the result of differences.
    /// </summary>
    public partial class App : Application {

        void OnStartup(object sender, StartupEventArgs e) {

            var wizard = new WizardVM(null);
            var wizardWindow = new WizardWindow { DataContext = wizard };

            // After Cancel DiffSource is null and closing the last window ends the program.
            // Finished on the last page, the results window is shown before the wizard closes.
            wizard.RequestClose += (s, args) => {
                if (wizard.DiffSource != null) {
                    var result = wizard.DiffSource.Diff(Language.Items[Language.IndexEnum.English]);
                    new ResultsWindow { DataContext = result }.Show();
                }
                wizardWindow.Close();
            };

            wizardWindow.Show();
        }
    }
}
