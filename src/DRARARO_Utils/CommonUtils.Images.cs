/*
 * Supplies toolbar and menu icons drawn in code. GetImage looks the type up in a shared cache,
 * DrawImage paints a missing one once, and DrawLetter provides a framed-letter fallback for types
 * without their own picture. Callers always get a clone, never the cached bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DRARARO_Utils
{
    public partial class CommonUtils
    {
        /// <summary>Значки кнопок и пунктов меню (GetImage).</summary>
        public enum ImageType
        {
            Plus,
            Modify,
            Subtract,
            Preview,
            ArrowDown,
            ArrowUp,
            CheckedGreen,
            UncheckedBlack,
            Cursor,
            Cursor2,
            Data,
            DrawArea,
            Fod,
            FromFundAdd,
            GeoPunkt,
            GeodFile,
            Invent,
            Left,
            Right,
            Move,
            NavigateToMap,
            Outer,
            Print,
            Sample,
            RemovePointofOrder,
            ShowOnMapSelect,
            SignPointList,
            SignPointMap,
            TableImage,
            Yandex_blank_image
        }

        /// <summary>
        /// Holds one master bitmap per type for the life of the process; it is read and written
        /// only under its own lock.
        /// </summary>
        private static readonly Dictionary<ImageType, Image> imageCache = new Dictionary<ImageType, Image>();

        /// <summary>Нарисованный значок 16×16 (для Yandex_blank_image - пустая белая картинка 256×256).</summary>
        public static Image GetImage(ImageType type)
        {
            // The lock serializes check-and-add, so two threads asking for the same type do not
            // both draw it.
            lock (imageCache)
            {
                Image img;
                if (!imageCache.TryGetValue(type, out img))
                {
                    img = DrawImage(type);
                    imageCache[type] = img;
                }
                // Returning a clone means a caller may dispose of or draw on its image without
                // damaging the cached master.
                return (Image)img.Clone();
            }
        }

        private static Image DrawImage(ImageType type)
        {
            // This is the only image that is not 16×16: a 256×256 white square.
            if (type == ImageType.Yandex_blank_image)
            {
                var blank = new Bitmap(256, 256);
                using (Graphics g = Graphics.FromImage(blank)) g.Clear(Color.White);
                return blank;
            }

            // Every other icon starts transparent and anti-aliased, so it blends with the button
            // or menu background.
            var bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            using (var dark = new Pen(Color.FromArgb(40, 40, 40), 1.5f))
            using (var green = new Pen(Color.ForestGreen, 2f))
            using (var red = new Pen(Color.Firebrick, 2f))
            using (var blue = new Pen(Color.RoyalBlue, 2f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);
                switch (type)
                {
                    // Shapes use pixel coordinates on the 16×16 canvas; for example, the plus is
                    // two 12-pixel strokes crossing at (8, 8).
                    case ImageType.Plus:
                        g.DrawLine(green, 8, 2, 8, 14); g.DrawLine(green, 2, 8, 14, 8);
                        break;
                    case ImageType.Subtract:
                        g.DrawLine(red, 2, 8, 14, 8);
                        break;
                    // Modify is drawn as a blue diagonal stroke over a short dark base line.
                    case ImageType.Modify:
                        g.DrawLine(blue, 3, 13, 13, 3); g.DrawLine(dark, 2, 14, 5, 14);
                        break;
                    // Preview is drawn as a magnifier: a circle with a handle toward the lower
                    // right.
                    case ImageType.Preview:
                        g.DrawEllipse(dark, 2, 2, 9, 9); g.DrawLine(dark, 10, 10, 14, 14);
                        break;
                    case ImageType.ArrowDown:
                        // Arrows are filled triangles: down points to (8, 13), up to (8, 3), left
                        // to (3, 8) and right to (13, 8).
                        g.FillPolygon(Brushes.ForestGreen, new[] { new Point(3, 6), new Point(13, 6), new Point(8, 13) });
                        break;
                    case ImageType.ArrowUp:
                        g.FillPolygon(Brushes.ForestGreen, new[] { new Point(3, 10), new Point(13, 10), new Point(8, 3) });
                        break;
                    case ImageType.Left:
                        g.FillPolygon(Brushes.RoyalBlue, new[] { new Point(10, 3), new Point(10, 13), new Point(3, 8) });
                        break;
                    case ImageType.Right:
                        g.FillPolygon(Brushes.RoyalBlue, new[] { new Point(6, 3), new Point(6, 13), new Point(13, 8) });
                        break;
                    case ImageType.CheckedGreen:
                        g.DrawRectangle(dark, 2, 2, 12, 12); g.DrawLines(green, new[] { new Point(4, 8), new Point(7, 11), new Point(12, 4) });
                        break;
                    case ImageType.UncheckedBlack:
                        g.DrawRectangle(dark, 2, 2, 12, 12);
                        break;
                    case ImageType.Print:
                        // The white fill hides the body's lines behind the paper tray before the
                        // tray outline is drawn, so the drawing order matters here.
                        g.DrawRectangle(dark, 2, 6, 12, 6); g.DrawRectangle(dark, 4, 2, 8, 4); g.FillRectangle(Brushes.White, 4, 10, 8, 4); g.DrawRectangle(dark, 4, 10, 8, 4);
                        break;
                    // Several types share one picture by falling through to the same case; here it
                    // is a box with an arrow leaving it.
                    case ImageType.Move:
                    case ImageType.Outer:
                        g.DrawRectangle(dark, 2, 4, 7, 9); g.DrawLine(blue, 7, 8, 14, 8); g.DrawLines(blue, new[] { new Point(11, 5), new Point(14, 8), new Point(11, 11) });
                        break;
                    case ImageType.TableImage:
                    case ImageType.Data:
                    case ImageType.SignPointList:
                        g.DrawRectangle(dark, 2, 2, 12, 12); g.DrawLine(dark, 2, 6, 14, 6); g.DrawLine(dark, 2, 10, 14, 10); g.DrawLine(dark, 7, 2, 7, 14);
                        break;
                    case ImageType.NavigateToMap:
                    case ImageType.ShowOnMapSelect:
                    case ImageType.SignPointMap:
                    case ImageType.GeoPunkt:
                        // Map marker: a red circle joined to a downward triangle, with a white dot
                        // in the head.
                        g.FillEllipse(Brushes.Firebrick, 4, 2, 8, 8); g.FillPolygon(Brushes.Firebrick, new[] { new Point(5, 8), new Point(11, 8), new Point(8, 14) });
                        g.FillEllipse(Brushes.White, 6, 4, 4, 4);
                        break;
                    case ImageType.RemovePointofOrder:
                        g.FillEllipse(Brushes.Firebrick, 2, 2, 8, 8); g.DrawLine(red, 9, 12, 15, 12);
                        break;
                    case ImageType.DrawArea:
                        g.DrawPolygon(blue, new[] { new Point(2, 12), new Point(5, 3), new Point(13, 4), new Point(14, 13) });
                        break;
                    // Types without a picture of their own (Cursor, Cursor2, Fod, FromFundAdd,
                    // GeodFile, Invent, Sample) get a framed letter.
                    default:
                        DrawLetter(g, type);
                        break;
                }
            }
            return bmp;
        }

        private static void DrawLetter(Graphics g, ImageType type)
        {
            string name = type.ToString();
            // Takes the first letter of the enum name, plus a trailing "2" when the name ends with
            // one. Cursor becomes "C" and Cursor2 becomes "C2"; Fod and FromFundAdd both become
            // "F".
            string letter = name.Substring(0, 1) + (name.EndsWith("2") ? "2" : "");
            g.DrawRectangle(Pens.DimGray, 1, 1, 13, 13);
            // Two characters use 6 pt instead of 8 pt so that "C2" still fits inside the 13-pixel
            // frame.
            using (var font = new Font(FontFamily.GenericSansSerif, letter.Length > 1 ? 6f : 8f, FontStyle.Bold, GraphicsUnit.Point))
            using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(letter, font, Brushes.DarkSlateBlue, new RectangleF(0, 0, 16, 16), sf);
        }
    }
}
