/*
 * View model for one Versandgruppe row: a fixed key plus an editable Amazon account and name, with
 * attributes that define the list columns and the validation. Each instance validates itself
 * against its siblings, which it gets through a function supplied by the controller, so duplicate
 * name and account pairs can be found across the whole list.
 */
using CYLATRO.Data.Contracts.Annotations;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Mvvm.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared
{
    public sealed class VersandgruppeViewModel : ViewModelBase
    {
        private readonly AmazonVersandgruppeKey _versandgruppeKey;
        private AmazonUserKey _konto;
        private string _name;

        public VersandgruppeViewModel(AmazonVersandgruppeKey versandgruppeKey, Func<IEnumerable<VersandgruppeViewModel>> getVersandGruppenFunc)
        {
            // The rule gets the sibling lookup rather than a snapshot, so duplicates that appear
            // later are still found.
            Validator.ValidationRules.Add(new NoDoubleNamesAndUserValidationRule(getVersandGruppenFunc));
            Validator.ValidationRules.Add(new HasAssignedAmazonUserValidationRule());

            _versandgruppeKey = versandgruppeKey;
        }

        [ListViewColumnSettings(visible: false, options: false, index: 9999)]
        public bool IsNew { get { return VersandgruppeKey.IsNew(); } }

        [ListViewColumnSettings(visible: false, options: false, index: 9999)]
        public AmazonVersandgruppeKey VersandgruppeKey { get { return _versandgruppeKey; } }

        [Editable(true)]
        [ListViewColumnSettings(visible: true, options: true, index: 1)]
        [Display(Name = "Amazon-Konto", Description = "")]
        public AmazonUserKey Konto
        {
            get { return _konto; }
            set { SetField(ref _konto, value); }
        }

        [ListViewColumnSettings(visible: true, options: true, index: 0, width: 150)]
        [Display(Name = "Amazon-Versandgruppe", Description = "")]
        [Editable(true)]
        [CustomValidation(typeof(NoDoubleNamesAndUserValidationRule), "ValidateName")]
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }
    }
}
