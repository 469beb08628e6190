// Stand-in for the spreader's controller (a device, not rebuilt): small shared pieces.
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Solribex.Maquina
{
    /// <summary>Base of the machine's models; the weaver raises PropertyChanged from the setters.</summary>
    public abstract class ModeloNotificavel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>A command the controller accepts.</summary>
    public sealed class ComandoDaMaquina : ICommand
    {
        readonly Action<object> executar;

        public ComandoDaMaquina(Action<object> executar)
        {
            this.executar = executar;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => executar(parameter);
    }
}
