/*
 * Holds no values of its own: each getter reads the wrapped options object, and each setter writes
 * it and then raises PropertyChanged.
 */
using System.ComponentModel;

namespace MiroFen.WorkshopDrawings.Image
{
    /// <summary>
    /// Edits an ImageGeneratorOptions in place.
    /// </summary>
    public class ImageGeneratorOptionsVm : INotifyPropertyChanged
    {
        /// <summary>
        /// Changes made through this view model land in the shared options. Changes made to the
        /// options directly are not announced.
        /// </summary>
        private readonly ImageGeneratorOptions _options;

        public ImageGeneratorOptionsVm(ImageGeneratorOptions options)
        {
            _options = options;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int Width
        {
            get => _options.Width;
            set
            {
                // Raises PropertyChanged even when the new value equals the old one.
                _options.Width = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Width)));
            }
        }

        public int Height
        {
            get => _options.Height;
            set
            {
                _options.Height = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Height)));
            }
        }
    }
}
