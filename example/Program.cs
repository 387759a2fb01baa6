// Example host: does the host program's part and no more. It registers the host's services (in-memory
// gateways with a few accounts and groups, the console message window service and the list view
// controller), loads the module, opens the shipping group dialog, prints what it shows and cancels it.
using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Amazon;
using CYLATRO.Data.DataGateway.Contracts.Amazon;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.ListView;
using CYLATRO.Wawi.Contracts.Marktplatzverwaltung;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared;
using Microsoft.Extensions.DependencyInjection;

var konten = new[]
{
    new AmazonListUserDto { AmazonUserKey = new AmazonUserKey(1), Name = "Amazon.de Händlerkonto" },
    new AmazonListUserDto { AmazonUserKey = new AmazonUserKey(2), Name = "Amazon.co.uk Händlerkonto" }
};
var versandgruppen = new InMemoryAmazonVersandgruppenDataGateway();
// AddVersandgruppen stores copies under new ids 1, 2 and 3 in this order, so the two groups named
// Standard differ by key as well as by account.
versandgruppen.AddVersandgruppen(new[]
{
    new AmazonVersandgruppeDto { AmazonVersandgruppeKey = new AmazonVersandgruppeKey(), Name = "Standard", AmazonUserKey = konten[0].AmazonUserKey },
    new AmazonVersandgruppeDto { AmazonVersandgruppeKey = new AmazonVersandgruppeKey(), Name = "Sperrgut", AmazonUserKey = konten[0].AmazonUserKey, HasAngebote = true },
    new AmazonVersandgruppeDto { AmazonVersandgruppeKey = new AmazonVersandgruppeKey(), Name = "Standard", AmazonUserKey = konten[1].AmazonUserKey }
});

var services = new ServiceCollection();
// Registered as the filled instance, so every resolve sees these three groups instead of an empty
// store.
services.AddSingleton<IAmazonVersandgruppenDataGateway>(versandgruppen);
services.AddSingleton<IAmazonUserDataGateway>(new InMemoryAmazonUserDataGateway(konten));
services.AddSingleton<IMessageWindowService, ConsoleMessageWindowService>();
// Open generic singleton: within this provider each row type gets one controller, so the loop
// below reads the same list that any other resolver of that type fills.
services.AddSingleton(typeof(IListViewController<>), typeof(ListViewController<>));

// Must run before BuildServiceProvider, since the provider only knows the registrations made
// before it is built; the registrar adds the module's types as transient services.
new VersandgruppenModule(new ServiceCollectionTypeRegistrar(services)).Initialize();
var provider = services.BuildServiceProvider();

var dialog = provider.GetRequiredService<IVersandgruppenDialogController>();
dialog.Open();
Console.WriteLine($"Dialog: {dialog.HeaderInformation.Title}");
Console.WriteLine($"  {dialog.HeaderInformation.SubTitle}");
Console.WriteLine($"  Hilfe: {dialog.HeaderInformation.DocumentationLink}");
Console.WriteLine($"  Schaltflächen: {string.Join(", ", dialog.DialogCommands.Select(command => command.Caption))}");
foreach (var row in provider.GetRequiredService<IListViewController<VersandgruppeViewModel>>().ViewModel.DataSource)
{
    // Keys compare by id, so a row's account matches the account with the same id; a row whose
    // account matches none prints (kein Konto).
    var konto = konten.FirstOrDefault(k => k.AmazonUserKey == row.Konto)?.Name ?? "(kein Konto)";
    Console.WriteLine($"  Versandgruppe: {row.Name,-20} Amazon-Konto: {konto}");
}

// Single throws unless exactly one command has the Cancel result; Execute closes the dialog with
// that result only if the command's callback does not return false.
dialog.Execute(dialog.DialogCommands.Single(command => command.DialogResult == DialogResult.Cancel));
Console.WriteLine($"Dialog geschlossen: {dialog.DialogResult}");
