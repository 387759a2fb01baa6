/*
 * View model for the Versandgruppen list that combines the generic list view model, the add and
 * remove commands, and the Amazon accounts to choose from.
 */
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.Contracts.ListView;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared;
using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Liste
{
    internal sealed class VersandgruppenListViewModel : ViewModelBase
    {
        /// <summary>
        /// Null until the controller assigns session data.
        /// </summary>
        private IReadOnlyList<KontoViewModel> _availableKonten;

        private readonly IListViewModel<VersandgruppeViewModel> _listViewModel;
        private readonly VersandgruppenListCommands _commands;

        public VersandgruppenListViewModel(IListViewModel<VersandgruppeViewModel> listViewModel, VersandgruppenListCommands commands)
        {
            _listViewModel = listViewModel;
            _commands = commands;
        }

        public IListViewModel<VersandgruppeViewModel> ListViewModel { get { return _listViewModel; } }
        public VersandgruppenListCommands Commands { get { return _commands; } }
        public IReadOnlyList<KontoViewModel> AvailableKonten
        {
            get { return _availableKonten; }
            // Goes through SetField because this list is set after construction, by the
            // controller's AssignSessionData.
            set { SetField(ref _availableKonten, value); }
        }
    }
}
