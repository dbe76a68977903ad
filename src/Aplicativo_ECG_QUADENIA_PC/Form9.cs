using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using iTextSharp.text.pdf;

namespace Aplicativo_ECG_QUADENIA_PC
{
    public partial class Form9 : Form
    {
        // utilizado para plotar as linhas de fundo vertical e horizontal
        private List<Line> _Lines;

        /// <summary>
        /// Set on each paint to draw on that paint's bitmap; the resize handler clears it before
        /// forcing a repaint.
        /// </summary>
        private Graphics deriv_Ig;
        /// <summary>
        /// The bitmap under deriv_Ig.
        /// </summary>
        private Bitmap deriv_Bmp;

        private readonly Control[] controles = new Control[14]; //14 controles ao todo

        private readonly Rectangle[] retangulos = new Rectangle[14];

        /// <summary>
        /// Number of vertical grid divisions across the width; numDivHori_Grid is the count down
        /// the height.
        /// </summary>
        private const int numDivVert_Grid = 60;
        private const int numDivHori_Grid = 10;

        private float fatorEscala = 1f;

        private Size formOriginalSize;
        private bool flgFormCarregado;

        // escalar que irá multiplicar o eixo 'x' 
        private float fatorCorrecaoXPlot = 1f;
        
        public Form9()
        {
            InitializeComponent();

            // barramento para eventos de pintura
            pictBox_Deriv_Especif.Paint += pictBox_Deriv_Especif_Paint;
        }
        private void Form9_Load(object sender, EventArgs e)
        {
            // descrição: para plotar as linhas de fundo / referência 

            _Lines = new List<Line>();

            // Heart-rate state lives in shared Parametros fields and is zeroed here because this
            // method also runs again on every resize; without the reset the counts would keep
            // adding to those of the last pass.
            Parametros.Derivacoes.BPM = 0;

            // Inicializa os parâmetros da struct "BLT_MiviBex" 
            Parametros.BLT_MiviBex.valorTempBPM = 0;
            Parametros.BLT_MiviBex.numPeriodos = 0;
            Parametros.BLT_MiviBex.periodoAnterior = 0;

            // Coordenadas para plotar as linhas de fundo  !!

            // para plotar as linhas horizontais na pictbox
            // Calcula o valor pra dividir a largura em 'numDivVert_Grid' partes
            float larguraDivisao_Vert = ((float)pictBox_Deriv_Especif.Width / numDivVert_Grid); 

            // Calcula o valor pra dividir a altura em 'numDivHoriz_Grid' e plotar as linhas horizontais
            float alturaDivisao_Horz = ((float)pictBox_Deriv_Especif.Height / numDivHori_Grid);

            // Plotar as linhas para horizontal 
            int i; // começa com 1 ... p/ não plotar sobre linhas das bordas
            // Indices start at 1 and stop before the count, so lines fall only inside the box and
            // none is drawn over its borders; 10 divisions give 9 horizontal lines and 60 give 59
            // vertical ones.
            for (i = 1; i < numDivHori_Grid; i++)
            {
                // Convert.ToUInt16 keeps coordinates within 0..65535 and throws OverflowException
                // if a scaled position ever exceeds that.
                _Lines.Add(new Line(new Point(0, Convert.ToUInt16(i * alturaDivisao_Horz)), new Point(pictBox_Deriv_Especif.Width, Convert.ToUInt16(i * alturaDivisao_Horz))));
            }

            // Plotar as linhas para vertical  
            for (i = 1; i < numDivVert_Grid; i++)  // começa com 1 ... p/ não plotar sobre linhas das bordas
            {
                _Lines.Add(new Line(new Point(Convert.ToUInt16(i * larguraDivisao_Vert), 0), new Point(Convert.ToUInt16(i * larguraDivisao_Vert), pictBox_Deriv_Especif.Height)));
            }

            // Calcular BPM e testa se é Batimento (pico do ECG)

            // Dados contabilizados na variável: Parametros.Param_Plot.canalECG[0][k]
            // Atualiza as variáveis: Parametros.BLT_MiviBex.numPeriodos e
            //   Parametros.BLT_MiviBex.valorTempBPM

            // a cada ponto (k), verifica se é batimento, conta número de pontos e calcula o BPM 
            for (int k = 0; k < Parametros.BLT_MiviBex.numAmostrasDerivEspec; k++)
            {
                // Conta o número de amostras para cálculo do BPM
                RotinasDiversas.testaBeep(k, Parametros.Param_Plot.canalECG[0][k]);
            }

            // Calcular e atualizar o BPS - Batimento Por Segundo
            if (RotinasDiversas.calculaBPSDeriv(Parametros.BLT_MiviBex.valorTempBPM,
                                                Parametros.BLT_MiviBex.numPeriodos) == true)
            {
                lbl_BPM.Text = Parametros.Derivacoes.BPM.ToString();
            }
            else
            {
                lbl_BPM.Text = "---";
            }
            //Mostra o nome do arquivo lido
            lbl_ArqRX.Text = Parametros.BLT_MiviBex.nomeArquivo;

            // objetos para escalonamento
            inicObjetos();
            // The current size becomes the base for the next resize, so each resize scales
            // relative to the previous one rather than to the designer layout.
            formOriginalSize = Size;
            fatorCorrecaoXPlot = ((float)pictBox_Deriv_Especif.Width / Parametros.BLT_MiviBex.numAmostrasDerivEspec);            

            // Resize events that fire before loading finishes are ignored, because deriv_Ig,
            // _Lines and the stored rectangles do not exist yet.
            flgFormCarregado = true;
        }

