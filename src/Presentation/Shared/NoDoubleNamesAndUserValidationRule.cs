namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared
{
    using CYLATRO.Mvvm.Validation;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    /// <summary>
    /// Überprüft die versandgruppe name auf doppelte namen.
    /// </summary>
    public sealed class NoDoubleNamesAndUserValidationRule : ValidationRuleBase<VersandgruppeViewModel>
    {
        private readonly Func<IEnumerable<VersandgruppeViewModel>> getVersandGruppen;

        /// <summary>
        /// Static and shared by every instance. It serves the grid-level ValidateName and must be
        /// initialized before ValidateName is called.
        /// </summary>
        private static NoDoubleNamesAndUserValidationRule validationRuleGrid;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="NoDoubleNamesAndUserValidationRule"/> Klasse.
        /// </summary>
        /// <param name="getVersandGruppenFunc"> Function to get all 'Versandgruppen'.</param>
        public NoDoubleNamesAndUserValidationRule(Func<IEnumerable<VersandgruppeViewModel>> getVersandGruppenFunc)
        {
            this.getVersandGruppen = getVersandGruppenFunc;
        }

        /// <summary>
        /// Checks the given name for uniqueness within the list of all names.
        /// </summary>
        /// <returns>ValidationResult</returns>
        public static ValidationResult ValidateName(string name)
        {
            // The names are read through the delegate at the time of the call, so they reflect the
            // current rows.
            var versandGruppenNames = validationRuleGrid.getVersandGruppen().Select(versandGruppe => versandGruppe.Name).ToList();
            // This strict check fails on any existing match, so it fits a name that is not yet in
            // the list.
            var validationError = ValidateNameUnused(name, versandGruppenNames);

            if (validationError == ValidationConstants.NoError())
            {
                return ValidationResult.Success;
            }

            return new ValidationResult(validationError, new[] { nameof(VersandgruppeViewModel.Name) });
        }

        /// <summary>
        /// Checks the given name for uniqueness within the list of all names.
        /// </summary>
        public override string ValidateProperty(VersandgruppeViewModel validationObject, string propertyName)
        {
            // The full list is materialized even when the property is not Name.
            var allItems = getVersandGruppen().ToList();

            if (propertyName == nameof(VersandgruppeViewModel.Name))
            {
                var names = allItems.Select(x => x.Name).ToList();
                // The object being validated is part of this list, so its own name appears once.
                return ValidateNameDouble(validationObject.Name, names);
            }

            return ValidationConstants.NoError();
        }

        internal static void InitializeRuleForGridValidation(Func<IEnumerable<VersandgruppeViewModel>> getVersandGruppenFunc)
        {
            // Only the first call sets the delegate; later calls with another delegate are
            // ignored.
            if (validationRuleGrid == null)
            {
                validationRuleGrid = new NoDoubleNamesAndUserValidationRule(getVersandGruppenFunc);
            }
        }

        /// <summary>
        /// Checks if the given name already exists in the given list of names.
        /// </summary>
        private static string ValidateNameUnused(string name, IList names)
        {
            var nameIsEmpty = string.IsNullOrWhiteSpace(name);
            if (nameIsEmpty)
            {
                return XAmazon.VersandGruppenStamm.Validate.NameLeer;
            }

            // Case-insensitive: "versandgruppe 1" clashes with "Versandgruppe 1". The list must
            // contain only strings, or Cast throws.
            var nameIsUsed = names.Cast<string>().Any(item => item.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (nameIsUsed)
            {
                return XAmazon.VersandGruppenStamm.Validate.NameExistiert;
            }

            return ValidationConstants.NoError();
        }

        /// <summary>
        /// Checks if the given name occurs more than once in the given list of names.
        /// </summary>
        private static string ValidateNameDouble(string name, IList names)
        {
            // Null, empty and whitespace-only names are rejected before the duplicate check.
            var nameIsEmpty = string.IsNullOrWhiteSpace(name);
            if (nameIsEmpty)
            {
                return XAmazon.VersandGruppenStamm.Validate.NameLeer;
            }

            // Needs more than one match because the item's own name is in the list. With "A", "a"
            // and "B", the name "A" counts 2 and fails, while "B" counts 1 and passes.
            var nameIsUsed = names.Cast<string>().Count(item => item.Equals(name, StringComparison.OrdinalIgnoreCase)) > 1;
            if (nameIsUsed)
            {
                return XAmazon.VersandGruppenStamm.Validate.NameExistiert;
            }

            return ValidationConstants.NoError();
        }
    }
}
