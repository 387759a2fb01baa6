/*
 * Checks editing in the Versandgruppen dialog. It covers the per-row error texts, the grid's name
 * rule run through the data-annotation Validator, and the OK and Cancel commands that either write
 * the rows to the store or leave it unchanged. Each test edits rows of a fresh TestHost, looked up
 * by name, then asserts on errors, shown messages, dialog state and the stored name and account
 * pairs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared;
using Xunit;
using Texte = CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.XAmazon.VersandGruppenStamm.Validate;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Tests
{
    public class BearbeitenTests
    {
        /// <summary>
        /// Reads a row's error text for one property through the IDataErrorInfo indexer, as a WPF
        /// binding would; a property without an error yields an empty string, as the Sperrgut
        /// checks show.
        /// </summary>
        private static string Fehler(VersandgruppeViewModel row, string property) => ((IDataErrorInfo)row)[property];

        [Fact]
        public void RowsShowTheirErrorsWhileEditing()
        {
            var host = new TestHost();
            var standard = host.Row("Standard");

            // Upper case still collides with "Versandgruppe 1", so the name check ignores case,
            // and the error shows on both rows although they sit on different accounts.
            standard.Name = "VERSANDGRUPPE 1";
            Assert.Equal(Texte.NameExistiert, Fehler(standard, nameof(standard.Name)));
            Assert.Equal(Texte.NameExistiert, Fehler(host.Row("Versandgruppe 1"), nameof(standard.Name)));

            standard.Name = "";
            Assert.Equal(Texte.NameLeer, Fehler(standard, nameof(standard.Name)));

            standard.Konto = null;
            Assert.Equal(Texte.KontoUngueltig, Fehler(standard, nameof(standard.Konto)));

            var sperrgut = host.Row("Sperrgut");
            Assert.Empty(Fehler(sperrgut, nameof(sperrgut.Name)));
            Assert.Empty(Fehler(sperrgut, nameof(sperrgut.Konto)));
        }

        [Fact]
        public void GridRefusesNameAlreadyInTheList()
        {
            // The grid's rule reads the list of whichever controller came first; every host lists "Sperrgut".
            var row = new TestHost().Row("Sperrgut");
            var context = new ValidationContext(row) { MemberName = nameof(row.Name) };
            var results = new List<ValidationResult>();

            // The value is only checked, not assigned; "sperrgut" equals a listed name apart from
            // case, so exactly one NameExistiert result is expected.
            Assert.False(Validator.TryValidateProperty("sperrgut", context, results));
            Assert.Equal(Texte.NameExistiert, results.Single().ErrorMessage);
            Assert.True(Validator.TryValidateProperty("Sperrgut Ausland", context, results));
        }

        [Fact]
        public void SaveWritesChangesAndClosesWithOk()
        {
            var host = new TestHost();
            host.Row("Standard").Konto = TestHost.KontoUk;
            var umbenannt = host.Row("Versandgruppe 1");
            umbenannt.Name = "Standard";
            umbenannt.Konto = TestHost.KontoDe;
            host.AddGroup().Konto = TestHost.KontoUk;

            host.Execute(DialogResult.OK);

            Assert.False(host.Dialog.IsOpen);
            Assert.Equal(DialogResult.OK, host.Dialog.DialogResult);
            Assert.Empty(host.MessageWindow.Messages);
            // The stored order follows the rows: edited rows keep their places and the added group
            // comes last, and two "Standard" entries are accepted because they sit on different
            // accounts.
            Assert.Equal(
                new[] { ("Standard", TestHost.KontoUk), ("Sperrgut", TestHost.KontoDe), ("Standard", TestHost.KontoDe), ("Versandgruppe 2", TestHost.KontoUk) },
                host.Stored());
        }

        [Fact]
        public void SaveIsRefusedWithoutAccountOrForSameNameOnSameAccount()
        {
            var host = new TestHost();
            var stored = host.Stored();
            var neu = host.AddGroup();
            neu.Name = "Standard";

            // With no account set, only the missing-name-or-account message is shown, even though
            // the name already exists.
            host.Execute(DialogResult.OK);
            Assert.Equal("Bitte geben Sie für jede Versandgruppe einen Namen und ein Amazon-Konto an.", host.MessageWindow.Messages.Single().Text);

            neu.Konto = TestHost.KontoDe;
            // "Standard" on KontoDe now repeats the stored Standard pair, so the save is refused;
            // the newest message is checked with its title, OK button and error icon.
            host.Execute(DialogResult.OK);
            Assert.Equal(
                new ShownMessage("Name und Amazon-Konto einer Versandgruppe müssen eindeutig sein.", "Versandgruppen", MessageBoxButton.OK, MessageBoxIcon.Error),
                host.MessageWindow.Messages.Last());

            Assert.True(host.Dialog.IsOpen);
            Assert.Equal(stored, host.Stored());
        }

        [Fact]
        public void CancelClosesAndKeepsTheStore()
        {
            var host = new TestHost();
            var stored = host.Stored();
            // The rename exists only in the row; Cancel discards it.
            host.Row("Standard").Name = "Inland";

            host.Execute(DialogResult.Cancel);

            Assert.False(host.Dialog.IsOpen);
            Assert.Equal(DialogResult.Cancel, host.Dialog.DialogResult);
            Assert.Equal(stored, host.Stored());
        }
    }
}
