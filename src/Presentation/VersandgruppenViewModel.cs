namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation
{
    using CYLATRO.Mvvm.ViewModel;
    using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Liste;

    /// <summary>
    /// Das ViewModel der Applikation.
    /// </summary>
    internal sealed class VersandgruppenViewModel : ViewModelBase
    {
        private readonly VersandgruppenListViewModel listViewModel;
        private bool isVersandgruppeSelected;
        private bool hasChanges;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="VersandgruppenViewModel"/> Klasse.
        /// </summary>
        /// <param name="listViewModel"></param>
        public VersandgruppenViewModel(VersandgruppenListViewModel listViewModel)
        {
            // The list view model is fixed at construction and exposed unchanged through
            // ListViewModel.
            this.listViewModel = listViewModel;
        }

        /// <summary>
        /// Gibt an, ob die im View gelisteten Elemente Änderungen haben.
        /// </summary>
        public bool HasChanges
        {
            get => hasChanges;
            // SetField stores the value and notifies bindings, so commands and views can react to
            // pending changes.
            set => SetField(ref hasChanges, value);
        }

        /// <summary>
        /// Das ViewModel der Liste.
        /// </summary>
        public VersandgruppenListViewModel ListViewModel => listViewModel;

        /// <summary>
        /// Gibt an, ob momentan eine Versandgruppe ausgewählt ist.
        /// </summary>
        public bool IsVersandgruppeSelected
        {
            get => isVersandgruppeSelected;
            // Set from outside to reflect the current selection in the list.
            set => SetField(ref isVersandgruppeSelected, value);
        }
    }
}
