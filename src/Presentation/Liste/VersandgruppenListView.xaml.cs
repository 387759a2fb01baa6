/*
 * Code-behind for the list view, bound to VersandgruppenListViewModel through IViewFor; it only
 * loads its XAML-defined content.
 */
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using System.Windows.Controls;

namespace CYLATRO.Wawi.Marktplatzverwaltung.Versandgruppen.Presentation.Liste
{
    internal partial class VersandgruppenListView : UserControl, IViewFor<VersandgruppenListViewModel>
    {
        public VersandgruppenListView()
        {
            InitializeComponent();
        }
    }
}
