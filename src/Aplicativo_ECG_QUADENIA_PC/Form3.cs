using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.IO.Ports;
using iTextSharp.text.pdf;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Aplicativo_ECG_QUADENIA_PC
{
    public partial class Form3 : Form
    {

        //************************** PARAMETROS PLOT *****************************
        private int numAmostras_porDerviv_Coleta = 400;            //Número de amostras por derivação

        /// <summary>
        /// Horizontal grid lines per trace box. With a height of 104 px the step is 10.4 px, so
        /// after rounding to whole pixels the lines fall at 10, 21, 31, 42 ... 104.
        /// </summary>
        private const int numDivHori_Grid = 10;                 //Número de divisão do Grid de plot na vertical

        /// <summary>
        /// Grid segments shared by all twelve regular traces. They are built once per Form3_Load
        /// and drawn unchanged by every paint, so they assume every regular box has
        /// pictBox_Deriv_I's size.
        /// </summary>
        List<Line> _Lines = new List<Line>();                     //Linhas para o caso normal
        /// <summary>
        /// Vertical divisions of a regular box. Form3_Resize sets it to 20 or 22 before Form3_Load
        /// rebuilds the grid.
        /// </summary>
        private int numDivVert_Grid = 20;                       //Número de divisão do Grid de plot na horizontal
        /// <summary>
        /// Extra vertical lines added to the rhythm grid loop beyond numDivVert_Grid_Ritmo: 0
        /// normally, and 2 after a resize that did not widen the form.
        /// </summary>
        private int deltaRitmo = 0;
        /// <summary>
        /// Grid segments for the rhythm strip. Its horizontal lines reuse the regular boxes' row
        /// step, since both kinds of box are 104 px high.
        /// </summary>
        List<Line> _Lines_Ritmo = new List<Line>();               //Linhas para o caso ritmo
        /// <summary>
        /// Vertical divisions of the rhythm strip, four times the regular count (80 or 88). The
        /// strip is about four boxes wide and plots four times as many samples.
        /// </summary>
        private int numDivVert_Grid_Ritmo = 80;                 //Número de divisão do Grid de DERIVACAO RITMO na horizontal

        /// <summary>
        /// Every control that gets rescaled, paired by index with its bounds in retangulos. There
        /// are 13 + 25 = 38 slots, and inicObjetos fills all of them.
        /// </summary>
        Control[] controles = new Control[13 + 25];
        /// <summary>
        /// Bounds of controles[i] as read at the last Form3_Load, in its parent's coordinates.
        /// resizeControl scales from these.
        /// </summary>
        Rectangle[] retangulos = new Rectangle[13 + 25];
        /// <summary>
        /// Form size that the next resize is measured against. It is reset after each resize, so
        /// each scale ratio covers only the latest change.
        /// </summary>
        Size formOriginalSize;
        /// <summary>
        /// Width ratio of the last resize, later applied to fonts by ResizeFont.
        /// </summary>
        private float fatorEscala = 1f;
        /// <summary>
        /// Stays false until Form3_Load has captured bounds, size and x scale, so Resize events
        /// raised before that do nothing.
        /// </summary>
        private bool flgFormCarregado = false;
        /// <summary>
        /// Pixels per sample on the x axis: 304 / 400 = 0.76, so sample 400 lands on the right edge
        /// at 304.
        /// </summary>
        private float fatorCorrecaoXPlot = 1f;

        /// <summary>
        /// Ring of 13 Graphics objects, one per paint call. They stay alive after plota_Derivacao
        /// returns so that Form3_Resize can clear them.
        /// </summary>
        private Graphics[] derivsG = new Graphics[numDerivs];
        /// <summary>
        /// The bitmap under each Graphics of derivsG, at the same index.
        /// </summary>
        private Bitmap[] derivsBmp = new Bitmap[numDerivs];
        /// <summary>
        /// Next ring slot, taken modulo numDerivs, so a 14th paint reuses slot 0.
        /// </summary>
        private int index_deriv = 0;
        private const int numDerivs = 13;

        public Form3()
        {
            // The picture boxes must exist before the Paint handlers below attach to them.
            InitializeComponent();

            // Paint handlers are attached here. InitializeComponent wires only the buttons, Load
            // and Resize.
            pictBox_Deriv_I.Paint   += pictBox_Deriv_I_Paint;
            pictBox_Deriv_II.Paint  += pictBox_Deriv_II_Paint;
            pictBox_Deriv_III.Paint += pictBox_Deriv_III_Paint;
            pictBox_Deriv_aVR.Paint += pictBox_Deriv_aVR_Paint;
            pictBox_Deriv_aVL.Paint += pictBox_Deriv_aVL_Paint;
            pictBox_Deriv_aVF.Paint += pictBox_Deriv_aVF_Paint;
            pictBox_Deriv_V1.Paint  += pictBox_Deriv_V1_Paint;
            pictBox_Deriv_V2.Paint  += pictBox_Deriv_V2_Paint;
            pictBox_Deriv_V3.Paint  += pictBox_Deriv_V3_Paint;
            pictBox_Deriv_V4.Paint  += pictBox_Deriv_V4_Paint;
            pictBox_Deriv_V5.Paint  += pictBox_Deriv_V5_Paint;
            pictBox_Deriv_V6.Paint  += pictBox_Deriv_V6_Paint;
            pictBox_Deriv_Ritmo.Paint += pictBox_Deriv_Ritmo_Paint; 
        }

        //*****************  FORM LOAD **********************
        private void Form3_Load(object sender, EventArgs e)
        {
            // New lists are created because Form3_Resize calls this method again. Adding to the
            // old lists would stack a second grid onto the first.
            _Lines = new List<Line>();
            _Lines_Ritmo = new List<Line>();

            // The BPM state is zeroed before the scan below, so every run of this method,
            // including those from Form3_Resize, starts from the same values.
            Parametros.Derivacoes.BPM = 0;
            Parametros.BLT_MiviBex.valorTempBPM = 0;
            Parametros.BLT_MiviBex.numPeriodos = 0;
            Parametros.BLT_MiviBex.periodoAnterior = 0;


            // The steps are divided in float, so the grid spans the whole panel. With 304 px and
            // 20 divisions, the step is 15.2 px and the last line falls at 304.
            float width_Grid = (float)pictBox_Deriv_I.Width / numDivVert_Grid;
            // Row step: 104 / 10 = 10.4 px.
            float height_Grid = (float)pictBox_Deriv_I.Height / numDivHori_Grid;

            // Same for the rhythm strip: 1221 / 80 = 15.26 px.
            float width_Grid_Ritmo = (float)pictBox_Deriv_Ritmo.Width / numDivVert_Grid_Ritmo;

            // Horizontal lines start at i = 1, so no line sits at y = 0. Convert.ToUInt16 rounds
            // to the nearest pixel; for example, 2 * 10.4 = 20.8 becomes 21.
            for (int i = 1; i <= numDivHori_Grid; i++)
            {
                _Lines.Add(new Line(new Point(0,
                                              Convert.ToUInt16(i * height_Grid)),
                                              new Point(pictBox_Deriv_I.Width,
                                              Convert.ToUInt16(i * height_Grid))));

                // The same rows span the full width of the rhythm strip.
                _Lines_Ritmo.Add(new Line(new Point(0,
                                                   Convert.ToUInt16(i * height_Grid)),
                                                   new Point(pictBox_Deriv_Ritmo.Width,
                                                   Convert.ToUInt16(i * height_Grid))));
            }

            // Vertical lines for 20 divisions of 304 px fall at 15, 30, 46 ... 304, so the last
            // one lies on the right edge.
            for (int i = 1; i <= numDivVert_Grid; i++)
            {
                _Lines.Add(new Line(new Point(Convert.ToUInt16(i * width_Grid), 0),
                                              new Point(Convert.ToUInt16(i * width_Grid),
                                              pictBox_Deriv_I.Height)));
            }

            // Runs numDivVert_Grid_Ritmo + deltaRitmo times: 80 lines normally, and 88 + 2 = 90
            // after a resize that did not widen the form.
            for (int i = 1; i <= (numDivVert_Grid_Ritmo + deltaRitmo); i++)
            {
                _Lines_Ritmo.Add(new Line(new Point(Convert.ToUInt16(i * width_Grid_Ritmo), 0),
                                                   new Point(Convert.ToUInt16(i * width_Grid_Ritmo),
                                                   pictBox_Deriv_Ritmo.Height)));
            }


            // Feeds lead II (canalECG[1]) to RotinasDiversas.testaBeep one decimated sample at a
            // time, together with its index. If numAmostrasTotal is 4000 and fatDizim is 2, the
            // integer division gives 2000, so i runs from 0 to 1998 and reads elements 0, 2 ...
            // 3996.
            for (int i = 0; i < (Parametros.BLT_MiviBex.numAmostrasTotal / Parametros.Param_Plot.fatDizim) - 1; i++)
            {
                RotinasDiversas.testaBeep(i, 
                                          Parametros.Param_Plot.canalECG[1][i * Parametros.Param_Plot.fatDizim]);
            }

            // calculaBPSDeriv receives the two accumulated values. A true result shows
            // Parametros.Derivacoes.BPM; a false result shows '---' instead of a number.
            if (RotinasDiversas.calculaBPSDeriv(Parametros.BLT_MiviBex.valorTempBPM,
                                                Parametros.BLT_MiviBex.numPeriodos) == true)
            {
                lbl_BPM.Text = Parametros.Derivacoes.BPM.ToString();
            }
            else
            {
                lbl_BPM.Text = "---";
            }

            // The check is case-sensitive: only a name containing 'dat' or 'DAT' counts as read.
            // Any other name counts as received and is shown with its last character replaced by
            // '.dat', so 'ECG_01_' becomes 'ECG_01.dat'.
            if (Parametros.BLT_MiviBex.nomeArquivo.Contains("dat") == false &&
                Parametros.BLT_MiviBex.nomeArquivo.Contains("DAT") == false)
            {
                lbl_Label_ArqRX.Text = "Arquivo Recebido:";
                lbl_ArqRX.Text = Parametros.BLT_MiviBex.nomeArquivo.Remove(Parametros.BLT_MiviBex.nomeArquivo.Length - 1) + ".dat";
            }
            else
            {
                // A name containing 'dat' or 'DAT' is shown unchanged under the read-file caption.
                lbl_Label_ArqRX.Text = "Arquivo Lido:";
                lbl_ArqRX.Text = Parametros.BLT_MiviBex.nomeArquivo;
            }

            // Bounds are captured only after lbl_BPM's text is set, because that label auto-sizes
            // to its text. The flag is raised last, so Form3_Resize acts only once bounds, size
            // and x scale are all in place.
            inicObjetos();
            formOriginalSize = this.Size;
            // Gives 0.76 px per sample at the designed width. Form3_Resize also recomputes it.
            fatorCorrecaoXPlot = (float)pictBox_Deriv_I.Width / numAmostras_porDerviv_Coleta;
            flgFormCarregado = true;
        }

        //*****************  DERIVACAO I **********************
        private void pictBox_Deriv_I_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("I", e, Parametros.Param_Plot.canalECG[0]);
        }

        //*****************  DERIVACAO II **********************
        private void pictBox_Deriv_II_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("II", e, Parametros.Param_Plot.canalECG[1]);
        }

        //*****************  DERIVACAO III **********************
        private void pictBox_Deriv_III_Paint(object sender, PaintEventArgs e)
        {
            // Lead III reads derivECG[0], and aVR, aVL and aVF follow at indexes 1 to 3.
            plota_Derivacao("III", e, Parametros.BLT_MiviBex.derivECG[0]);
        }

        //*****************  DERIVACAO aVR **********************
        private void pictBox_Deriv_aVR_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("aVR", e, Parametros.BLT_MiviBex.derivECG[1]);
        }

        //*****************  DERIVACAO aVL **********************
        private void pictBox_Deriv_aVL_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("aVL", e, Parametros.BLT_MiviBex.derivECG[2]);
        }

        //*****************  DERIVACAO aVF **********************
        private void pictBox_Deriv_aVF_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("aVF", e, Parametros.BLT_MiviBex.derivECG[3]);
        }

        //*****************  DERIVACAO V1 **********************
        private void pictBox_Deriv_V1_Paint(object sender, PaintEventArgs e)
        {
            // V1 to V6 read canalECG[2] to canalECG[7] in order.
            plota_Derivacao("V1", e, Parametros.Param_Plot.canalECG[2]);
        }

        //*****************  DERIVACAO V2 **********************
        private void pictBox_Deriv_V2_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("V2", e, Parametros.Param_Plot.canalECG[3]);
        }

        //*****************  DERIVACAO V3 **********************
        private void pictBox_Deriv_V3_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("V3", e, Parametros.Param_Plot.canalECG[4]);
        }

        //*****************  DERIVACAO V4 **********************
        private void pictBox_Deriv_V4_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("V4", e, Parametros.Param_Plot.canalECG[5]);
        }

        //*****************  DERIVACAO V5 **********************
        private void pictBox_Deriv_V5_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("V5", e, Parametros.Param_Plot.canalECG[6]);
        }

        //*****************  DERIVACAO V6 **********************
        private void pictBox_Deriv_V6_Paint(object sender, PaintEventArgs e)
        {
            plota_Derivacao("V6", e, Parametros.Param_Plot.canalECG[7]);
        }

        //*****************DERIVACAO RITMO **********************
        private void pictBox_Deriv_Ritmo_Paint(object sender, PaintEventArgs e)
        {
            // The rhythm strip plots canalECG[1], the same array as lead II, over four times as
            // many samples.
            plota_Derivacao("Ritmo", e, Parametros.Param_Plot.canalECG[1]);
        }

        //*****************ROTINA BASICA DE PLOT **********************
        private void plota_Derivacao(string _derivacao, PaintEventArgs e, float[] deriv)
        {
            List<Line> _Linhas;
            // The defaults fit the regular boxes and all come from pictBox_Deriv_I's size,
            // whichever box is being painted.
            int w = pictBox_Deriv_I.Width;
            int h = pictBox_Deriv_I.Height;
            int numAmostras = numAmostras_porDerviv_Coleta;

            // Any name containing 'Ritmo' selects the rhythm grid, the strip's own width and 4 *
            // 400 = 1600 samples. The height stays that of pictBox_Deriv_I.
            if (_derivacao.Contains("Ritmo"))       //Derivacao Ritmo -> Configura uma grade mais espaçada
            {
                _Linhas = _Lines_Ritmo;
                w = pictBox_Deriv_Ritmo.Width;
                numAmostras = 4 * numAmostras_porDerviv_Coleta;
            }
            else
            {
                _Linhas = _Lines;
            }

            // The grid goes straight onto the control's surface first. The trace is drawn
            // afterwards on a separate bitmap and laid on top.
            foreach (Line line in _Linhas)
            {
                e.Graphics.DrawLine(Pens.Orange, line.Point1, line.Point2);
            }

            // Traces use a 2 px blue pen. The grid uses the shared stock orange pen, which is not
            // created or disposed here.
            Pen pen = new Pen(System.Drawing.Color.Blue, 2f);
            // A new Bitmap(w, h) starts fully transparent, so when it is drawn onto e.Graphics
            // only the trace covers the grid.
            Bitmap bmp = new Bitmap(w, h);     //objeto que recebe um BMP temporário
            Graphics temp = Graphics.FromImage(bmp);
            // Stores the Graphics and its bitmap in a ring of 13 slots, releasing the ones they
            // replace. index_deriv is reset to 0 before a save and before a resize, so the slots
            // refill from the start.
            derivsG[index_deriv % numDerivs]?.Dispose();
            derivsBmp[index_deriv % numDerivs]?.Dispose();
            derivsBmp[index_deriv % numDerivs] = bmp;
            derivsG[index_deriv++ % numDerivs] = temp;
            temp.SmoothingMode = SmoothingMode.AntiAlias;
            temp.CompositingQuality = CompositingQuality.GammaCorrected;

            //Plota no graphic temporario o resultado da derivacao
            int x0 = 0;
            float y0 = 0f;
            // Draws numAmostras + 1 points (0 to 400 inclusive), so deriv must hold at least
            // numAmostras * fatDizim + 1 elements. On the first pass x0 and y0 equal the new
            // point, so that segment has zero length.
            for (int i = 0; i <= (numAmostras); i++)
            {
                // Screen y grows downward, so the scaled value is subtracted from the box height.
                // With h = 104, ganho 10 and sample + offset = 5, y = 104 - 50 = 54, near
                // mid-height.
                Single y = h - Parametros.BLT_MiviBex.ganho *  (deriv[i * Parametros.Param_Plot.fatDizim] + Parametros.BLT_MiviBex.offset);
                if (i == 0) y0 = y;
                
                // Draws a polyline which connect each 2 consecutive points ...
                temp.DrawLine(pen, x0 * fatorCorrecaoXPlot, y0, i * fatorCorrecaoXPlot, y);

                // x0 holds the sample index, not pixels, and is scaled by fatorCorrecaoXPlot at
                // the next draw. For the rhythm strip, 1600 * 0.76 = 1216 px, just inside its 1221
                // px width.
                x0 = i;
                y0 = y;
            }

            //Passa o plot feito na bitmap temporaria para o Graphics original (feito de referencia do painel utilizado em cada 
            // derivação.
            e.Graphics.DrawImage(bmp, 0, 0);
            // Only the pen is released here. The bitmap and its Graphics stay in the ring until
            // their slot is reused.
            pen.Dispose();
        }

        //*************** BOTÃO SALVAR ***************
        private void btn_SalvarPDF_Click_1(object sender, EventArgs e)
        {
            index_deriv = 0;
            // The bitmap matches panel_Plot (1227 x 480 at the designed size). That panel also
            // holds panel_Name, so the patient name, BPM and file name go into the PDF image.
            Bitmap bmp_Plot = new Bitmap(panel_Plot.Size.Width, panel_Plot.Size.Height);

            panel_Plot.DrawToBitmap(bmp_Plot, new Rectangle(0,
                                                            0,
                                                            panel_Plot.Size.Width,
                                                            panel_Plot.Size.Height));
            // A second pass over panel_Plot's children draws into the same bitmap, starting at
            // offset (0, 0), the panel's own origin.
            RotinasDiversas.desenhaFilhos(panel_Plot, bmp_Plot, Point.Empty);

            // Each lead label is drawn again last, at its own location, so it ends up on top of
            // whatever the two passes above painted there.
            lbl_Deriv_I.DrawToBitmap(bmp_Plot,      new Rectangle(lbl_Deriv_I.Location.X,
                                                                  lbl_Deriv_I.Location.Y,
                                                                  lbl_Deriv_I.Size.Width,
                                                                  lbl_Deriv_I.Height));

            lbl_Deriv_II.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_II.Location.X,
                                                                  lbl_Deriv_II.Location.Y,
                                                                  lbl_Deriv_II.Size.Width,
                                                                  lbl_Deriv_II.Height));

            lbl_Deriv_III.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_III.Location.X,
                                                                  lbl_Deriv_III.Location.Y,
                                                                  lbl_Deriv_III.Size.Width,
                                                                  lbl_Deriv_III.Height));

            lbl_Deriv_aVR.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_aVR.Location.X,
                                                                  lbl_Deriv_aVR.Location.Y,
                                                                  lbl_Deriv_aVR.Size.Width,
                                                                  lbl_Deriv_aVR.Height));

            lbl_Deriv_aVL.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_aVL.Location.X,
                                                                  lbl_Deriv_aVL.Location.Y,
                                                                  lbl_Deriv_aVL.Size.Width,
                                                                  lbl_Deriv_aVL.Height));

            lbl_Deriv_aVF.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_aVF.Location.X,
                                                                  lbl_Deriv_aVF.Location.Y,
                                                                  lbl_Deriv_aVF.Size.Width,
                                                                  lbl_Deriv_aVF.Height));

            lbl_Deriv_V1.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_V1.Location.X,
                                                                  lbl_Deriv_V1.Location.Y,
                                                                  lbl_Deriv_V1.Size.Width,
                                                                  lbl_Deriv_V1.Height));

            lbl_Deriv_V2.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_V2.Location.X,
                                                                  lbl_Deriv_V2.Location.Y,
                                                                  lbl_Deriv_V2.Size.Width,
                                                                  lbl_Deriv_V2.Height));

            lbl_Deriv_V3.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_V3.Location.X,
                                                                  lbl_Deriv_V3.Location.Y,
                                                                  lbl_Deriv_V3.Size.Width,
                                                                  lbl_Deriv_V3.Height));

            lbl_Deriv_V4.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_V4.Location.X,
                                                                  lbl_Deriv_V4.Location.Y,
                                                                  lbl_Deriv_V4.Size.Width,
                                                                  lbl_Deriv_V4.Height));

            lbl_Deriv_V5.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_V5.Location.X,
                                                                  lbl_Deriv_V5.Location.Y,
                                                                  lbl_Deriv_V5.Size.Width,
                                                                  lbl_Deriv_V5.Height));

            lbl_Deriv_V6.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_V6.Location.X,
                                                                  lbl_Deriv_V6.Location.Y,
                                                                  lbl_Deriv_V6.Size.Width,
                                                                  lbl_Deriv_V6.Height));

            lbl_Deriv_Ritmo.DrawToBitmap(bmp_Plot, new Rectangle(lbl_Deriv_Ritmo.Location.X,
                                                                  lbl_Deriv_Ritmo.Location.Y,
                                                                  lbl_Deriv_Ritmo.Size.Width,
                                                                  lbl_Deriv_Ritmo.Height));

            // Offers a PDF filter and an all-files filter. The chosen name is changed below before
            // the file is written.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = "c:\\";
            saveFileDialog1.Filter = "PDF |*.pdf|All files (*.*)|*.*";
            saveFileDialog1.Title = "Salvar como...";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileStream arquivoPdf = null;
                try
                {
                    // The time stamp replaces '.pdf' and '.pdf' is then appended, so 'exame.pdf'
                    // becomes 'exame_dd_MM_yyyy_HH_mm_ss.pdf'. Replace is case-sensitive:
                    // 'exame.PDF' gets no stamp and becomes 'exame.PDF.pdf', and a name without
                    // '.pdf' only gets the extension appended.
                    var namePdf = saveFileDialog1.FileName.Replace(".pdf", "_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss")) + ".pdf";
                    iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document();
                    // The plot bitmap is handed to iTextSharp as BMP image data.
                    iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(bmp_Plot, ImageFormat.Bmp);
                    // The stream is kept in arquivoPdf so that the catch block can close it.
                    PdfWriter.GetInstance(pdfDoc, arquivoPdf = new FileStream(namePdf, FileMode.Create));
                    // The page is the panel size plus the document's margins on each side, so the
                    // image fits inside them. Setting it before Open makes it apply to the first
                    // page.
                    pdfDoc.SetPageSize(new iTextSharp.text.Rectangle((panel_Plot.Size.Width + pdfDoc.LeftMargin + pdfDoc.RightMargin),
                                                                     (panel_Plot.Size.Height + pdfDoc.TopMargin + pdfDoc.BottomMargin)));
                    pdfDoc.Open();
                    pdfDoc.Add(img);
                    pdfDoc.Close();

                    // Invoke runs the message box on the form's thread. This click handler already
                    // runs there, so the box is shown at once, after the document has been closed.
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show(this,
                              "O ECG foi gravado com Sucesso !",
                              "GRAVAÇÃO DO DOCUMENTO:",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                    })); 
                }
                catch
                {
                    // The file is released even when the document could not be written.
                    arquivoPdf?.Close();
                    // Any exception inside the try block, from image conversion to writing, ends
                    // here. It shows the error box, and the exception itself is not kept.
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show(this,
                                        "Houve ERRO na gravação do ECG !",
                                        "GRAVAÇÃO DO DOCUMENTO:",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }));
                }
                
            } 
            // Released whether the dialog was accepted or cancelled.
            bmp_Plot.Dispose();
        }

        //*************** BOTÃO TERMINAR ***************
        private void btn_Terminar_Click_1(object sender, EventArgs e)
        {
            // Same steps as btn_Terminar_Click below.
            Form2 form2 = new Form2();

            Close();
            form2.Show();
        }

        //*****************  INICIA OBJETOS **********************
        private void inicObjetos()
        {
            // The index order here must match retangulos below, because slot i of both arrays
            // describes the same control.
            controles[0] = btn_SalvarPDF;
            controles[1] = btn_Terminar;
            controles[2] = label14;
            controles[3] = label16;
            controles[4] = lbl_ArqRX;
            controles[5] = lbl_BPM;
            controles[6] = lbl_Deriv_aVF;
            controles[7] = lbl_Deriv_aVL;
            controles[8] = lbl_Deriv_aVR;
            controles[9] = lbl_Deriv_I;
            controles[10] = lbl_Deriv_II;
            controles[11] = lbl_Deriv_III;
            controles[12] = lbl_Deriv_Ritmo;
            controles[13] = lbl_Deriv_V1;
            controles[14] = lbl_Deriv_V2;
            controles[15] = lbl_Deriv_V3;
            controles[16] = lbl_Deriv_V4;
            controles[17] = lbl_Deriv_V5;
            controles[18] = lbl_Deriv_V6;
            controles[19] = lbl_Label_ArqRX;
            controles[20] = panel3;
            controles[21] = panel_Form;
            controles[22] = panel_Name;
            controles[23] = panel_Plot;
            controles[24] = pictBox_Deriv_aVF;
            controles[25] = pictBox_Deriv_aVL;
            controles[26] = pictBox_Deriv_aVR;
            controles[27] = pictBox_Deriv_I;
            controles[28] = pictBox_Deriv_II;
            controles[29] = pictBox_Deriv_III;
            controles[30] = pictBox_Deriv_Ritmo;
            controles[31] = pictBox_Deriv_V1;
            controles[32] = pictBox_Deriv_V2;
            controles[33] = pictBox_Deriv_V3;
            controles[34] = pictBox_Deriv_V4;
            controles[35] = pictBox_Deriv_V5;
            controles[36] = pictBox_Deriv_V6;
            controles[37] = txtBox_Nome;

            // Rectangles are read from the current layout. After a resize they hold the scaled
            // bounds, and the next resize scales from them, in step with formOriginalSize being
            // reset.
            retangulos[0] = new Rectangle(btn_SalvarPDF.Location.X,
                                          btn_SalvarPDF.Location.Y,
                                          btn_SalvarPDF.Width,
                                          btn_SalvarPDF.Height);

            retangulos[1] = new Rectangle(btn_Terminar.Location.X,
                                          btn_Terminar.Location.Y,
                                          btn_Terminar.Width,
                                          btn_Terminar.Height);

            retangulos[2] = new Rectangle(label14.Location.X,
                                          label14.Location.Y,
                                          label14.Width,
                                          label14.Height);

            retangulos[3] = new Rectangle(label16.Location.X,
                                          label16.Location.Y,
                                          label16.Width,
                                          label16.Height);

            retangulos[4] = new Rectangle(lbl_ArqRX.Location.X,
                                          lbl_ArqRX.Location.Y,
                                          lbl_ArqRX.Width,
                                          lbl_ArqRX.Height);

            retangulos[5] = new Rectangle(lbl_BPM.Location.X,
                                          lbl_BPM.Location.Y,
                                          lbl_BPM.Width,
                                          lbl_BPM.Height);

            retangulos[6] = new Rectangle(lbl_Deriv_aVF.Location.X,
                                          lbl_Deriv_aVF.Location.Y,
                                          lbl_Deriv_aVF.Width,
                                          lbl_Deriv_aVF.Height);

            retangulos[7] = new Rectangle(lbl_Deriv_aVL.Location.X,
                                          lbl_Deriv_aVL.Location.Y,
                                          lbl_Deriv_aVL.Width,
                                          lbl_Deriv_aVL.Height);

            retangulos[8] = new Rectangle(lbl_Deriv_aVR.Location.X,
                                          lbl_Deriv_aVR.Location.Y,
                                          lbl_Deriv_aVR.Width,
                                          lbl_Deriv_aVR.Height);

            retangulos[9] = new Rectangle(lbl_Deriv_I.Location.X,
                                          lbl_Deriv_I.Location.Y,
                                          lbl_Deriv_I.Width,
                                          lbl_Deriv_I.Height);

            retangulos[10] = new Rectangle(lbl_Deriv_II.Location.X,
                                          lbl_Deriv_II.Location.Y,
                                          lbl_Deriv_II.Width,
                                          lbl_Deriv_II.Height);

            retangulos[11] = new Rectangle(lbl_Deriv_III.Location.X,
                                          lbl_Deriv_III.Location.Y,
                                          lbl_Deriv_III.Width,
                                          lbl_Deriv_III.Height);

            retangulos[12] = new Rectangle(lbl_Deriv_Ritmo.Location.X,
                                          lbl_Deriv_Ritmo.Location.Y,
                                          lbl_Deriv_Ritmo.Width,
                                          lbl_Deriv_Ritmo.Height);

            retangulos[13] = new Rectangle(lbl_Deriv_V1.Location.X,
                                          lbl_Deriv_V1.Location.Y,
                                          lbl_Deriv_V1.Width,
                                          lbl_Deriv_V1.Height);

            retangulos[14] = new Rectangle(lbl_Deriv_V2.Location.X,
                                          lbl_Deriv_V2.Location.Y,
                                          lbl_Deriv_V2.Width,
                                          lbl_Deriv_V2.Height);

            retangulos[15] = new Rectangle(lbl_Deriv_V3.Location.X,
                                          lbl_Deriv_V3.Location.Y,
                                          lbl_Deriv_V3.Width,
                                          lbl_Deriv_V3.Height);

            retangulos[16] = new Rectangle(lbl_Deriv_V4.Location.X,
                                          lbl_Deriv_V4.Location.Y,
                                          lbl_Deriv_V4.Width,
                                          lbl_Deriv_V4.Height);

            retangulos[17] = new Rectangle(lbl_Deriv_V5.Location.X,
                                          lbl_Deriv_V5.Location.Y,
                                          lbl_Deriv_V5.Width,
                                          lbl_Deriv_V5.Height);

            retangulos[18] = new Rectangle(lbl_Deriv_V6.Location.X,
                                          lbl_Deriv_V6.Location.Y,
                                          lbl_Deriv_V6.Width,
                                          lbl_Deriv_V6.Height);

            retangulos[19] = new Rectangle(lbl_Label_ArqRX.Location.X,
                                          lbl_Label_ArqRX.Location.Y,
                                          lbl_Label_ArqRX.Width,
                                          lbl_Label_ArqRX.Height);

            retangulos[20] = new Rectangle(panel3.Location.X,
                                          panel3.Location.Y,
                                          panel3.Width,
                                          panel3.Height);

            // panel_Form docks to fill the form, yet it is recorded and rescaled like every other
            // control.
            retangulos[21] = new Rectangle(panel_Form.Location.X,
                                          panel_Form.Location.Y,
                                          panel_Form.Width,
                                          panel_Form.Height);

            retangulos[22] = new Rectangle(panel_Name.Location.X,
                                          panel_Name.Location.Y,
                                          panel_Name.Width,
                                          panel_Name.Height);

            retangulos[23] = new Rectangle(panel_Plot.Location.X,
                                          panel_Plot.Location.Y,
                                          panel_Plot.Width,
                                          panel_Plot.Height);

            retangulos[24] = new Rectangle(pictBox_Deriv_aVF.Location.X,
                                          pictBox_Deriv_aVF.Location.Y,
                                          pictBox_Deriv_aVF.Width,
                                          pictBox_Deriv_aVF.Height);

            retangulos[25] = new Rectangle(pictBox_Deriv_aVL.Location.X,
                                          pictBox_Deriv_aVL.Location.Y,
                                          pictBox_Deriv_aVL.Width,
                                          pictBox_Deriv_aVL.Height);

            retangulos[26] = new Rectangle(pictBox_Deriv_aVR.Location.X,
                                          pictBox_Deriv_aVR.Location.Y,
                                          pictBox_Deriv_aVR.Width,
                                          pictBox_Deriv_aVR.Height);

            retangulos[27] = new Rectangle(pictBox_Deriv_I.Location.X,
                                          pictBox_Deriv_I.Location.Y,
                                          pictBox_Deriv_I.Width,
                                          pictBox_Deriv_I.Height);

            retangulos[28] = new Rectangle(pictBox_Deriv_II.Location.X,
                                          pictBox_Deriv_II.Location.Y,
                                          pictBox_Deriv_II.Width,
                                          pictBox_Deriv_II.Height);

            retangulos[29] = new Rectangle(pictBox_Deriv_III.Location.X,
                                          pictBox_Deriv_III.Location.Y,
                                          pictBox_Deriv_III.Width,
                                          pictBox_Deriv_III.Height);

            retangulos[30] = new Rectangle(pictBox_Deriv_Ritmo.Location.X,
                                          pictBox_Deriv_Ritmo.Location.Y,
                                          pictBox_Deriv_Ritmo.Width,
                                          pictBox_Deriv_Ritmo.Height);

            retangulos[31] = new Rectangle(pictBox_Deriv_V1.Location.X,
                                          pictBox_Deriv_V1.Location.Y,
                                          pictBox_Deriv_V1.Width,
                                          pictBox_Deriv_V1.Height);

            retangulos[32] = new Rectangle(pictBox_Deriv_V2.Location.X,
                                          pictBox_Deriv_V2.Location.Y,
                                          pictBox_Deriv_V2.Width,
                                          pictBox_Deriv_V2.Height);

            retangulos[33] = new Rectangle(pictBox_Deriv_V3.Location.X,
                                          pictBox_Deriv_V3.Location.Y,
                                          pictBox_Deriv_V3.Width,
                                          pictBox_Deriv_V3.Height);

            retangulos[34] = new Rectangle(pictBox_Deriv_V4.Location.X,
                                          pictBox_Deriv_V4.Location.Y,
                                          pictBox_Deriv_V4.Width,
                                          pictBox_Deriv_V4.Height);

            retangulos[35] = new Rectangle(pictBox_Deriv_V5.Location.X,
                                          pictBox_Deriv_V5.Location.Y,
                                          pictBox_Deriv_V5.Width,
                                          pictBox_Deriv_V5.Height);

            retangulos[36] = new Rectangle(pictBox_Deriv_V6.Location.X,
                                          pictBox_Deriv_V6.Location.Y,
                                          pictBox_Deriv_V6.Width,
                                          pictBox_Deriv_V6.Height);

            retangulos[37] = new Rectangle(txtBox_Nome.Location.X,
                                          txtBox_Nome.Location.Y,
                                          txtBox_Nome.Width,
                                          txtBox_Nome.Height);
        }

        //*****************  RESIZE DO FORM **********************
        private void resizeChildrenControls()
        {
            // 38 is the length of both arrays. inicObjetos fills every slot before the first
            // resize can reach this loop.
            for (int i = 0; i < 38; i++)
            {
                resizeControl(retangulos[i], controles[i]);
            }
        }

        //*****************  RESIZE DO CONTROLE **********************
        private void resizeControl(Rectangle originalControlRect, Control control)
        {
            // Calc scale difference between the current dimensions and the original dimensions
            float fatorEscalaLargura = ((float)this.Width / formOriginalSize.Width);
            // Both ratios use the form's outer Size, the same property formOriginalSize was taken
            // from.
            float fatorEscalaAltura = ((float)this.Height / formOriginalSize.Height);

            // Only the width ratio is kept. It drives font scaling.
            fatorEscala = fatorEscalaLargura;

            // X and width follow the width ratio, Y and height follow the height ratio, and the
            // int casts truncate. With ratios 1.5 and 1.2, pictBox_Deriv_I at (3, 3) sized 304 x
            // 104 moves to (4, 3) and becomes 456 x 124.
            Point originalControlPoint = new Point((int)(originalControlRect.X * fatorEscalaLargura),
                                                   (int)(originalControlRect.Y * fatorEscalaAltura));

            int originalControlWidth = (int)(originalControlRect.Width * fatorEscalaLargura);
            int originalControlHeight = (int)(originalControlRect.Height * fatorEscalaAltura);

            control.Location = originalControlPoint;
            control.Size = new Size(originalControlWidth, originalControlHeight);
        }

        //*****************  RESIZE DO FORM **********************
        private int GetFormArea(Size size)
        {
            // Area in pixels, for example 1223 * 549 = 671,427.
            return (size.Height * size.Width);
        }

        //*****************  RESIZE DO FORM **********************
        private void Form3_Resize(object sender, EventArgs e)
        {
            if (flgFormCarregado == true)
            {
                // The ratio of this resize picks the grid: 1 or less selects the denser 22/88 grid
                // plus 2 extra rhythm lines.
                if ((float)this.Width / formOriginalSize.Width <= 1.0)
                {
                    numDivVert_Grid = 22;
                    numDivVert_Grid_Ritmo = 88;
                    deltaRitmo = 2;
                }
                else
                {
                    numDivVert_Grid = 20;
                    numDivVert_Grid_Ritmo = 80;
                    deltaRitmo = 0;
                }

                index_deriv = 0;
                // Clears each ring bitmap to the trace boxes' back colour. This needs all 13 slots
                // to hold a Graphics from earlier paints.
                for (int i = 0; i < numDerivs; i++)
                {
                    derivsG[i].Clear(System.Drawing.Color.FromArgb(255, 255, 192)); 
                }

                // These repaints run before the controls are moved and before Form3_Load rebuilds
                // the grid, so they use the current sizes, grid lists and x scale.
                pictBox_Deriv_I.Refresh();
                pictBox_Deriv_II.Refresh();
                pictBox_Deriv_III.Refresh();
                pictBox_Deriv_aVR.Refresh();
                pictBox_Deriv_aVL.Refresh();
                pictBox_Deriv_aVF.Refresh();
                pictBox_Deriv_V1.Refresh();
                pictBox_Deriv_V2.Refresh();
                pictBox_Deriv_V3.Refresh();
                pictBox_Deriv_V4.Refresh();
                pictBox_Deriv_V5.Refresh();
                pictBox_Deriv_V6.Refresh();
                pictBox_Deriv_Ritmo.Refresh();

                // Scales each control from its recorded bounds, then scales fonts by the width
                // ratio that resizeControl left in fatorEscala.
                resizeChildrenControls();
                ResizeFont(this.Controls, fatorEscala);

                // The new size becomes the base for the next resize. With a width ratio of 1.5,
                // the x scale becomes 456 / 400 = 1.14 px per sample.
                formOriginalSize = this.Size;
                fatorCorrecaoXPlot = (float)pictBox_Deriv_I.Width / numAmostras_porDerviv_Coleta;

                index_deriv = 0;   
                // Rebuilds the grid with the counts chosen above, recomputes the BPM and file
                // label, and records the new bounds and size. index_deriv was just reset, so the
                // paints that follow refill the ring from slot 0.
                Form3_Load(null, EventArgs.Empty);

            }

        }

        //*****************  AUXILIAR DO  RESIZE DO FORM **********************
        private void ResizeFont(Control.ControlCollection coll, float scaleFactor)
        {
            // Recurses into containers and scales only controls with no children. Panels keep
            // their own font while buttons, labels and the text box are rescaled. Ratios compound
            // across resizes: 12 pt * 1.25 = 15 pt, then * 0.8 = 12 pt again.
            foreach (Control control in coll)
            {
                if (control.HasChildren == true)
                {
                    ResizeFont(control.Controls, scaleFactor);
                }
                else
                {
                    // The new Font is built from the family name and size only, which gives
                    // regular style measured in points.
                    control.Font = new Font(control.Font.FontFamily.Name, control.Font.Size * scaleFactor);
                }
            }
        }

        //*************** BOTÃO TERMINAR ***************
        private void btn_Terminar_Click(object sender, EventArgs e)
        {
            // This is the handler InitializeComponent attaches to btn_Terminar. It creates a new
            // Form2, closes this form and shows the new one, and nothing from this form is passed
            // to it.
            Form2 form2 = new Form2();

            Close();
            form2.Show();
        }

    }
}
