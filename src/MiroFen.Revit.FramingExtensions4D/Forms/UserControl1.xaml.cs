/*
 * Code-behind for a WPF window that exposes one bindable property, EndType, which starts as
 * FrameEndType._0Y2X and notifies bindings through the window's own PropertyChanged event.
 */
using System.Windows;
using System.Windows.Controls;

using MiroFen.Revit.FramingExtensions4D.FramingJoins;

namespace MiroFen.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window,System.ComponentModel.INotifyPropertyChanged
    {
        public FrameEndType EndType
        {
            get
            {
                return _endType;
            }
            set
            {
                // Notifies on every assignment, even when the value is unchanged, so bound
                // controls re-read it each time.
                _endType = value;
                RaisePropertyChanged("EndType");
            }
        }

        private FrameEndType _endType = FrameEndType._0Y2X;
        public UserControl1()
        {
            InitializeComponent();
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName)
        {

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
