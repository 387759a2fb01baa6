// Stand-ins for the DevExpress WPF controls and the DevExpress.Mvvm base class that the module's
// views and view models name. They only let the views build: WPF does not run here, and they draw
// nothing. Bound properties are dependency properties.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]

namespace DevExpress.Mvvm
{
    /// <summary>
    /// Empty in this stub, so it raises no change notifications, unlike DevExpress.Mvvm's
    /// ViewModelBase, which derives from BindableBase and implements INotifyPropertyChanged.
    /// </summary>
    public abstract class ViewModelBase
    {
    }
}

namespace DevExpress.Xpf.Core
{
    /// <summary>Hands on what its ItemsSource holds as Data.</summary>
    public class IEnumerableDataSource : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(IEnumerableDataSource),
            new PropertyMetadata(null, (d, e) => d.SetValue(DataPropertyKey, e.NewValue)));

        private static readonly DependencyPropertyKey DataPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(Data), typeof(object), typeof(IEnumerableDataSource), new PropertyMetadata(null));

        public static readonly DependencyProperty DataProperty = DataPropertyKey.DependencyProperty;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object Data => GetValue(DataProperty);
    }
}

namespace DevExpress.Xpf.Editors
{
    public class SearchControl : Control
    {
    }

    public class ComboBoxEditSettings : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(ComboBoxEditSettings));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }
    }
}

namespace DevExpress.Xpf.Grid
{
    using DevExpress.Xpf.Editors;

    public class GridControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(object), typeof(GridControl));

        public object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register(
            nameof(CurrentItem), typeof(object), typeof(GridControl));

        public object CurrentItem
        {
            get => GetValue(CurrentItemProperty);
            set => SetValue(CurrentItemProperty, value);
        }

        public Collection<GridColumn> Columns { get; } = new Collection<GridColumn>();

        public TableView View { get; set; }
    }

    /// <summary>
    /// A plain class in this stub, so FieldName and EditSettings cannot be bound, unlike
    /// DevExpress's GridColumn, whose properties are dependency properties.
    /// </summary>
    public class GridColumn
    {
        public string FieldName { get; set; }

        public ComboBoxEditSettings EditSettings { get; set; }
    }

    public class TableView : FrameworkElement
    {
        public static readonly DependencyProperty SearchControlProperty = DependencyProperty.Register(
            nameof(SearchControl), typeof(SearchControl), typeof(TableView));

        public SearchControl SearchControl
        {
            get => (SearchControl)GetValue(SearchControlProperty);
            set => SetValue(SearchControlProperty, value);
        }
    }
}