        private void pictBox_Deriv_Especif_Paint(object sender, PaintEventArgs e)
        {
            //utiliza Parâmetros referentes à Derivação II
            plota_Derivacao(Parametros.BLT_MiviBex.nomeDeriv,
                            e,
                            Parametros.Param_Plot.canalECG[0]);
        }

        // plota os pontos na PictBox (objeto) na tela
        // FUNÇÃO UTILIZADA NO PLOT DE TELA
        void plota_Derivacao(string _derivacao,
                             PaintEventArgs e,
                             float[] deriv
                            )
        {
            int _eixoX_Largura = pictBox_Deriv_Especif.Width;   // largura em 'pixels'
            int _eixoY_Altura  = pictBox_Deriv_Especif.Height;  // altura em 'pixels'

            lbl_Deriv.Text = _derivacao;        // mostra o nome da derivação em exame 

            // plota em tela o conteúdo das linhas de familia "_Lines"
            foreach (Line line in _Lines)
            {
                e.Graphics.DrawLine(Pens.Orange, line.Point1, line.Point2);
            }
              
            // Caneta para desenho do ECG na tela (pictBox_Deriv_Especif)
            Pen penECG = new Pen(Color.Blue, 2);
            // Bitmap definido com base na altura e largura do objeto (pictBox_Deriv_Especif)
            Bitmap bitmap = new Bitmap(_eixoX_Largura, _eixoY_Altura);
            // The previous paint's Graphics and bitmap are released before these replace them.
            deriv_Ig?.Dispose();
            deriv_Bmp?.Dispose();
            deriv_Bmp = bitmap;
            // cria objeto "Graphics" a partir da imagem bitmap 
            deriv_Ig = Graphics.FromImage(bitmap);
            // Smoothing Mode - 'Alising' a seguir
            deriv_Ig.SmoothingMode = SmoothingMode.AntiAlias;
            // Taxa de cor a ser utilizada... é convertida para PaletteRGB
            deriv_Ig.CompositingQuality = CompositingQuality.GammaCorrected; // GammaCorrected | HighSpeed  


            // The trace goes into an off-screen bitmap that is copied over the grid in one
            // DrawImage call at the end; a new bitmap and pen are made on every paint, the pen
            // released at the end.
            float _resultado_Y = 0;

            float xAnterior = 0; // variável auxiliar para o eixo X 
            float xAtual = 0; // variável auxiliar para o eixo X 
            float yAnterior = 0; // variável auxiliar para o eixo Y

            // The loop runs 601 times (0 through 600), so deriv must hold at least 601 samples;
            // the BPM pass in Form9_Load reads only the first 600.
            for (int amostra = 0; amostra <= Parametros.BLT_MiviBex.numAmostrasDerivEspec; amostra++)  // no total são 600 pontos armazenados para 
            {                                                 // plot na pictBox 'pictBox_Deriv_Especif'
                // calculo do eixo 'y' centralizado na altura do objeto
                _resultado_Y = ( _eixoY_Altura - 
                                ( Parametros.BLT_MiviBex.ganho * 
                                    (deriv[amostra] + Parametros.BLT_MiviBex.offset) )
                               );

                
                // Seeds the previous point with the first sample so the first segment starts on
                // the trace itself rather than at the top-left corner.
                if (amostra == 0)
                {
                    yAnterior = _resultado_Y;
                }

                // Maps sample index onto the picture box width: with the designer width of 600 the
                // factor is 1.0, so sample 300 lands at x = 300; after widening to 900 the factor
                // is 1.5 and it lands at x = 450.
                xAtual = amostra * fatorCorrecaoXPlot;

                // desenha os pontos do eixo X e Y de acordo com o ID da derivação ... amostra  A PARTIR DA POSIÇÃO ATUAL
                deriv_Ig.DrawLine(penECG, xAnterior, yAnterior,   // posição anterior
                                          xAtual, _resultado_Y);  // posição atual -> conforme a escala e o 'offset'

                // guarda o valor do resultado para o eixo Y(anterior)
                xAnterior = xAtual;
                yAnterior = _resultado_Y;
            }

            // desenha em tela
            e.Graphics.DrawImage(bitmap, 0, 0);
            penECG.Dispose();

        }
        // botão "Gerar ECG em PDF"
        private void btn_SalvarPDF_Click(object sender, EventArgs e)
        {
            // The capture height includes the patient-name panel only when a name was typed, so an
            // empty name leaves it out of the PDF image.
            int heightSaveBitmap = panel_Plot.Height;
            if (txtBox_NomePaciente.Text != "")
            {
                heightSaveBitmap = panel_Plot.Height + panel_NomePaciente.Height;
            }

            Bitmap screenshotplot = new Bitmap(panel_Plot.Width, heightSaveBitmap);
            panel_Plot.DrawToBitmap(screenshotplot, new Rectangle(0, 0, panel_Plot.Size.Width, heightSaveBitmap));
            // The label is drawn again at its own position, over the panel capture, so it shows on
            // top of the trace in the saved image.
            lbl_Deriv.DrawToBitmap(screenshotplot, new Rectangle(lbl_Deriv.Location.X, lbl_Deriv.Location.Y, lbl_Deriv.Size.Width, lbl_Deriv.Height));

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = "c:\\";
            dialog.Filter = "PDF |*.pdf|All files (*.*)|*.*";
            dialog.Title = "Salvar como...";

            // grava os pontos plotados do ECG no arquivo definido em "dialog"
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A timestamp is inserted before the extension so repeated saves under one
                    // name make separate files; the result is "exame_dd_MM_yyyy_HH_mm_ss.pdf". Any
                    // ".pdf" elsewhere in the path is replaced as well.
                    string savePath = dialog.FileName.Replace(".pdf", "_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss")) + ".pdf";

