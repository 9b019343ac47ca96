using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MainPage
{
    internal class LabelSet
    {
        /// <summary>
        /// Shows the image at uri, stretched, as the label's background.
        /// </summary>
        internal static void BackGround(Label label, Uri uri)
        {
            label.Background = new ImageBrush(new BitmapImage(uri));
        }
    }
}
