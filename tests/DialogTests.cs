/*
 * Checks that opening the dialog shows its title, one row per stored group in store order with the
 * same name and account, and the stored accounts as choices in the same order.
 */
using System.Linq;
using Xunit;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Tests
{
    public class DialogTests
    {
        [Fact]
        public void OpenedDialogListsStoredGroupsWithAccountsAndOffersStoredAccounts()
        {
            var host = new TestHost();

            Assert.True(host.Dialog.IsOpen);
            Assert.Equal("Versandgruppen", host.Dialog.HeaderInformation.Title);
            Assert.Equal(host.Stored(), host.Rows.Select(row => (row.Name, row.Konto)).ToList());
            Assert.Equal(
                host.Konten.Select(konto => (konto.AmazonUserKey, konto.Name)),
                host.ViewModel.ListViewModel.AvailableKonten.Select(konto => (konto.AmazonUserKey, konto.Name)));
        }
    }
}
