using MLItemsDiffLib;
using System.Collections.Generic;

namespace DiffWizard.ViewModel.Results {

    /// <summary>
    /// Root of a result of differences: properties, recipients and attachments
    /// </summary>
    public class DiffResultVM {

        /// <summary>
        /// differences of the items' own properties
        /// </summary>
        public DiffProperties Properties { get; private set; }

        /// <summary>
        /// differences of the recipients, matched by position
        /// </summary>
        public DiffRecipients Recipients { get; private set; }

        /// <summary>
        /// differences of the attachments, matched by position
        /// </summary>
        public DiffAttachments Attachments { get; private set; }

        /// <summary>
        /// top level of the tree of differences
        /// </summary>
        public IList<object> Nodes { get; private set; }

        /// <summary>
        /// Builds the result from an engine that has diffed two items
        /// </summary>
        public DiffResultVM(ItemsDiff engine, Language lang) {

            Properties = new DiffProperties(this);

            foreach (var diff in DiffProp.FromRCW(engine.Properties, lang)) {

                Properties.Add(diff);
            }

            Recipients = new DiffRecipients(this);
            Recipients.Connect(lang, engine.RecipientsLeft, engine.RecipientsRight, engine.RecipientDiffs);

            Attachments = new DiffAttachments(this);
            Attachments.Connect(lang, engine.AttachmentsLeft, engine.AttachmentsRight, engine.AttachmentDiffs);

            Nodes = new object[] { Properties.View, Recipients.View, Attachments.View };
        }
    }
}
