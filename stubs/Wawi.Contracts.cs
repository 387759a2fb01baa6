// Stand-in for the host program's CYLATRO.Wawi.Contracts (list views, controllers, views, message
// windows and dialogs), with the host's own implementations of the list view controller, the message
// window service and the dialog shell, written from how the module calls them. No window is shown:
// messages go to the console and the dialog is opened, used and closed through its commands.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Selection;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace CYLATRO.Wawi.Contracts.Selection
{
    public sealed class CurrentItemChangedEventArgs<T> : EventArgs
    {
        public CurrentItemChangedEventArgs(T currentItem)
        {
            CurrentItem = currentItem;
        }

        /// <summary>The new current item; null or default when no row is current.</summary>
        public T CurrentItem { get; }
    }
}

namespace CYLATRO.Wawi.Contracts.ListView
{
    /// <summary>The host's list view: the rows it shows, its view model and its current row.</summary>
    public interface IListViewController<T>
    {
        event EventHandler<CurrentItemChangedEventArgs<T>> CurrentItemChanged;

        IEnumerable<T> DataSource { get; set; }

        IListViewModel<T> ViewModel { get; }

        void Initialize();

        void LoadListLayoutForCurrentUser(string layoutKey);

        void Select(T item);
    }

    public interface IListViewModel<T> : INotifyPropertyChanged
    {
        IEnumerable<T> DataSource { get; }

        /// <summary>The list's current row.</summary>
        T CurrentItem { get; set; }
    }

    /// <summary>
    /// The host's list view controller for any row type. Every change of the current item, by Select
    /// or by the grid, raises CurrentItemChanged.
    /// </summary>
    public sealed class ListViewController<T> : IListViewController<T>
    {
        private readonly ListViewModel _viewModel;

        public ListViewController()
        {
            _viewModel = new ListViewModel(this);
        }

        public event EventHandler<CurrentItemChangedEventArgs<T>> CurrentItemChanged;

        public IEnumerable<T> DataSource { get; set; }

        public IListViewModel<T> ViewModel => _viewModel;

        /// <summary>The layout key given to LoadListLayoutForCurrentUser; the stand-in keeps no layouts.</summary>
        public string LayoutKey { get; private set; }

        public void Initialize() { }

        public void LoadListLayoutForCurrentUser(string layoutKey) => LayoutKey = layoutKey;

        public void Select(T item) => _viewModel.CurrentItem = item;

        private sealed class ListViewModel : ViewModelBase, IListViewModel<T>
        {
            private readonly ListViewController<T> _controller;
            private T _currentItem;

            public ListViewModel(ListViewController<T> controller)
            {
                _controller = controller;
            }

            public IEnumerable<T> DataSource => _controller.DataSource;

            public T CurrentItem
            {
                get => _currentItem;
                set
                {
                    if (SetField(ref _currentItem, value))
                    {
                        _controller.CurrentItemChanged?.Invoke(_controller, new CurrentItemChangedEventArgs<T>(value));
                    }
                }
            }
        }
    }
}

namespace CYLATRO.Wawi.Contracts.Mvcvm.Controller
{
    /// <summary>What the host needs of a content controller: start it and dispose it.</summary>
    public interface IWawiContentController : IDisposable
    {
        void Initialize();
    }

    public abstract class WawiContentControllerBase<TViewModel> : IWawiContentController
    {
        public TViewModel ViewModel { get; protected set; }

        public void Initialize() => OnInitialize();

        protected virtual void OnInitialize() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    public abstract class NavigationFriendlyControllerBase<TViewModel> : WawiContentControllerBase<TViewModel>
    {
    }
}

namespace CYLATRO.Wawi.Contracts.Mvcvm.View
{
    /// <summary>Marks the view that the host shows for a view model of type <typeparamref name="TViewModel"/>.</summary>
    public interface IViewFor<TViewModel>
    {
    }
}

namespace CYLATRO.Wawi.Contracts.Windows.MessageBox
{
    public enum MessageBoxButton
    {
        OK
    }

    public enum MessageBoxIcon
    {
        None,
        Error
    }
}

namespace CYLATRO.Wawi.Contracts.Windows
{
    public interface IMessageWindowService
    {
        void ShowMessage(string text);

