/*
 * Draws a speech-bubble hint onto a WPF Canvas and measures text for hint decisions. AddHint
 * measures the string with GDI+ and sizes a bubble from three images: a fixed left cap, a middle
 * strip stretched to a multiple of 16 pixels, and a fixed right cap. It overlays a transparent,
 * click-through text box and returns the bubble's width through totalWidth so the caller can place
 * it. The static image fields are replaced on every call, so they only point at the latest bubble.
 * The two helpers lay out a TextBlock's text with WPF FormattedText to detect overflow or get its
 * width.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;
using Image = System.Windows.Controls.Image;
using Brushes = System.Windows.Media.Brushes;
using FontStyle = System.Drawing.FontStyle;

namespace Hint
{
    class HintText
    {

        static readonly string ImagePath = "./Images/";
        static readonly string hintLeftPath = "bubble_left.png";
        static readonly string hintRepeatPath = "bubble_repeat.png";
        static readonly string hintRightPath = "bubble_right.png";

        static double BubbleLeftWidth = 14;
        static double BubbleLeftHeight = 53;

        static double BubbleRepeatWidth = 16;
        static double BubbleRightWidth = 20;

        static double BubbleSpaceWidth = 15;

        static Image BubbleLeft;
        static Image BubbleRight;
        static Image BubbleRepeat;

        public static void AddHint(object sender, string hintTextString, ref double totalWidth)
        {
            // Measures with a screen device context (no window handle) and a 12-pixel font, so the
            // width comes back in pixels.
            Font f = new Font("Segoe", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            Graphics graffx = Graphics.FromHwnd(IntPtr.Zero);
            SizeF size = graffx.MeasureString(hintTextString, f);
            graffx.Dispose();
            f.Dispose();

            // Example: a measured width of 100 gives 100 + 15 - 14 - 20 = 81; 81 / 16 = 5.06,
            // which Convert.ToInt32 rounds to 5, plus 1 gives 6 strips, so totalWidth = 14 + 96 +
            // 20 = 130.
            double txtWidth = size.Width + BubbleSpaceWidth - BubbleLeftWidth - BubbleRightWidth;
            int countRepeat = Convert.ToInt32(txtWidth / BubbleRepeatWidth) + 1;
            totalWidth = BubbleLeftWidth + BubbleRepeatWidth * countRepeat + BubbleRightWidth;

            // sender must be a Canvas; otherwise canvas is null and the first Children.Add throws.
            var canvas = sender as Canvas;

            //left bubble
            string str = ImagePath + hintLeftPath;
            BubbleLeft = new Image();
            BubbleLeft.Width = BubbleLeftWidth;
            BubbleLeft.Height = BubbleLeftHeight;
            BubbleLeft.Source = new BitmapImage(new Uri(str, UriKind.Relative));
            canvas.Children.Add(BubbleLeft);

            //repeat bubble
            str = ImagePath + hintRepeatPath;
            BubbleRepeat = new Image();
            BubbleRepeat.Width = BubbleRepeatWidth * countRepeat;
            BubbleRepeat.Height = BubbleLeftHeight;
            BubbleRepeat.Source = new BitmapImage(new Uri(str, UriKind.Relative));
            // Fill stretches the single strip image across the whole middle width instead of
            // tiling it.
            BubbleRepeat.Stretch = Stretch.Fill;
            canvas.Children.Add(BubbleRepeat);

            //right bubble
            str = ImagePath + hintRightPath;
            BubbleRight = new Image();
            BubbleRight.Width = BubbleRightWidth;
            BubbleRight.Height = BubbleLeftHeight;
            BubbleRight.Source = new BitmapImage(new Uri(str, UriKind.Relative));
            canvas.Children.Add(BubbleRight);

            //text
            var tb = new TextBox();
            tb.Text = hintTextString;
            tb.Height = 26;
            tb.FontSize = 12;
            tb.BorderThickness = new Thickness(0);
            tb.IsHitTestVisible = false;
            tb.HorizontalContentAlignment = HorizontalAlignment.Center;
            tb.VerticalContentAlignment = VerticalAlignment.Center;

            tb.Background = Brushes.Transparent;

            tb.Foreground = Brushes.AntiqueWhite;
            canvas.Children.Add(tb);

            // The text box sits 5 pixels in from the left and 4 down, inside the 53-pixel-high
            // bubble.
            Canvas.SetLeft(tb, 5);
            Canvas.SetTop(tb, 4);

            Canvas.SetLeft(BubbleLeft, 0);
            Canvas.SetTop(BubbleLeft, 0);

            Canvas.SetLeft(BubbleRepeat, BubbleLeftWidth);
            Canvas.SetTop(BubbleRepeat, 0);

            // The right cap starts where the middle strip ends, so the three pieces join edge to
            // edge.
            Canvas.SetLeft(BubbleRight, BubbleLeftWidth + BubbleRepeatWidth * countRepeat);
            Canvas.SetTop(BubbleRight, 0);

        }
        
        /// <summary>
        /// Wraps the text to the block's Width and reports true when the wrapped text is taller
        /// than the block's Height.
        /// </summary>
        public static bool IsTextTrimmed(TextBlock textBlock)
        {
            Typeface typeface = new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch);
            FormattedText formattedText = new FormattedText(textBlock.Text, System.Threading.Thread.CurrentThread.CurrentCulture, textBlock.FlowDirection, typeface, textBlock.FontSize, textBlock.Foreground);
            formattedText.MaxTextWidth = textBlock.Width;

            if (formattedText.Height > textBlock.Height)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// No MaxTextWidth is set, so this is the unwrapped single-line width in device-independent
        /// units.
        /// </summary>
        public static double GetTextBlockLength(TextBlock textBlock)
        {
            Typeface typeface = new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch);
            FormattedText formattedText = new FormattedText(textBlock.Text, System.Threading.Thread.CurrentThread.CurrentCulture, textBlock.FlowDirection, typeface, textBlock.FontSize, textBlock.Foreground);

            return formattedText.Width;
        }
    }
}