                    iTextSharp.text.Document doc1 = new iTextSharp.text.Document();
                    iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(screenshotplot, ImageFormat.Bmp);
                    PdfWriter.GetInstance(doc1, new FileStream(savePath, FileMode.Create));
                    // The page is the form width plus margins by the capture height plus margins,
                    // so the image fits on one page with no scaling.
                    doc1.SetPageSize(new iTextSharp.text.Rectangle(Size.Width + doc1.LeftMargin + doc1.RightMargin,
                                                    heightSaveBitmap + doc1.TopMargin + doc1.BottomMargin));
                    doc1.Open();
                    doc1.Add(img);
                    doc1.Close();

                    // invoca a tela responsável pela msg com o cliente 
                    this.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show(this, "O ECG foi gravado com Sucesso !", "GRAVAÇÃO DO DOCUMENTO:",
                                                                                 MessageBoxButtons.OK,
                                                                                 MessageBoxIcon.Information);
                    });

                }
                catch
                {
                    // invoca a tela responsável pela msg com o cliente 
                    this.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show(this, "Houve ERRO na gravação do ECG !", "GRAVAÇÃO DO DOCUMENTO:",
                                                                                 MessageBoxButtons.OK,
                                                                                 MessageBoxIcon.Error);
                    });

                }

            }

        }

        // botão TERMINAR
        private void btn_Terminar_Click_2(object sender, EventArgs e)
        {
            // The main screen is created before this form closes and is shown afterwards.
            Form2 tela = new Form2();
            this.Close();
            tela.Show();
        }

        /// <summary>
        /// This is the handler wired to the SALVAR button in the designer; btn_SalvarPDF_Click, an
        /// earlier form of it, is wired to nothing.
        /// </summary>
        private void btn_SalvarPDF_Click_2(object sender, EventArgs e)
        {
            int heightSaveBitmap = panel_Plot.Height;
            if (txtBox_NomePaciente.Text != "")
            {
                heightSaveBitmap = panel_Plot.Height + panel_NomePaciente.Height;
            }

            Bitmap screenshotplot = new Bitmap(panel_Plot.Width, heightSaveBitmap);
            panel_Plot.DrawToBitmap(screenshotplot, new Rectangle(0, 0, panel_Plot.Size.Width, heightSaveBitmap));
            RotinasDiversas.desenhaFilhos(panel_Plot, screenshotplot, Point.Empty);
            lbl_Deriv.DrawToBitmap(screenshotplot, new Rectangle(lbl_Deriv.Location.X, lbl_Deriv.Location.Y, lbl_Deriv.Size.Width, lbl_Deriv.Height));
            // The name panel lies below panel_Plot, not inside it, so it is drawn into the added
            // height on its own.
            if (txtBox_NomePaciente.Text != "")
            {
                panel_NomePaciente.DrawToBitmap(screenshotplot, new Rectangle(new Point(panel_NomePaciente.Left, panel_Plot.Height), panel_NomePaciente.Size));
                RotinasDiversas.desenhaFilhos(panel_NomePaciente, screenshotplot, new Point(panel_NomePaciente.Left, panel_Plot.Height));
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = "c:\\";
            dialog.Filter = "PDF |*.pdf|All files (*.*)|*.*";
            dialog.Title = "Salvar como...";

            // grava os pontos plotados do ECG no arquivo definido em "dialog"
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream arquivoPdf = null;
                try
                {
                    string savePath = dialog.FileName.Replace(".pdf", "_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss")) + ".pdf";

                    iTextSharp.text.Document doc1 = new iTextSharp.text.Document();
                    iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(screenshotplot, ImageFormat.Bmp);
                    PdfWriter.GetInstance(doc1, arquivoPdf = new FileStream(savePath, FileMode.Create));
                    doc1.SetPageSize(new iTextSharp.text.Rectangle(Size.Width + doc1.LeftMargin + doc1.RightMargin,
                                                    heightSaveBitmap + doc1.TopMargin + doc1.BottomMargin));
                    doc1.Open();
                    doc1.Add(img);
                    doc1.Close();

                    // invoca a tela responsável pela msg com o cliente 
                    this.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show(this, "O ECG foi gravado com Sucesso !", "GRAVAÇÃO DO DOCUMENTO:",
                                                                                 MessageBoxButtons.OK,
                                                                                 MessageBoxIcon.Information);
                    });

                }
                catch
                {
                    // The file is released even when the document could not be written.
                    arquivoPdf?.Close();
                    // invoca a tela responsável pela msg com o cliente 
                    this.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show(this, "Houve ERRO na gravação do ECG !", "GRAVAÇÃO DO DOCUMENTO:",
                                                                                 MessageBoxButtons.OK,
                                                                                 MessageBoxIcon.Error);
                    });

                }

            }
            screenshotplot.Dispose();
        }
        /// <summary>
        /// controles and retangulos are paired by index; both arrays hold 14 entries and
        /// resizeChildrenControls relies on the same order in each.
        /// </summary>
        private void inicObjetos()
        {
            //criar objetos de referência das dimensões e posição da aplicação original criada no "Design"
            controles[0] = btn_SalvarPDF;
            controles[1] = btn_Terminar;
            controles[2] = label16;
            controles[3] = label5;
            controles[4] = lbl_ArqRX;
            controles[5] = lbl_BPM;
            controles[6] = lbl_Deriv;
            controles[7] = lbl_Label_ArqRX;
            controles[8] = panel1;
            controles[9] = panel_ArqLido_BPM;
            controles[10] = panel_NomePaciente;
            controles[11] = panel_Plot;
            controles[12] = pictBox_Deriv_Especif;
            controles[13] = txtBox_NomePaciente;

            //objetos Rectangle utilizados para "ResizeClass"
            retangulos[0] = new Rectangle(btn_SalvarPDF.Location.X, btn_SalvarPDF.Location.Y, btn_SalvarPDF.Width, btn_SalvarPDF.Height);
            retangulos[1] = new Rectangle(btn_Terminar.Location.X, btn_Terminar.Location.Y, btn_Terminar.Width, btn_Terminar.Height);
            retangulos[2] = new Rectangle(label16.Location.X, label16.Location.Y, label16.Width, label16.Height);
            retangulos[3] = new Rectangle(label5.Location.X, label5.Location.Y, label5.Width, label5.Height);
            retangulos[4] = new Rectangle(lbl_ArqRX.Location.X, lbl_ArqRX.Location.Y, lbl_ArqRX.Width, lbl_ArqRX.Height);
            retangulos[5] = new Rectangle(lbl_BPM.Location.X, lbl_BPM.Location.Y, lbl_BPM.Width, lbl_BPM.Height);
            retangulos[6] = new Rectangle(lbl_Deriv.Location.X, lbl_Deriv.Location.Y, lbl_Deriv.Width, lbl_Deriv.Height);
            retangulos[7] = new Rectangle(lbl_Label_ArqRX.Location.X, lbl_Label_ArqRX.Location.Y, lbl_Label_ArqRX.Width, lbl_Label_ArqRX.Height);
            retangulos[8] = new Rectangle(panel1.Location.X, panel1.Location.Y, panel1.Width, panel1.Height);
            retangulos[9] = new Rectangle(panel_ArqLido_BPM.Location.X, panel_ArqLido_BPM.Location.Y, panel_ArqLido_BPM.Width, panel_ArqLido_BPM.Height);
            retangulos[10] = new Rectangle(panel_NomePaciente.Location.X, panel_NomePaciente.Location.Y, panel_NomePaciente.Width, panel_NomePaciente.Height);
            retangulos[11] = new Rectangle(panel_Plot.Location.X, panel_Plot.Location.Y, panel_Plot.Width, panel_Plot.Height);
            retangulos[12] = new Rectangle(pictBox_Deriv_Especif.Location.X, pictBox_Deriv_Especif.Location.Y, pictBox_Deriv_Especif.Width, pictBox_Deriv_Especif.Height);
            retangulos[13] = new Rectangle(txtBox_NomePaciente.Location.X, txtBox_NomePaciente.Location.Y, txtBox_NomePaciente.Width, txtBox_NomePaciente.Height);
        }

        private void resizeChildrenControls()
        {
            for (int i = 0; i < controles.Length; i++)
            {

                resizeControl(retangulos[i], controles[i]);
            }
        }

        private void resizeControl(Rectangle originalControlRect, Control control)
        {
            //redimensiona o Form
            float	xRatio = (float)Width / formOriginalSize.Width;
            float	yRatio = (float)Height / formOriginalSize.Height;
            fatorEscala = xRatio;

            //calcula a nova posicao e o tamanho do controle
            var newX = (int)(originalControlRect.X * xRatio);
            var newY = (int)(originalControlRect.Y * yRatio);

            var newWidth = (int)(originalControlRect.Width * xRatio);
            var newHeigth = (int)(originalControlRect.Height * yRatio);

            //faz as alterecoes no control
            control.Location = new Point(newX, newY);
            control.Size = new Size(newWidth, newHeigth);
        }

        /// <summary>
        /// Only leaf controls receive a new font; containers are recursed into and keep their own
        /// font. Each call multiplies the current size, so repeated resizes compound.
        /// </summary>
        private void ResizeFont(Control.ControlCollection coll, float scaleFactor)
        {
            //faz os ajustes nas fontes
            foreach (Control c in coll)
            {
                //se tem controles filhos, entra recursivamente
                if (c.HasChildren == true)
                {
                    ResizeFont(c.Controls, scaleFactor);
                }
                else
                {
                    //altera o tamanho da fonte
                    c.Font = new Font(c.Font.FontFamily.Name, c.Font.Size * scaleFactor);
                }
            }
        }

        private void Form9_Resize(object sender, EventArgs e)
        {
            // Order matters here: controls are moved first, then fonts scaled, then the base size
            // and X factor updated, and finally Form9_Load rebuilds the grid for the new picture
            // box size.
            if (flgFormCarregado)
            {
                //atualiza as variáveis
                deriv_Ig.Clear(Color.FromArgb(255, 255, 192));
                pictBox_Deriv_Especif.Refresh();
                resizeChildrenControls();
                // fatorEscala holds only the horizontal ratio, so fonts follow width changes and
                // ignore height changes.
                ResizeFont(Controls, fatorEscala);
                // Form9_Load below captures the rectangles again, so the next resize scales the
                // current layout by the ratio to this size.
                formOriginalSize = Size;
                fatorCorrecaoXPlot = ((float)pictBox_Deriv_Especif.Width / Parametros.BLT_MiviBex.numAmostrasDerivEspec);
                
                // refaz o plot da derivação  
                Form9_Load(null, EventArgs.Empty);
                
            }
        }
    }
}