        void ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxIcon icon);
    }

    public sealed record ShownMessage(string Text, string Caption, MessageBoxButton Button, MessageBoxIcon Icon);

    /// <summary>The host's message window service: writes each message to the console and keeps the messages shown.</summary>
    public sealed class ConsoleMessageWindowService : IMessageWindowService
    {
        public List<ShownMessage> Messages { get; } = new List<ShownMessage>();

        public void ShowMessage(string text) => ShowMessage(text, null, MessageBoxButton.OK, MessageBoxIcon.None);

        public void ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxIcon icon)
        {
            Console.WriteLine(caption == null ? $"Meldung: {text}" : $"Meldung ({caption}, {icon}): {text}");
            Messages.Add(new ShownMessage(text, caption, button, icon));
        }
    }
}

namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    public enum DialogResult
    {
        None,
        OK,
        Cancel
    }

    public sealed class DialogHeaderInformation
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public Uri DocumentationLink { get; set; }
    }

    /// <summary>A button of a dialog: its caption, its callback and the result it closes the dialog with.</summary>
    public sealed class DialogCommandViewModel
    {
        /// <remarks>
        /// The can-execute function and the three flags lay out the host's button bar, which this
        /// stand-in does not draw.
        /// </remarks>
        public DialogCommandViewModel(string caption, Func<bool> callback, Func<bool> canExecute, DialogResult dialogResult, bool isDefault, bool isCancel, bool isEnabled)
        {
            Caption = caption;
            Callback = callback;
            DialogResult = dialogResult;
        }

        public DialogCommandViewModel(string caption, Func<bool> callback, DialogResult dialogResult, bool isDefault, bool isCancel, bool isEnabled)
            : this(caption, callback, null, dialogResult, isDefault, isCancel, isEnabled)
        {
        }

        public string Caption { get; }

        public DialogResult DialogResult { get; }

        internal Func<bool> Callback { get; }
    }

    /// <summary>What the host needs to open a dialog, use its commands and see how it closed.</summary>
    public interface IDialogController
    {
        DialogHeaderInformation HeaderInformation { get; }

        IList<DialogCommandViewModel> DialogCommands { get; }

        bool IsOpen { get; }

        DialogResult DialogResult { get; }

        void Open();

        void Execute(DialogCommandViewModel command);
    }

    /// <summary>
    /// The host's dialog shell. Opening initializes the content controller; a command runs its callback
    /// and closes the dialog with its result unless the callback returned false; closing disposes the
    /// content controller.
    /// </summary>
    public abstract class DialogController<TContent> : IDialogController where TContent : IWawiContentController
    {
        protected DialogController(TContent dialogContentController)
        {
            DialogContentController = dialogContentController;
        }

        public DialogHeaderInformation HeaderInformation { get; } = new DialogHeaderInformation();

        public IList<DialogCommandViewModel> DialogCommands { get; } = new List<DialogCommandViewModel>();

        public TContent DialogContentController { get; }

        public bool IsOpen { get; private set; }

        public DialogResult DialogResult { get; private set; }

        public void Open()
        {
            DialogContentController.Initialize();
            IsOpen = true;
        }

        public void Execute(DialogCommandViewModel command)
        {
            if (command.Callback != null && !command.Callback())
            {
                return;
            }

            DialogResult = command.DialogResult;
            IsOpen = false;
            DialogContentController.Dispose();
        }
    }
}

namespace CYLATRO.Wawi.Contracts.Marktplatzverwaltung
{
    using CYLATRO.Wawi.Contracts.Windows.Dialog;

    /// <summary>The shipping group dialog, as the host resolves and shows it.</summary>
    public interface IVersandgruppenDialogController : IDialogController
    {
    }
}

namespace CYLATRO.Wawi.Contracts.Properties
{
    /// <summary>The host's common button texts.</summary>
    public static class Resources
    {
        public static string CommonButton_Speichern_WithHotkey => "_Speichern";

        public static string CommonButton_Abbrechen_WithHotkey => "_Abbrechen";
    }
}
