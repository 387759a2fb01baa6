/*
 * Checks the group list's Add and Remove commands. It covers how a new row is named, that it has
 * no account and is selected, and that removal refuses groups with offers and only reaches the
 * store after OK.
 */
using System.Linq;
using System.Windows.Input;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation;
using Xunit;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Tests
{
    public class ListeTests
    {
        [Fact]
        public void AddCreatesFirstFreeNameWithoutAccountAndSelectsIt()
        {
            var host = new TestHost();
            Assert.False(host.ViewModel.IsVersandgruppeSelected);

            var neu = host.AddGroup();

            // "Versandgruppe 1" is already stored, so the new row gets "Versandgruppe 2".
            Assert.Equal("Versandgruppe 2", neu.Name);
            Assert.Null(neu.Konto);
            Assert.Same(neu, host.ViewModel.ListViewModel.ListViewModel.CurrentItem);
            Assert.True(host.ViewModel.IsVersandgruppeSelected);
        }

        [Fact]
        public void RemoveRefusesGroupWithOffersAndRemovesOtherOnceSaved()
        {
            var host = new TestHost();
            ICommand remove = host.ViewModel.ListViewModel.Commands.RemoveVersandgruppeCommand;
            // With no row passed, the command reports that it cannot run.
            Assert.False(remove.CanExecute(null));

            // Sperrgut is stored with HasAngebote set, so its row stays and a single warning text
            // from the resources is shown.
            remove.Execute(host.Row("Sperrgut"));
            Assert.Contains(host.Rows, row => row.Name == "Sperrgut");
            Assert.Equal(ViewModelResources.Amazon_Bitte__berpr_fen_Sie__ob_diese_Versandgruppe_von_einem_oder_mehreren_Amazon_Kontos_verwendet_wird_, host.MessageWindow.Messages.Single().Text);
            Assert.StartsWith("Amazon: Bitte überprüfen Sie", host.MessageWindow.Messages.Single().Text);

            remove.Execute(host.Row("Standard"));
            Assert.DoesNotContain(host.Rows, row => row.Name == "Standard");
            // Removing changes only the rows; the store keeps Standard until OK saves.
            Assert.Contains(host.Stored(), group => group.Name == "Standard");

            host.Execute(DialogResult.OK);
            Assert.Equal(new[] { "Sperrgut", "Versandgruppe 1" }, host.Stored().Select(group => group.Name));
        }
    }
}
