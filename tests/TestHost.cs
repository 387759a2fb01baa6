/*
 * Stands up the Versandgruppen dialog against in-memory gateways so tests can drive it. The
 * constructor seeds two accounts and three groups, registers the gateways and the message window,
 * lets the module add its own types, then resolves the dialog controller and opens it. The helpers
 * read rows from the view model, read back the store, and run list or dialog commands as the
 * buttons would.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Amazon;
using CYLATRO.Data.DataGateway.Contracts.Amazon;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.ListView;
using CYLATRO.Wawi.Contracts.Marktplatzverwaltung;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Tests
{
    /// <summary>
    /// Does the host's part as the example does: stores accounts and groups, registers the host's
    /// services, loads the module and opens the dialog it resolves. Every host stores the same groups;
    /// "Sperrgut" has offers, so no test can remove it.
    /// </summary>
    internal sealed class TestHost
    {
        public static readonly AmazonUserKey KontoDe = new AmazonUserKey(1);
        public static readonly AmazonUserKey KontoUk = new AmazonUserKey(2);

        public TestHost()
        {
            Konten = new[]
            {
                new AmazonListUserDto { AmazonUserKey = KontoDe, Name = "Amazon.de" },
                new AmazonListUserDto { AmazonUserKey = KontoUk, Name = "Amazon.co.uk" }
            };
            // Seed order matters: Rows and Stored() list groups in this order, and tests compare
            // them by position.
            Store.AddVersandgruppen(new[]
            {
                new AmazonVersandgruppeDto { AmazonVersandgruppeKey = new AmazonVersandgruppeKey(), Name = "Standard", AmazonUserKey = KontoDe },
                new AmazonVersandgruppeDto { AmazonVersandgruppeKey = new AmazonVersandgruppeKey(), Name = "Sperrgut", AmazonUserKey = KontoDe, HasAngebote = true },
                new AmazonVersandgruppeDto { AmazonVersandgruppeKey = new AmazonVersandgruppeKey(), Name = "Versandgruppe 1", AmazonUserKey = KontoUk }
            });

            var services = new ServiceCollection();
            services.AddSingleton<IAmazonVersandgruppenDataGateway>(Store);
            services.AddSingleton<IAmazonUserDataGateway>(new InMemoryAmazonUserDataGateway(Konten));
            services.AddSingleton<IMessageWindowService>(MessageWindow);
            services.AddTransient(typeof(IListViewController<>), typeof(ListViewController<>));
            // The module registers its types into this same collection, so the provider built
            // below can resolve the dialog controller.
            new VersandgruppenModule(new ServiceCollectionTypeRegistrar(services)).Initialize();

            Dialog = (VersandgruppenDialogController)services.BuildServiceProvider().GetRequiredService<IVersandgruppenDialogController>();
            Dialog.Open();
        }

        public AmazonListUserDto[] Konten { get; }

        /// <summary>
        /// Property initializers run before the constructor body, so Store and MessageWindow
        /// already exist when the constructor seeds and registers them.
        /// </summary>
        public InMemoryAmazonVersandgruppenDataGateway Store { get; } = new InMemoryAmazonVersandgruppenDataGateway();

        public ConsoleMessageWindowService MessageWindow { get; } = new ConsoleMessageWindowService();

        public VersandgruppenDialogController Dialog { get; }

        public VersandgruppenViewModel ViewModel => Dialog.DialogContentController.ViewModel;

        /// <summary>
        /// Builds a fresh copy on every call; a list taken earlier does not follow later adds or
        /// removals.
        /// </summary>
        public List<VersandgruppeViewModel> Rows => ViewModel.ListViewModel.ListViewModel.DataSource.ToList();

        /// <summary>
        /// Uses an exact, case-sensitive match and throws unless exactly one row has the name, so a
        /// row must be fetched before another row is renamed to its name.
        /// </summary>
        public VersandgruppeViewModel Row(string name) => Rows.Single(row => row.Name == name);

        public List<(string Name, AmazonUserKey Konto)> Stored() => Store.GetVersandgruppen().Select(dto => (dto.Name, dto.AmazonUserKey)).ToList();

        /// <summary>Runs the list's Add command as its button does and returns the new row.</summary>
        public VersandgruppeViewModel AddGroup()
        {
            ((ICommand)ViewModel.ListViewModel.Commands.AddNewVersandGruppeCommand).Execute(null);
            // Depends on the Add command appending its row at the end of the data source.
            return Rows.Last();
        }

        /// <summary>
        /// Picks the one dialog command with the requested result; Single throws if none or several
        /// match.
        /// </summary>
        public void Execute(DialogResult command) => Dialog.Execute(Dialog.DialogCommands.Single(c => c.DialogResult == command));
    }
}
