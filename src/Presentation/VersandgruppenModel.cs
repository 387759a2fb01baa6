namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation
{
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.Amazon;
    using CYLATRO.Data.DataGateway.Contracts.Amazon;
    using CYLATRO.Mvvm.Model;
    using CYLATRO.Shared.ChangeTracking;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Repräsentiert den Zustand der Applikation
    /// </summary>
    public class VersandgruppenModel : ModelBase
    {
        private readonly IAmazonVersandgruppenDataGateway versandgruppenDataGateway;
        private readonly IAmazonUserDataGateway amazonUserDataGateway;

        private VersandGruppenSessionData sessionData;

        private ChangeTrackingCollection<Versandgruppe> inMemory;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="VersandgruppenModel"/> Klasse.
        /// </summary>
        /// <param name="versandgruppenDataGateway">VersandgruppenDataGateway</param>
        /// <param name="amazonUserDataGateway">AmazonUserDataGateway</param>
        public VersandgruppenModel(IAmazonVersandgruppenDataGateway versandgruppenDataGateway, IAmazonUserDataGateway amazonUserDataGateway)
        {
            this.versandgruppenDataGateway = versandgruppenDataGateway;
            this.amazonUserDataGateway = amazonUserDataGateway;
        }

        /// <summary>
        /// Die Fehler, die <see cref="ValidateVersandgruppen"/> als Int zurückgibt.
        /// </summary>
        internal enum ValidationResult
        {
            ContainsNoVersandgruppen = 0,
            ContainsDuplicateNameAndUser = 1,
            ContainsNotExsistingUser = 2,
            ContainsEmptyNameOrUser = 3
        }

        /// <summary>
        /// Speichert die Änderungen.
        /// </summary>
        internal bool SaveChanges()
        {
            // Writes the tracked changes in one batch in this order: added, then deleted, then
            // modified. The result is always true; nothing here reports a failed write.
            var changeSet = InMemory.GetChangeSet();
            versandgruppenDataGateway.AddVersandgruppen(changeSet.AddedItems.Select(BuildVersandGruppeDto));
            versandgruppenDataGateway.RemoveVersandgruppen(changeSet.DeletedItems.Select(BuildVersandGruppeDto));
            versandgruppenDataGateway.UpdateVersandgruppen(changeSet.ModifiedItems.Select(BuildVersandGruppeDto));
            return true;
        }

        /// <summary>
        /// Überprüft die Versandgruppen auf mögliche Fehler; Name, AmazonKonto.
        /// </summary>
        /// <returns>Gibt den Fehler im Int Format zurück.</returns>
        internal int ValidateVersandgruppen()
        {
            // Only modified items are checked for names and existence. The missing-account check
            // further down covers every group. Returns 1 for the same name on the same account, 2
            // for a missing group, 3 for a missing account, and -1 when nothing is found.
            foreach (var changeSetModifiedItem in InMemory.GetChangeSet().ModifiedItems)
            {
                // Welcher Fehler Typ 1
                if (Versandgruppen.Any(x => x.Name.Equals(changeSetModifiedItem.Name, StringComparison.OrdinalIgnoreCase) && x.AmazonUserKey == changeSetModifiedItem.AmazonUserKey && !changeSetModifiedItem.VersandgruppeKey.Equals(x.VersandgruppeKey)))
                {
                    return (int)ValidationResult.ContainsDuplicateNameAndUser;
                }

                // Welcher Fehler Typ 2
                if (!changeSetModifiedItem.IsNew() && !Versandgruppen.Any(x => x.VersandgruppeKey.Equals(changeSetModifiedItem.VersandgruppeKey)))
                {
                    return (int)ValidationResult.ContainsNotExsistingUser;
                }
            }

            // Welcher Fehlertype 3
            if (Versandgruppen.Any(versandgruppe => versandgruppe.AmazonUserKey == null))
            {
                return (int)ValidationResult.ContainsEmptyNameOrUser;
            }

            return -1;
        }

        /// <summary>
        /// Entfernt die übergebene Versandgruppe.
        /// </summary>
        /// <param name="versandgruppeKey"> Zu entfernende versandgruppe</param>
        public bool Remove(AmazonVersandgruppeKey versandgruppeKey)
        {
            // Single throws if no group or more than one group has this key.
            return InMemory.Remove(InMemory.Single(versandgruppe => versandgruppe.VersandgruppeKey == versandgruppeKey));
        }

        /// <summary>
        /// Lädt die Versandgruppen aus dem Datenspeicher und erstellt eine VersandgruppenCollection.
        /// </summary>
        /// <returns>Die geladenen Versandgruppen.</returns>
        internal IReadOnlyList<Versandgruppe> LoadVersandGruppenFromStore()
        {
            var versandgruppen = versandgruppenDataGateway.GetVersandgruppen();
            // Replaces the whole tracked collection, so the change set from then on is relative to
            // the freshly loaded groups.
            InMemory = new ChangeTrackingCollection<Versandgruppe>(BuildVersandGruppe(versandgruppen));
            // Returns a copy, so later adds and removes do not show up in this list.
            return InMemory.ToList().AsReadOnly();
        }

        /// <summary>
        /// Erstellt eine neue unique Versandgruppe.
        /// </summary>
        internal Versandgruppe CreateVersandGruppe()
        {
            var uniqueVersandgruppenName = GetUniqueVersandgruppenName(Versandgruppen);
            // The new group gets a fresh key but no account. Validation returns 3 until an account
            // is assigned.
            var versandgruppenDto = new AmazonVersandgruppeDto()
            {
                AmazonVersandgruppeKey = new AmazonVersandgruppeKey(),
                Name = uniqueVersandgruppenName
            };

            return AddVersandGruppe(BuildVersandGruppe(versandgruppenDto));
        }

        /// <summary>
        /// Generiert einen einzigartigen Namen für eine Versandgruppe auf Grundlage eines Basis Namens und einem Suffix.
        /// </summary>
        private string GetUniqueVersandgruppenName(IReadOnlyList<Versandgruppe> versandGruppen)
        {
            // Counts up from 1 until a name is free. With "Versandgruppe 1" and "Versandgruppe 2"
            // present, the result is "Versandgruppe 3". The comparison here is case-sensitive,
            // unlike the case-insensitive name validation.
            var suffix = 1;
            string newName;
            do
            {
                newName = $"Versandgruppe {suffix}";
                suffix++;
            } while (versandGruppen.Any(versandgruppe => versandgruppe.Name == newName));

            return newName;
        }

        internal Versandgruppe AddVersandGruppe(Versandgruppe versandgruppe)
        {
            InMemory.Add(versandgruppe);
            return versandgruppe;
        }

        private Versandgruppe BuildVersandGruppe(AmazonVersandgruppeDto dto)
        {
            // HasAngebote comes only from storage and is what RemoveAllowed relies on.
            return new Versandgruppe(dto.AmazonVersandgruppeKey, dto.Name, dto.AmazonUserKey, dto.HasAngebote);
        }

        private IEnumerable<Versandgruppe> BuildVersandGruppe(IEnumerable<AmazonVersandgruppeDto> dtos)
        {
            return dtos.Select(BuildVersandGruppe);
        }

        private AmazonVersandgruppeDto BuildVersandGruppeDto(Versandgruppe x)
        {
            // HasAngebote is not copied into the DTO, so only key, name and account are written
            // back.
            return new AmazonVersandgruppeDto() { AmazonVersandgruppeKey = x.VersandgruppeKey, Name = x.Name, AmazonUserKey = x.AmazonUserKey };
        }

        /// <summary>
        /// Ruft die aktuellen Session-Daten ab.
        /// </summary>
        internal VersandGruppenSessionData GetSessionData()
        {
            // The account list is loaded on the first call and cached for the lifetime of this
            // model.
            return sessionData ?? (sessionData = BuildSessionData(amazonUserDataGateway));
        }

        private VersandGruppenSessionData BuildSessionData(IAmazonUserDataGateway accountDataGateway)
        {
            var accounts = accountDataGateway.GetAmazonUsersList().ToList();
            return new VersandGruppenSessionData(accounts);
        }

        /// <summary>
        /// Aktualisiert die im Model referenzierte Versandgruppe.
        /// </summary>
        /// <param name="versandGruppe"></param>
        /// <returns>Die referenzierte Versandgruppe</returns>
        internal Versandgruppe UpdateChanges(AmazonVersandgruppeDto versandGruppe)
        {
            // Single throws if the key is not among the current groups. Both fields are
            // overwritten, including with null.
            var vGroup = Versandgruppen.Single(x => x.VersandgruppeKey == versandGruppe.AmazonVersandgruppeKey);
            vGroup.Name = versandGruppe.Name;
            vGroup.AmazonUserKey = versandGruppe.AmazonUserKey;
            return vGroup;
        }

        /// <summary>
        /// Checks whether there are no articles linked to the versandgruppe.
        /// </summary>
        /// <param name="key"> Key of versandgruppe.</param>
        internal bool RemoveAllowed(AmazonVersandgruppeKey key)
        {
            // Throws if the key is unknown. Removal is allowed only when the group has no offers.
            return !InMemory.Single(versandgruppe => versandgruppe.VersandgruppeKey == key).HasAngebote;
        }

        /// <summary>
        /// Every access builds a new snapshot of the current groups.
        /// </summary>
        internal IReadOnlyList<Versandgruppe> Versandgruppen => InMemory.ToList().AsReadOnly();

        /// <summary>
        /// All model operations share this collection. Before LoadVersandGruppenFromStore it is
        /// null.
        /// </summary>
        private ChangeTrackingCollection<Versandgruppe> InMemory { get => inMemory; set => inMemory = value; }
    }

    internal sealed class VersandGruppenSessionData
    {
        public VersandGruppenSessionData(IEnumerable<AmazonListUserDto> amazonKonten)
        {
            // Copies the accounts into a new list, so later changes to the source do not reach the
            // session data.
            AmazonKonten = new List<AmazonListUserDto>(amazonKonten).AsReadOnly();
        }

        public IReadOnlyList<AmazonListUserDto> AmazonKonten { get; }
    }
}
