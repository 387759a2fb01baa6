using System.Windows.Controls;
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation
{
    internal partial class VersandgruppenContentView : UserControl, IViewFor<VersandgruppenViewModel>
    {
        #region Constructor

        /// <summary>
        /// The view is empty and only serves as the view type for VersandgruppenViewModel.
        /// </summary>
        public VersandgruppenContentView()
        {
            InitializeComponent();
        }
        
        #endregion
    }
}
