using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.ComponentModel;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Represents an image that can be displayed in a grey scale when disabled.
    /// </summary>
    public class GreyableImage : Image
    {
        /// <summary>
        /// C is the colour version and G the grey version; switching IsEnabled swaps between them.
        /// </summary>
        ImageSource _sourceC, _sourceG;
        Brush _opacityMaskC, _opacityMaskG;

        /// <summary>
        /// Static Constructor override the DefaultStyleKeyProperty so this control can be associated
        /// with its own xaml style
        /// </summary>
        static GreyableImage()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GreyableImage),
                new FrameworkPropertyMetadata(typeof(GreyableImage)));
        }

        /// <summary>
        /// Switches between the colour and grey images when "IsEnabled" changes.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.Property.Name.Equals("IsEnabled"))
            {
                // A non-boolean new value matches neither branch and changes nothing.
                if (e.NewValue as Boolean? == false)
                {
                    Source = _sourceG;
                    OpacityMask = _opacityMaskG;
                }
                else if (e.NewValue as Boolean? == true)
                {
                    Source = _sourceC;
                    OpacityMask = _opacityMaskC;
                }
            }
            else if (e.Property.Name.Equals("Source") && Source != _sourceC && Source != _sourceG)
            {
                SetSources();
                if (!IsEnabled)
                {
                    Source = _sourceG;
                    OpacityMask = _opacityMaskG;
                }
            }
            else if (e.Property.Name.Equals("OpacityMask") && OpacityMask != _opacityMaskC && OpacityMask != _opacityMaskG)
            {
               _opacityMaskC = OpacityMask;
            }

            base.OnPropertyChanged(e);
        }

        void SetSources()
        {
            // If grey conversion fails, both sources stay the same colour image.
            _sourceG = _sourceC = Source;

            // The grey image uses the colour image as its opacity mask, at 0.6 opacity, so its
            // transparent areas stay transparent and it looks faded.
            _opacityMaskG = new ImageBrush(_sourceC);
            _opacityMaskG.Opacity = 0.6;

            try
            {
                // use the source as an absolute uri, otherwise as a pack:// uri
                var str = TypeDescriptor.GetConverter(Source).ConvertTo(Source, typeof(String)) as String;
                Uri uri = null;
                if (!Uri.TryCreate(str, UriKind.Absolute, out uri))
                {
                    str = "pack://application:,,,/" + str.TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    uri = new Uri(str);
                }
                var bitmapImage = new BitmapImage(uri);
                _sourceG = new FormatConvertedBitmap(
                    bitmapImage,
                    PixelFormats.Gray8,
                    null, 0);
            }
            catch (Exception)//could not find relative path images
            {
                //do nothing leave it as atrribute image
            }
        }
    }
}
