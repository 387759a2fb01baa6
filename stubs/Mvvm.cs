// Stand-in for the host's framework library CYLATRO.Mvvm (view models, validation, commands, data
// sources and models), written from how the module calls it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CYLATRO.Mvvm.Validation;

namespace CYLATRO.Mvvm.ViewModel
{
    /// <summary>
    /// Base of the view models: change notification, and the errors of the validation rules through
    /// IDataErrorInfo, as the grid asks a row for a cell's error.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ViewModelValidator Validator { get; } = new ViewModelValidator();

        /// <summary>The first error that the rules return for the property.</summary>
        public string this[string columnName] => Validator.Validate(this, columnName);

        /// <summary>The rules check single properties; the object as a whole has no error of its own.</summary>
        public string Error => ValidationConstants.NoError();

        /// <summary>Stores a different value and notifies; returns whether the value changed.</summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}

namespace CYLATRO.Mvvm.Validation
{
    public static class ValidationConstants
    {
        public static string NoError() => string.Empty;
    }

    public interface IValidationRule
    {
        string Validate(object validationObject, string propertyName);
    }

    /// <summary>A rule that checks one property of a <typeparamref name="T"/>.</summary>
    public abstract class ValidationRuleBase<T> : IValidationRule
    {
        public abstract string ValidateProperty(T validationObject, string propertyName);

        string IValidationRule.Validate(object validationObject, string propertyName) => ValidateProperty((T)validationObject, propertyName);
    }

    /// <summary>Runs a view model's rules in the order they were added.</summary>
    public sealed class ViewModelValidator
    {
        public IList<IValidationRule> ValidationRules { get; } = new List<IValidationRule>();

        public string Validate(object validationObject, string propertyName) =>
            ValidationRules.Select(rule => rule.Validate(validationObject, propertyName)).FirstOrDefault(error => !string.IsNullOrEmpty(error))
            ?? ValidationConstants.NoError();
    }
}

namespace CYLATRO.Mvvm.Command
{
    /// <summary>A command that can always execute unless a subclass says otherwise.</summary>
    public abstract class CommandBase : ICommand
    {
        // Whether a command can execute depends on its parameter only, so it never changes on its own.
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public virtual bool CanExecute(object parameter) => true;

        public abstract void Execute(object parameter);
    }

    /// <summary>A command with a parameter of type <typeparamref name="T"/>.</summary>
    public abstract class CommandBase<T> : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public virtual bool CanExecute(T parameter) => true;

        public abstract void Execute(T parameter);

        bool ICommand.CanExecute(object parameter) => parameter is T typed ? CanExecute(typed) : CanExecute(default(T));

        void ICommand.Execute(object parameter) => Execute(parameter is T typed ? typed : default);
    }
}

namespace CYLATRO.Mvvm.DataSource
{
    /// <summary>An observable list that RefreshData fills anew from its function.</summary>
    public sealed class ObservableDataSource<T> : ObservableCollection<T>
    {
        private readonly Func<IEnumerable<T>> _getData;

        public ObservableDataSource(Func<IEnumerable<T>> getData)
        {
            _getData = getData;
        }

        public void RefreshData()
        {
            Clear();
            foreach (var item in _getData())
            {
                Add(item);
            }
        }
    }
}

namespace CYLATRO.Mvvm.Model
{
    /// <summary>Base of the models that hold an application's state.</summary>
    public abstract class ModelBase
    {
    }
}
