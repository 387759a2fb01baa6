// Stand-in for the host's framework library CYLATRO.Data.DataGateway.Contracts and, in place of the
// host's database, in-memory gateways that keep what they are given.
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Amazon;

namespace CYLATRO.Data.DataGateway.Contracts.Amazon
{
    public interface IAmazonVersandgruppenDataGateway
    {
        IEnumerable<AmazonVersandgruppeDto> GetVersandgruppen();

        void AddVersandgruppen(IEnumerable<AmazonVersandgruppeDto> versandgruppen);

        void RemoveVersandgruppen(IEnumerable<AmazonVersandgruppeDto> versandgruppen);

        void UpdateVersandgruppen(IEnumerable<AmazonVersandgruppeDto> versandgruppen);
    }

    public interface IAmazonUserDataGateway
    {
        IEnumerable<AmazonListUserDto> GetAmazonUsersList();
    }

    /// <summary>
    /// Keeps the shipping groups in memory. Add stores each group under a new stored key; Remove and
    /// Update act on the stored group of an equal key, and an unknown key changes nothing.
    /// </summary>
    public sealed class InMemoryAmazonVersandgruppenDataGateway : IAmazonVersandgruppenDataGateway
    {
        private readonly List<AmazonVersandgruppeDto> _stored = new List<AmazonVersandgruppeDto>();
        private int _lastId;

        public IEnumerable<AmazonVersandgruppeDto> GetVersandgruppen() => _stored.Select(Copy).ToList();

        public void AddVersandgruppen(IEnumerable<AmazonVersandgruppeDto> versandgruppen)
        {
            foreach (var dto in versandgruppen)
            {
                var copy = Copy(dto);
                copy.AmazonVersandgruppeKey = new AmazonVersandgruppeKey(++_lastId);
                _stored.Add(copy);
            }
        }

        public void RemoveVersandgruppen(IEnumerable<AmazonVersandgruppeDto> versandgruppen)
        {
            foreach (var dto in versandgruppen)
            {
                _stored.RemoveAll(stored => stored.AmazonVersandgruppeKey == dto.AmazonVersandgruppeKey);
            }
        }

        /// <summary>Writes name and account; the offers flag stays as stored.</summary>
        public void UpdateVersandgruppen(IEnumerable<AmazonVersandgruppeDto> versandgruppen)
        {
            foreach (var dto in versandgruppen)
            {
                foreach (var stored in _stored.Where(stored => stored.AmazonVersandgruppeKey == dto.AmazonVersandgruppeKey))
                {
                    stored.Name = dto.Name;
                    stored.AmazonUserKey = dto.AmazonUserKey;
                }
            }
        }

        private static AmazonVersandgruppeDto Copy(AmazonVersandgruppeDto dto) => new AmazonVersandgruppeDto
        {
            AmazonVersandgruppeKey = dto.AmazonVersandgruppeKey,
            Name = dto.Name,
            AmazonUserKey = dto.AmazonUserKey,
            HasAngebote = dto.HasAngebote
        };
    }

    /// <summary>Keeps the Amazon accounts it is given.</summary>
    public sealed class InMemoryAmazonUserDataGateway : IAmazonUserDataGateway
    {
        private readonly List<AmazonListUserDto> _users;

        public InMemoryAmazonUserDataGateway(IEnumerable<AmazonListUserDto> users)
        {
            _users = users.ToList();
        }

        public IEnumerable<AmazonListUserDto> GetAmazonUsersList() =>
            _users.Select(user => new AmazonListUserDto { AmazonUserKey = user.AmazonUserKey, Name = user.Name }).ToList();
    }
}
