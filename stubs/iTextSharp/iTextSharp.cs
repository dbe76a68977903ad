// Stand-in for the iTextSharp library (not served by the package registry): only the members
// that Form3 and Form9 call. It writes a real PDF through PDFsharp: one page of the size set,
// with each added image placed inside the margins.
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace iTextSharp.text
{
    public class Rectangle
    {
        public Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }
    }

    public class Image
    {
        private Image(byte[] png, int width, int height)
        {
            Png = png;
            Width = width;
            Height = height;
        }

        internal byte[] Png { get; }

        internal int Width { get; }

        internal int Height { get; }

        /// <summary>
        /// Keeps a PNG copy of the picture, whatever the format named, since PDFsharp reads PNG.
        /// </summary>
        public static Image GetInstance(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return new Image(ms.ToArray(), image.Width, image.Height);
            }
        }
    }

    public class Document
    {
        private readonly List<Image> imagens = new List<Image>();
        private Rectangle pagina = new Rectangle(595, 842);

        public float LeftMargin { get; } = 36;

        public float RightMargin { get; } = 36;

        public float TopMargin { get; } = 36;

        public float BottomMargin { get; } = 36;

        internal Stream Saida { get; set; }

        public bool SetPageSize(Rectangle pageSize)
        {
            pagina = pageSize;
            return true;
        }

        /// <summary>
        /// The page is written on Close, with the size set by then.
        /// </summary>
        public void Open()
        {
        }

        public bool Add(Image element)
        {
            imagens.Add(element);
            return true;
        }

        /// <summary>
        /// Writes the page to the stream handed to PdfWriter and closes that stream. An image
        /// larger than the space inside the margins is scaled down to fit, keeping its proportions.
        /// </summary>
        public void Close()
        {
            PdfDocument pdf = new PdfDocument();
            PdfPage page = pdf.AddPage();
            page.Width = XUnit.FromPoint(pagina.Width);
            page.Height = XUnit.FromPoint(pagina.Height);
            using (XGraphics gfx = XGraphics.FromPdfPage(page))
            {
                double y = TopMargin;
                foreach (Image img in imagens)
                {
                    double largura = pagina.Width - LeftMargin - RightMargin;
                    double escala = System.Math.Min(1.0, System.Math.Min(largura / img.Width, (pagina.Height - y - BottomMargin) / img.Height));
                    using (MemoryStream ms = new MemoryStream(img.Png))
                    {
                        XImage ximg = XImage.FromStream(ms);
                        gfx.DrawImage(ximg, LeftMargin, y, img.Width * escala, img.Height * escala);
                    }
                    y += img.Height * escala;
                }
            }
            pdf.Save(Saida, true);
        }
    }
}

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        private PdfWriter()
        {
        }

        public static PdfWriter GetInstance(Document document, Stream os)
        {
            document.Saida = os;
            return new PdfWriter();
        }
    }
}
