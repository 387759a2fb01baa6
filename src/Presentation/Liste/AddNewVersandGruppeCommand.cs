/*
 * Command that hands execution to the list controller, which creates a Versandgruppe in the model,
 * adds its view model to the list and selects it.
 */
using CYLATRO.Mvvm.Command;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Liste
{
    internal sealed class AddNewVersandGruppeCommand : CommandBase
    {
        private readonly VersandgruppenListController _controller;

        public AddNewVersandGruppeCommand(VersandgruppenListController controller)
        {
            _controller = controller;
        }

        public override void Execute(object parameter)
        {
            _controller.AddNewVersandGruppe();
        }
    }
}
