/*
 * Represents one shipping group row. Name and AmazonUserKey are editable, and their setters go
 * through SetField of the change-tracking base. The group key and HasAngebote stay fixed after
 * construction. IsNew defers to the key, so whether a row counts as new depends on the key alone.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.ChangeTracking;
using CYLATRO.Shared.Extensions;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation
{
    internal sealed class Versandgruppe : ChangeTrackableBase
    {
        #region Fields
        private string _name;
        private AmazonUserKey _amazonUserKey;
        private readonly AmazonVersandgruppeKey _amazonVersandgruppeKey;
        private readonly bool _hasAngebote;

        #endregion

        #region Constructor

        public Versandgruppe(AmazonVersandgruppeKey versandgruppeKey, string name, AmazonUserKey amazonUserKey, bool hasAngebote)
        {
            // Only the group key is checked; name and user key may be null, while IsNew and
            // VersandgruppeKey rely on the key being present.
            CodeGuard.ArgumentNotNull(versandgruppeKey, nameof(versandgruppeKey));

            _name = name;
            _amazonUserKey = amazonUserKey;
            _amazonVersandgruppeKey = versandgruppeKey;
            _hasAngebote = hasAngebote;
        }
        #endregion
        #region Public Methods

        public bool IsNew()
        {
            return _amazonVersandgruppeKey.IsNew();
        }
        #endregion

        #region Properties

        /// <summary>
        ///     The name of versandgruppe shown in detailview.
        /// </summary>
        public string Name
        {
            get { return _name; }
            // Writes pass the property name to SetField. The key and HasAngebote have no setter at
            // all, so they are never tracked as edits.
            set { this.SetField(ref _name, value, nameof(Name)); }
        }

        public AmazonVersandgruppeKey VersandgruppeKey => _amazonVersandgruppeKey;

        public AmazonUserKey AmazonUserKey
        {
            get { return _amazonUserKey; }
            set { this.SetField(ref _amazonUserKey, value, nameof(AmazonUserKey)); }
        }

        public bool HasAngebote => _hasAngebote;

        #endregion
    }
}
