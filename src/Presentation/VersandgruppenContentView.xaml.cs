using System.Windows.Controls;
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Shared;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation
{
    internal partial class VersandgruppenContentView : UserControl, IViewFor<VersandgruppenViewModel>
    {
        #region Constructor

        /// <summary>
        /// The view of the dialog's content: shows the list view for VersandgruppenViewModel.ListViewModel.
        /// </summary>
        public VersandgruppenContentView()
        {
            InitializeComponent();
        }
        
        #endregion
    }
}
