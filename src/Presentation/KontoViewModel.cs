/*
 * Holds an Amazon user key and its display name as a read-only pair for the view; both values are
 * fixed at construction and exposed unchanged.
 */
using DevExpress.Mvvm;
using CYLATRO.Data.Contracts.Keys;
using System.ComponentModel;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation
{
    internal sealed class KontoViewModel : ViewModelBase
    {
        #region Fields
        readonly AmazonUserKey _amazonUserKey;
        readonly string _name;

        #endregion

        #region Constructor

        public KontoViewModel(AmazonUserKey key, string name)
        {
            _amazonUserKey = key;
            _name = name;
        }

        #endregion

        #region Properties
        [Browsable(false)]
        public AmazonUserKey AmazonUserKey => _amazonUserKey;

        public string Name => _name;

        #endregion
    }
}
