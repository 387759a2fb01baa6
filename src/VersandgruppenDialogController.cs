/*
 * Wraps VersandgruppenController in a dialog and sets the header title, subtitle and help link
 * from resources and a fixed URI. It adds a Save command and a Cancel command. Save is bound to
 * SaveCurrentChanges, which hands the work to the content controller, and carries DialogResult.OK.
 * Cancel carries DialogResult.Cancel and passes null where Save passes its method.
 */
using System;
using CYLATRO.Wawi.Contracts.Marktplatzverwaltung;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Properties;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen
{
    internal sealed class VersandgruppenDialogController : DialogController<VersandgruppenController>, IVersandgruppenDialogController
    {
        #region Constructor

        public VersandgruppenDialogController(VersandgruppenController versandgruppenController) : base(versandgruppenController)
        {
            //Properties.Title
            HeaderInformation.Title = Resources.CYLATRO_Wawi_Marktplatz_Versandgruppen_DialogHeaderTitle;
            HeaderInformation.SubTitle = Resources.CYLATRO_Wawi_Marktplatz_Versandgruppen_DialogHeaderSubline;
            // Points the header's documentation entry at a fixed absolute URI for this dialog's
            // topic.
            HeaderInformation.DocumentationLink = new Uri(@"https://guide.cylatro-software.de/cylatro-wawi/allgemeines/marktplatzverwaltung/versandgruppen-amazon/");

            //Buttons
            DialogCommands.Add(new DialogCommandViewModel(CYLATRO.Wawi.Contracts.Properties.Resources.CommonButton_Speichern_WithHotkey, SaveCurrentChanges, null, DialogResult.OK, false, false, true));
            DialogCommands.Add(new DialogCommandViewModel(CYLATRO.Wawi.Contracts.Properties.Resources.CommonButton_Abbrechen_WithHotkey, null, DialogResult.Cancel, false, false, true));
        }
        #endregion

        #region Public Methods
        public bool SaveCurrentChanges()
        {
            // Returns false when validation blocks the save or the model's save fails, and true
            // only when the model reports success.
            return base.DialogContentController.SaveCurrentChanges();
        }
        #endregion
    }
}
