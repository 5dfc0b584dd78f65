/*
 * Drives the wizard's view models only through their commands and properties against a profile
 * that is a temporary folder holding one XML item file per item, then checks which page is
 * current, whether Next is enabled and what the pages list. xUnit builds a new instance of the
 * class for every fact, so each test starts with a fresh wizard on its logon page and its own
 * folder, which Dispose deletes. Items a and b share one class and recipient, while c has another
 * class.
 */
using DiffWizard.ViewModel;
using System;
using System.IO;
using Xunit;

namespace DiffWizard.Tests {

    public class WizardTests : IDisposable {

        /// <summary>
        /// A random name under the temp path keeps each test's profile apart from every other.
        /// </summary>
        readonly string _profile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly WizardVM _wizard = new WizardVM(null);

        public WizardTests() {
            Directory.CreateDirectory(_profile);
            // Writing b before a means the sorted list asserted later cannot come from writing
            // order alone.
            WriteItem("b", "IPM.Note", "Ann");
            WriteItem("a", "IPM.Note", "Ann");
            WriteItem("c", "IPM.Contact", "Bob");
        }

        public void Dispose() {
            Directory.Delete(_profile, true);
        }

        void WriteItem(string name, string messageClass, string recipient) {
            // Each item gets a message class and exactly one recipient, so a and b hold identical
            // properties.
            File.WriteAllText(Path.Combine(_profile, name + ".xml"),
                "<item><prop tag=\"0x001A001F\" name=\"PR_MESSAGE_CLASS\">" + messageClass + "</prop>" +
                "<recipient><prop tag=\"0x3001001F\" name=\"PR_DISPLAY_NAME\">" + recipient + "</prop></recipient></item>");
        }

        /// <summary>
        /// Reads whether Next is enabled on whatever page is current.
        /// </summary>
        bool CanMoveNext { get { return _wizard.MoveNextCommand.CanExecute(null); } }

        /// <summary>
        /// Assumes the logon page is current; the cast throws otherwise.
        /// </summary>
        LogonPageVM LogOn(string profile) {
            var logon = (LogonPageVM)_wizard.CurrentPage;
            logon.Profile = profile;
            logon.LogonCommand.Execute(null);
            return logon;
        }

        /// <summary>
        /// Walks logon, type and source pages in order, because each Next needs the previous page
        /// to be valid.
        /// </summary>
        SourcePageVM ChooseType(string itemType) {
            LogOn(_profile);
            _wizard.MoveNextCommand.Execute(null);
            ((TypePageVM)_wizard.CurrentPage).ItemType = itemType;
            _wizard.MoveNextCommand.Execute(null);
            return (SourcePageVM)_wizard.CurrentPage;
        }

        [Fact]
        public void LogonPageEnablesNextOnlyOnceLoggedOn() {
            Assert.IsType<LogonPageVM>(_wizard.CurrentPage);
            Assert.False(CanMoveNext);

            // An empty profile is rejected, so an error is shown and Next stays disabled.
            var logon = LogOn("");
            Assert.False(string.IsNullOrEmpty(logon.Error));
            Assert.False(CanMoveNext);

            // Retrying on the same page object clears Error once the logon succeeds.
            LogOn(_profile);
            Assert.Null(logon.Error);
            Assert.True(CanMoveNext);
        }

        [Fact]
        public void LogonToAMissingFolderFailsAfterASuccessfulOne() {
            LogOn(_profile);
            // DiffSourceVM.Logon releases the earlier engine before trying again, so a failed
            // second logon leaves no engine and Next disabled.
            var logon = LogOn(Path.Combine(_profile, "missing"));
            Assert.Contains("missing", logon.Error);
            Assert.False(CanMoveNext);
        }

        [Fact]
        public void TypePageListsTheItemTypes() {
            LogOn(_profile);
            _wizard.MoveNextCommand.Execute(null);
            var types = (TypePageVM)_wizard.CurrentPage;
            Assert.False(CanMoveNext);
            // Types come back distinct and sorted ordinally.
            Assert.Equal(new[] { "IPM.Contact", "IPM.Note" }, types.ItemTypes);
        }

        [Fact]
        public void SourcePageListsTheItemsOfTheChosenType() {
            var source = ChooseType("IPM.Note");
            Assert.Equal(new[] { "a", "b" }, source.Items);
            Assert.False(CanMoveNext);
            source.Left = "a";
            Assert.False(CanMoveNext);
            source.Right = "b";
            Assert.True(CanMoveNext);
        }

        [Fact]
        public void ChoosingAnotherTypeDropsTheChosenItems() {
            var source = ChooseType("IPM.Note");
            source.Left = "a";
            source.Right = "b";
            // Going back and picking another type makes the ItemType setter null Left and Right.
            _wizard.MovePreviousCommand.Execute(null);
            ((TypePageVM)_wizard.CurrentPage).ItemType = "IPM.Contact";
            _wizard.MoveNextCommand.Execute(null);
            // The page captured earlier still reads Items through the shared DiffSource, so it now
            // lists only c.
            Assert.Equal(new[] { "c" }, source.Items);
            Assert.False(CanMoveNext);
        }

        [Fact]
        public void BackReturnsToThePreviousPage() {
            Assert.False(_wizard.MovePreviousCommand.CanExecute(null));
            LogOn(_profile);
            _wizard.MoveNextCommand.Execute(null);
            _wizard.MovePreviousCommand.Execute(null);
            Assert.IsType<LogonPageVM>(_wizard.CurrentPage);
        }

        [Fact]
        public void NextOnTheLastPageRequestsCloseAndKeepsTheSource() {
            var source = ChooseType("IPM.Note");
            source.Left = "a";
            source.Right = "b";
            var closed = false;
            _wizard.RequestClose += (s, e) => closed = true;
            Assert.True(_wizard.IsOnLastPage);
            _wizard.MoveNextCommand.Execute(null);
            Assert.True(closed);
            // Finishing keeps the source logged on, which App needs to run Diff after the close
            // request.
            Assert.Equal("a", _wizard.DiffSource.Left);
            Assert.True(_wizard.DiffSource.IsLoggedOn);
        }

        [Fact]
        public void CancelReleasesTheEngineAndRequestsClose() {
            LogOn(_profile);
            var source = _wizard.DiffSource;
            var closed = false;
            _wizard.RequestClose += (s, e) => closed = true;
            _wizard.CancelCommand.Execute(null);
            Assert.True(closed);
            Assert.Null(_wizard.DiffSource);
            // Cancel drops DiffSource and logs the engine off.
            Assert.False(source.IsLoggedOn);
        }

        [Fact]
        public void DiffOfEqualItemsMatchesRecipientsByPosition() {
            var source = ChooseType("IPM.Note");
            source.Left = "a";
            source.Right = "b";
            // Recipients are paired by position: one each and equal, so no differences; Nodes
            // holds the properties, recipients and attachments views.
            var result = _wizard.DiffSource.Diff(Language.Items[Language.IndexEnum.English]);
            Assert.Empty(result.Properties);
            Assert.Equal(1, result.Recipients.CountLeft);
            Assert.Equal(1, result.Recipients.CountRight);
            Assert.Empty(result.Recipients);
            Assert.Equal(0, result.Recipients.TotalUneq);
            Assert.Equal(3, result.Nodes.Count);
        }
    }
}
