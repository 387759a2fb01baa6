/*
 * Holds the list's add and remove commands, created once in the constructor so the view model
 * binds to fixed instances; both share the one controller that handles every add and remove
 * request.
 */
namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Liste
{
    internal sealed class VersandgruppenListCommands
    {
        private readonly RemoveVersandgruppeCommand _removeVersandgruppeCommand;
        private readonly AddNewVersandGruppeCommand _addNewVersandGruppeCommand;

        public VersandgruppenListCommands(VersandgruppenListController controller)
        {
            _addNewVersandGruppeCommand = new AddNewVersandGruppeCommand(controller);
            _removeVersandgruppeCommand = new RemoveVersandgruppeCommand(controller);
        }

        public RemoveVersandgruppeCommand RemoveVersandgruppeCommand { get { return _removeVersandgruppeCommand; } }
        public AddNewVersandGruppeCommand AddNewVersandGruppeCommand { get { return _addNewVersandGruppeCommand; } }
    }
}
