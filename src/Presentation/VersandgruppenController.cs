/*
 * Coordinates the content of the shipping-group dialog. It builds the list controller, wraps the
 * list's view model in VersandgruppenViewModel, and loads session data into the list when
 * initialized. Saving copies each list row into the model as a DTO, asks the model to validate,
 * and shows a message for recognized errors. Only after validation passes does the model save. The
 * list controller is owned here and disposed with this controller.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.TransferObjects.Amazon;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.ListView;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Liste;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Properties;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation
{
    internal sealed class VersandgruppenController : NavigationFriendlyControllerBase<VersandgruppenViewModel>
    {
        #region Fields
        /// <summary>
        /// Owned by this controller: it is created in the constructor, initialized in OnInitialize
        /// and disposed in Dispose.
        /// </summary>
        private readonly VersandgruppenListController _versandgruppenListController;
        private readonly VersandgruppenModel _versandgruppenModel;
        private readonly IMessageWindowService _messageWindowService;
        /// <summary>
        /// Session data read from the model during OnInitialize and handed to the list controller.
        /// </summary>
        private VersandGruppenSessionData _sessionData;

        #endregion

        #region Constructor

        /// <summary>
        /// The validation rule receives a delegate rather than the rows themselves, so each
        /// validation reads the list's current DataSource instead of a snapshot taken at
        /// construction.
        /// </summary>
        public VersandgruppenController(IListViewController<VersandgruppeViewModel> versandgruppenListViewController, VersandgruppenModel versandgruppenModel, IMessageWindowService messageWindowService)
        {
            // Initialize validation rule.
            NoDoubleNamesAndUserValidationRule.InitializeRuleForGridValidation(() => versandgruppenListViewController.DataSource);

            // Initialize VersandgruppenListController.
            _versandgruppenListController = new VersandgruppenListController(versandgruppenListViewController, versandgruppenModel, messageWindowService);

            // Save Private references.
            _versandgruppenModel = versandgruppenModel;
            _messageWindowService = messageWindowService;

            // Initialize view model.
            ViewModel = new VersandgruppenViewModel(_versandgruppenListController.ViewModel);

            // Reflect the list's current row in the view model.
            _versandgruppenListController.CurrentItemChanged += (sender, e) => ViewModel.IsVersandgruppeSelected = e.CurrentItem != null;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Pushes every row of the list's data source to the model through UpdateChanges, one DTO
        /// per row, and then returns true.
        /// </summary>
        private bool ListViewChanged()
        {
            _versandgruppenListController.ViewModel.ListViewModel.DataSource.ForEach(v => _versandgruppenModel.UpdateChanges(CreateAmazonVersandgruppeToSave(v)));
            return true;
        }

        /// <summary>
        /// Copies only key, account and name: the view model's Konto becomes the DTO's
        /// AmazonUserKey, and every other DTO member keeps its default.
        /// </summary>
        private AmazonVersandgruppeDto CreateAmazonVersandgruppeToSave(VersandgruppeViewModel vm)
        {
            return new AmazonVersandgruppeDto()
            {
                AmazonVersandgruppeKey = vm.VersandgruppeKey,
                AmazonUserKey = vm.Konto,
                Name = vm.Name
            };
        }
        #endregion

        #region Protected Methods

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // First initialize the List controller, because the list needs to be initialized before the session
            // is processed, because else event handlers will be lost.
            _versandgruppenListController.Initialize();

            // Process session.
            _sessionData = _versandgruppenModel.GetSessionData();
            // The list controller receives the same session data object that was stored in
            // _sessionData.
            _versandgruppenListController.AssignSessionData(_sessionData);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Dispose sublevel controller.
            _versandgruppenListController.Dispose();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true only when the model's SaveChanges does; a blocking validation result
        /// returns false without saving.
        /// </summary>
        public bool SaveCurrentChanges()
        {
            if (ListViewChanged())
            {
                // The model validates the state that ListViewChanged just pushed, and the result
                // is an int compared against ValidationResult members. Only values greater than
                // ContainsNoVersandgruppen block the save; that value and anything lower fall
                // through to SaveChanges.
                var validationErrors = _versandgruppenModel.ValidateVersandgruppen();

                // must be in the same order as in ValidationResult.
                if (validationErrors > (int)VersandgruppenModel.ValidationResult.ContainsNoVersandgruppen)
                {
                    // A blocking result that matches none of the cases shows no message but still
                    // returns false.
                    switch (validationErrors)
                    {
                        // Both the empty name or user case and the nonexistent user case show the
                        // input-required text through the one-argument ShowMessage.
                        case (int)VersandgruppenModel.ValidationResult.ContainsEmptyNameOrUser:
                            _messageWindowService.ShowMessage(Resources.ResourceManager.GetString("VersandgruppenErrorInputRequired", Resources.Culture));
                            break;
                        case (int)VersandgruppenModel.ValidationResult.ContainsNotExsistingUser:
                            _messageWindowService.ShowMessage(Resources.ResourceManager.GetString("VersandgruppenErrorInputRequired", Resources.Culture));
                            break;
                        case (int)VersandgruppenModel.ValidationResult.ContainsDuplicateNameAndUser:
                            // This case alone passes the dialog header title, an OK button and an
                            // error icon along with the uniqueness text.
                            _messageWindowService.ShowMessage(Resources.ResourceManager.GetString("VersandgruppenErrorNameAndUserMustBeUnique", Resources.Culture), Resources.CYLATRO_Wawi_Marktplatz_Versandgruppen_DialogHeaderTitle, MessageBoxButton.OK, MessageBoxIcon.Error);
                            break;
                    }

                    return false;
                }

                // Reached only when validation did not block, so the model's save result becomes
                // the method's result.
                return _versandgruppenModel.SaveChanges();
            }

            return false;
        }
        #endregion
    }
}
