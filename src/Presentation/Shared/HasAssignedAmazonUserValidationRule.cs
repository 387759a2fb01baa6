namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared
{
    using CYLATRO.Mvvm.Validation;

    /// <summary>
    /// Die Validierungs Klasse für die Fehler wenn keine AmazonUser in der Versandgruppe ist. 
    /// </summary>
    internal sealed class HasAssignedAmazonUserValidationRule : ValidationRuleBase<VersandgruppeViewModel>
    {
        /// <summary>
        /// Überprüft, ob der Versandgruppe ein Konto zugewiesen ist.
        /// </summary>
        public override string ValidateProperty(VersandgruppeViewModel validationObject, string propertyName)
        {
            // Only the Konto property is checked; every other property passes this rule.
            if (propertyName == nameof(VersandgruppeViewModel.Konto))
            {
                // Any account that is not null counts as assigned.
                if (validationObject.Konto == null)
                {
                    return XAmazon.VersandGruppenStamm.Validate.KontoUngueltig;
                }
            }

            return ValidationConstants.NoError();
        }
    }
}
