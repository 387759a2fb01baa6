/*
 * Drives the Versandgruppen list. It owns an observable data source whose items are built from the
 * model's Versandgruppen, gives that source to a generic list view controller, and exposes
 * everything through a list view model with add and remove commands. On initialization it loads
 * the list layout, then loads the model from the store, then refreshes the data source. Add and
 * remove go through the model first and then repeat the outcome in the data source, so that model
 * and list stay in step.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.ListView;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Selection;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Mvvm.DataSource;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Liste
{
    internal sealed class VersandgruppenListController : WawiContentControllerBase<VersandgruppenListViewModel>
    {
        private readonly IListViewController<VersandgruppeViewModel> _versandgruppeListViewController;
        private readonly VersandgruppenModel _model;
        private readonly IMessageWindowService _messageWindowService;

        private readonly ObservableDataSource<VersandgruppeViewModel> _dataSource;
        private readonly Func<IEnumerable<VersandgruppeViewModel>> _getAllVersandGruppenFunc;

        public VersandgruppenListController(IListViewController<VersandgruppeViewModel> versandgruppeListViewController, VersandgruppenModel model,
            IMessageWindowService messageWindowService)
        {
            _versandgruppeListViewController = versandgruppeListViewController;
            // The same data source is handed to the list view controller, so items added or
            // removed here are the ones the list works with.
            _versandgruppeListViewController.DataSource = _dataSource = new ObservableDataSource<VersandgruppeViewModel>(GetVersandGruppenDataSource);
            // The lambda reads the field each time it runs, so every item's duplicate rule sees
            // the current list, including items added later.
            _getAllVersandGruppenFunc = () => _dataSource;
            _model = model;
            _messageWindowService = messageWindowService;
            ViewModel = new VersandgruppenListViewModel(_versandgruppeListViewController.ViewModel, new VersandgruppenListCommands(this));
        }

        internal void RemoveVersandGruppe(AmazonVersandgruppeKey key)
        {
            // A Versandgruppe that the model refuses to remove triggers a message and stays in the
            // list.
            if (!_model.RemoveAllowed(key))
            {
                _messageWindowService.ShowMessage(ViewModelResources.Amazon_Bitte__berpr_fen_Sie__ob_diese_Versandgruppe_von_einem_oder_mehreren_Amazon_Kontos_verwendet_wird_);
                return;
            }

            // The list is changed only after the model reports success; First throws if no item
            // carries the key, so every removed key must have a list entry.
            if (_model.Remove(key))
            {
                _dataSource.Remove(_dataSource.First(k => k.VersandgruppeKey == key));
            }
        }

        internal void AddNewVersandGruppe()
        {
            var newVersandgruppe = _model.CreateVersandGruppe();
            // A new item gets the same sibling lookup as loaded ones, so its name and account are
            // checked against the whole list.
            var vm = new VersandgruppeViewModel(newVersandgruppe.VersandgruppeKey, _getAllVersandGruppenFunc) { Konto = newVersandgruppe.AmazonUserKey, Name = newVersandgruppe.Name };
            _dataSource.Add(vm);
            // Selecting it right away makes the new item the list's current one.
            Select(vm);
        }

        internal void Select(VersandgruppeViewModel versandgruppeViewModel)
        {
            _versandgruppeListViewController.Select(versandgruppeViewModel);
        }

        private IEnumerable<VersandgruppeViewModel> GetVersandGruppenDataSource()
        {
            // Each call builds fresh view models from the model's current groups, copying the
            // account key and name.
            return _model.Versandgruppen.Select(k => new VersandgruppeViewModel(k.VersandgruppeKey, _getAllVersandGruppenFunc) { Konto = k.AmazonUserKey, Name = k.Name });
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _versandgruppeListViewController.Initialize();
            _versandgruppeListViewController.LoadListLayoutForCurrentUser(DefinedListViewLayoutKeys.VersandgruppenListe);
            // The model must be loaded before RefreshData, because the data source builds its
            // items from the model's Versandgruppen.
            _model.LoadVersandGruppenFromStore();
            _dataSource.RefreshData();
        }

        internal void AssignSessionData(VersandGruppenSessionData sessionData)
        {
            // Maps the session's Amazon accounts to a read-only list of KontoViewModels for the
            // view model.
            this.ViewModel.AvailableKonten = sessionData.AmazonKonten.Select(x => new KontoViewModel(x.AmazonUserKey, x.Name)).ToList().AsReadOnly();
        }

        internal event EventHandler<CurrentItemChangedEventArgs<VersandgruppeViewModel>> CurrentItemChanged
        {
            // Subscriptions pass straight through to the list view controller's event; this
            // controller never raises it itself.
            add { _versandgruppeListViewController.CurrentItemChanged += value; }
            remove { _versandgruppeListViewController.CurrentItemChanged -= value; }
        }
    }
}
