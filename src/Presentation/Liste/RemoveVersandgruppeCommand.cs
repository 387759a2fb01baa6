/*
 * Command that removes the Versandgruppe passed as its parameter by giving its key to the list
 * controller, which first asks the model whether removal is allowed.
 */
using CYLATRO.Mvvm.Command;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Liste
{
    internal sealed class RemoveVersandgruppeCommand : CommandBase<VersandgruppeViewModel>
    {
        private readonly VersandgruppenListController _controller;

        public RemoveVersandgruppeCommand(VersandgruppenListController controller)
        {
            _controller = controller;
        }

        public override bool CanExecute(VersandgruppeViewModel parameter)
        {
            // A null parameter disables the command, so Execute can read the key without a null
            // check.
            return base.CanExecute(parameter) && parameter != null;
        }

        public override void Execute(VersandgruppeViewModel versandgruppe)
        {
            _controller.RemoveVersandGruppe(versandgruppe.VersandgruppeKey);
        }
    }
}
