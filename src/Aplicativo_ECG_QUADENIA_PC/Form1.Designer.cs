namespace Aplicativo_ECG_QUADENIA_PC
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictBox62 = new System.Windows.Forms.PictureBox();
            this.pictBox61 = new System.Windows.Forms.PictureBox();
            this.lblDeriv_62 = new System.Windows.Forms.Label();
            this.lblDeriv_61 = new System.Windows.Forms.Label();
            this.pictBox52 = new System.Windows.Forms.PictureBox();
            this.pictBox51 = new System.Windows.Forms.PictureBox();
            this.lblDeriv_52 = new System.Windows.Forms.Label();
            this.lblDeriv_51 = new System.Windows.Forms.Label();
            this.pictBox42 = new System.Windows.Forms.PictureBox();
            this.pictBox41 = new System.Windows.Forms.PictureBox();
            this.lblDeriv_42 = new System.Windows.Forms.Label();
            this.lblDeriv_41 = new System.Windows.Forms.Label();
            this.pictBox32 = new System.Windows.Forms.PictureBox();
            this.pictBox31 = new System.Windows.Forms.PictureBox();
            this.lblDeriv_32 = new System.Windows.Forms.Label();
            this.pictBox22 = new System.Windows.Forms.PictureBox();
            this.pictBox21 = new System.Windows.Forms.PictureBox();
            this.lblDeriv_22 = new System.Windows.Forms.Label();
            this.lblDeriv_31 = new System.Windows.Forms.Label();
            this.pictBox12 = new System.Windows.Forms.PictureBox();
            this.pictBox11 = new System.Windows.Forms.PictureBox();
            this.lblDeriv_21 = new System.Windows.Forms.Label();
            this.lblDeriv_12 = new System.Windows.Forms.Label();
            this.lblDeriv_11 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblAtiv_BLT = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblStsConexao = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_Terminar = new System.Windows.Forms.Button();
            this.btn_Iniciar = new System.Windows.Forms.Button();
            this.btn_DesligBeep = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.picBox_Heart = new System.Windows.Forms.PictureBox();
            this.lblBPM = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtLOG = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox11)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Heart)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer2
            // 
            this.timer2.Interval = 200;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(124)))), ((int)(((byte)(165)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(808, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "VISUALIZADOR DE 12 DERIVAÇÕES";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pictBox62);
            this.panel1.Controls.Add(this.pictBox61);
            this.panel1.Controls.Add(this.lblDeriv_62);
            this.panel1.Controls.Add(this.lblDeriv_61);
            this.panel1.Controls.Add(this.pictBox52);
            this.panel1.Controls.Add(this.pictBox51);
            this.panel1.Controls.Add(this.lblDeriv_52);
            this.panel1.Controls.Add(this.lblDeriv_51);
            this.panel1.Controls.Add(this.pictBox42);
            this.panel1.Controls.Add(this.pictBox41);
            this.panel1.Controls.Add(this.lblDeriv_42);
            this.panel1.Controls.Add(this.lblDeriv_41);
            this.panel1.Controls.Add(this.pictBox32);
            this.panel1.Controls.Add(this.pictBox31);
            this.panel1.Controls.Add(this.lblDeriv_32);
            this.panel1.Controls.Add(this.pictBox22);
            this.panel1.Controls.Add(this.pictBox21);
            this.panel1.Controls.Add(this.lblDeriv_22);
            this.panel1.Controls.Add(this.lblDeriv_31);
            this.panel1.Controls.Add(this.pictBox12);
            this.panel1.Controls.Add(this.pictBox11);
            this.panel1.Controls.Add(this.lblDeriv_21);
            this.panel1.Controls.Add(this.lblDeriv_12);
            this.panel1.Controls.Add(this.lblDeriv_11);
            this.panel1.Location = new System.Drawing.Point(12, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(808, 642);
            this.panel1.TabIndex = 1;
            // 
            // pictBox62
            // 
            this.pictBox62.BackColor = System.Drawing.Color.Black;
            this.pictBox62.Location = new System.Drawing.Point(405, 559);
            this.pictBox62.Name = "pictBox62";
            this.pictBox62.Size = new System.Drawing.Size(401, 80);
            this.pictBox62.TabIndex = 38;
            this.pictBox62.TabStop = false;
            // 
            // pictBox61
            // 
            this.pictBox61.BackColor = System.Drawing.Color.Black;
            this.pictBox61.Location = new System.Drawing.Point(-2, 559);
            this.pictBox61.Name = "pictBox61";
            this.pictBox61.Size = new System.Drawing.Size(400, 80);
            this.pictBox61.TabIndex = 37;
            this.pictBox61.TabStop = false;
            // 
            // lblDeriv_62
            // 
            this.lblDeriv_62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_62.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_62.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_62.Location = new System.Drawing.Point(405, 534);
            this.lblDeriv_62.Name = "lblDeriv_62";
            this.lblDeriv_62.Size = new System.Drawing.Size(400, 22);
            this.lblDeriv_62.TabIndex = 36;
            this.lblDeriv_62.Text = "Deriv_V6";
            this.lblDeriv_62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeriv_61
            // 
            this.lblDeriv_61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_61.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_61.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_61.Location = new System.Drawing.Point(-2, 534);
            this.lblDeriv_61.Name = "lblDeriv_61";
            this.lblDeriv_61.Size = new System.Drawing.Size(400, 22);
            this.lblDeriv_61.TabIndex = 35;
            this.lblDeriv_61.Text = "Deriv_aVF";
            this.lblDeriv_61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictBox52
            // 
            this.pictBox52.BackColor = System.Drawing.Color.Black;
            this.pictBox52.Location = new System.Drawing.Point(405, 451);
            this.pictBox52.Name = "pictBox52";
            this.pictBox52.Size = new System.Drawing.Size(400, 80);
            this.pictBox52.TabIndex = 34;
            this.pictBox52.TabStop = false;
            // 
            // pictBox51
            // 
            this.pictBox51.BackColor = System.Drawing.Color.Black;
            this.pictBox51.Location = new System.Drawing.Point(-2, 451);
            this.pictBox51.Name = "pictBox51";
            this.pictBox51.Size = new System.Drawing.Size(400, 80);
            this.pictBox51.TabIndex = 33;
            this.pictBox51.TabStop = false;
            // 
            // lblDeriv_52
            // 
            this.lblDeriv_52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_52.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_52.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_52.Location = new System.Drawing.Point(405, 428);
            this.lblDeriv_52.Name = "lblDeriv_52";
            this.lblDeriv_52.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_52.TabIndex = 32;
            this.lblDeriv_52.Text = "Deriv_V5";
            this.lblDeriv_52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeriv_51
            // 
            this.lblDeriv_51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_51.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_51.Location = new System.Drawing.Point(-2, 428);
            this.lblDeriv_51.Name = "lblDeriv_51";
            this.lblDeriv_51.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_51.TabIndex = 31;
            this.lblDeriv_51.Text = "Deriv_aVL";
            this.lblDeriv_51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictBox42
            // 
            this.pictBox42.BackColor = System.Drawing.Color.Black;
            this.pictBox42.Location = new System.Drawing.Point(405, 345);
            this.pictBox42.Name = "pictBox42";
            this.pictBox42.Size = new System.Drawing.Size(400, 80);
            this.pictBox42.TabIndex = 30;
            this.pictBox42.TabStop = false;
            // 
            // pictBox41
            // 
            this.pictBox41.BackColor = System.Drawing.Color.Black;
            this.pictBox41.Location = new System.Drawing.Point(-2, 345);
            this.pictBox41.Name = "pictBox41";
            this.pictBox41.Size = new System.Drawing.Size(400, 80);
            this.pictBox41.TabIndex = 29;
            this.pictBox41.TabStop = false;
            // 
            // lblDeriv_42
            // 
            this.lblDeriv_42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_42.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_42.Location = new System.Drawing.Point(404, 320);
            this.lblDeriv_42.Name = "lblDeriv_42";
            this.lblDeriv_42.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_42.TabIndex = 28;
            this.lblDeriv_42.Text = "Deriv_V4";
            this.lblDeriv_42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeriv_41
            // 
            this.lblDeriv_41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_41.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_41.Location = new System.Drawing.Point(-2, 320);
            this.lblDeriv_41.Name = "lblDeriv_41";
            this.lblDeriv_41.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_41.TabIndex = 27;
            this.lblDeriv_41.Text = "Deriv_aVR";
            this.lblDeriv_41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictBox32
            // 
            this.pictBox32.BackColor = System.Drawing.Color.Black;
            this.pictBox32.Location = new System.Drawing.Point(404, 237);
            this.pictBox32.Name = "pictBox32";
            this.pictBox32.Size = new System.Drawing.Size(401, 80);
            this.pictBox32.TabIndex = 26;
            this.pictBox32.TabStop = false;
            // 
            // pictBox31
            // 
            this.pictBox31.BackColor = System.Drawing.Color.Black;
            this.pictBox31.Location = new System.Drawing.Point(-2, 237);
            this.pictBox31.Name = "pictBox31";
            this.pictBox31.Size = new System.Drawing.Size(400, 80);
            this.pictBox31.TabIndex = 25;
            this.pictBox31.TabStop = false;
            // 
            // lblDeriv_32
            // 
            this.lblDeriv_32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_32.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_32.Location = new System.Drawing.Point(404, 214);
            this.lblDeriv_32.Name = "lblDeriv_32";
            this.lblDeriv_32.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_32.TabIndex = 24;
            this.lblDeriv_32.Text = "Deriv_V3";
            this.lblDeriv_32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictBox22
            // 
            this.pictBox22.BackColor = System.Drawing.Color.Black;
            this.pictBox22.Location = new System.Drawing.Point(404, 131);
            this.pictBox22.Name = "pictBox22";
            this.pictBox22.Size = new System.Drawing.Size(400, 80);
            this.pictBox22.TabIndex = 23;
            this.pictBox22.TabStop = false;
            // 
            // pictBox21
            // 
            this.pictBox21.BackColor = System.Drawing.Color.Black;
            this.pictBox21.Location = new System.Drawing.Point(-2, 131);
            this.pictBox21.Name = "pictBox21";
            this.pictBox21.Size = new System.Drawing.Size(400, 80);
            this.pictBox21.TabIndex = 22;
            this.pictBox21.TabStop = false;
            // 
            // lblDeriv_22
            // 
            this.lblDeriv_22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_22.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_22.Location = new System.Drawing.Point(404, 108);
            this.lblDeriv_22.Name = "lblDeriv_22";
            this.lblDeriv_22.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_22.TabIndex = 2;
            this.lblDeriv_22.Text = "Deriv_V2";
            this.lblDeriv_22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeriv_31
            // 
            this.lblDeriv_31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_31.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_31.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_31.Location = new System.Drawing.Point(-2, 214);
            this.lblDeriv_31.Name = "lblDeriv_31";
            this.lblDeriv_31.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_31.TabIndex = 3;
            this.lblDeriv_31.Text = "Deriv_III";
            this.lblDeriv_31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictBox12
            // 
            this.pictBox12.BackColor = System.Drawing.Color.Black;
            this.pictBox12.Location = new System.Drawing.Point(404, 23);
            this.pictBox12.Name = "pictBox12";
            this.pictBox12.Size = new System.Drawing.Size(400, 80);
            this.pictBox12.TabIndex = 21;
            this.pictBox12.TabStop = false;
            // 
            // pictBox11
            // 
            this.pictBox11.BackColor = System.Drawing.Color.Black;
            this.pictBox11.Location = new System.Drawing.Point(-2, 23);
            this.pictBox11.Name = "pictBox11";
            this.pictBox11.Size = new System.Drawing.Size(400, 80);
            this.pictBox11.TabIndex = 20;
            this.pictBox11.TabStop = false;
            // 
            // lblDeriv_21
            // 
            this.lblDeriv_21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_21.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_21.Location = new System.Drawing.Point(-2, 108);
            this.lblDeriv_21.Name = "lblDeriv_21";
            this.lblDeriv_21.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_21.TabIndex = 1;
            this.lblDeriv_21.Text = "Deriv_II";
            this.lblDeriv_21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeriv_12
            // 
            this.lblDeriv_12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_12.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_12.Location = new System.Drawing.Point(404, 0);
            this.lblDeriv_12.Name = "lblDeriv_12";
            this.lblDeriv_12.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_12.TabIndex = 2;
            this.lblDeriv_12.Text = "Deriv_V1";
            this.lblDeriv_12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeriv_11
            // 
            this.lblDeriv_11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.lblDeriv_11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeriv_11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeriv_11.ForeColor = System.Drawing.Color.White;
            this.lblDeriv_11.Location = new System.Drawing.Point(-2, 0);
            this.lblDeriv_11.Name = "lblDeriv_11";
            this.lblDeriv_11.Size = new System.Drawing.Size(400, 20);
            this.lblDeriv_11.TabIndex = 0;
            this.lblDeriv_11.Text = "Deriv_I";
            this.lblDeriv_11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "liga som.png");
            this.imageList1.Images.SetKeyName(1, "desliga som.png");
            // 
            // lblAtiv_BLT
            // 
            this.lblAtiv_BLT.BackColor = System.Drawing.Color.Black;
            this.lblAtiv_BLT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAtiv_BLT.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblAtiv_BLT.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblAtiv_BLT.Location = new System.Drawing.Point(189, 49);
            this.lblAtiv_BLT.MinimumSize = new System.Drawing.Size(15, 10);
            this.lblAtiv_BLT.Name = "lblAtiv_BLT";
            this.lblAtiv_BLT.Size = new System.Drawing.Size(52, 22);
            this.lblAtiv_BLT.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(15, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "Atividade RX WiFi:";
            // 
            // lblStsConexao
            // 
            this.lblStsConexao.AutoSize = true;
            this.lblStsConexao.BackColor = System.Drawing.Color.White;
            this.lblStsConexao.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStsConexao.Font = new System.Drawing.Font("Arial Unicode MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStsConexao.ForeColor = System.Drawing.Color.Red;
            this.lblStsConexao.Location = new System.Drawing.Point(189, 15);
            this.lblStsConexao.Name = "lblStsConexao";
            this.lblStsConexao.Size = new System.Drawing.Size(127, 23);
            this.lblStsConexao.TabIndex = 4;
            this.lblStsConexao.Text = "Desconectado";
            this.lblStsConexao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Location = new System.Drawing.Point(826, 9);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(351, 675);
            this.panel3.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.panel6.Controls.Add(this.btn_Terminar);
            this.panel6.Controls.Add(this.btn_Iniciar);
            this.panel6.Controls.Add(this.btn_DesligBeep);
            this.panel6.Location = new System.Drawing.Point(5, 418);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(396, 250);
            this.panel6.TabIndex = 14;
            // 
            // btn_Terminar
            // 
            this.btn_Terminar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(124)))), ((int)(((byte)(165)))));
            this.btn_Terminar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Terminar.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Terminar.ForeColor = System.Drawing.Color.White;
            this.btn_Terminar.Image = ((System.Drawing.Image)(resources.GetObject("btn_Terminar.Image")));
            this.btn_Terminar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Terminar.Location = new System.Drawing.Point(19, 174);
            this.btn_Terminar.Name = "btn_Terminar";
            this.btn_Terminar.Size = new System.Drawing.Size(297, 44);
            this.btn_Terminar.TabIndex = 44;
            this.btn_Terminar.Text = "TERMINAR";
            this.btn_Terminar.UseVisualStyleBackColor = false;
            this.btn_Terminar.Click += new System.EventHandler(this.btn_Terminar_Click_1);
            // 
            // btn_Iniciar
            // 
            this.btn_Iniciar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(124)))), ((int)(((byte)(165)))));
            this.btn_Iniciar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Iniciar.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Iniciar.ForeColor = System.Drawing.Color.White;
            this.btn_Iniciar.Image = ((System.Drawing.Image)(resources.GetObject("btn_Iniciar.Image")));
            this.btn_Iniciar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Iniciar.Location = new System.Drawing.Point(19, 102);
            this.btn_Iniciar.Name = "btn_Iniciar";
            this.btn_Iniciar.Size = new System.Drawing.Size(297, 44);
            this.btn_Iniciar.TabIndex = 43;
            this.btn_Iniciar.Text = "INICIAR";
            this.btn_Iniciar.UseVisualStyleBackColor = false;
            this.btn_Iniciar.Click += new System.EventHandler(this.btn_Iniciar_Click_1);
            // 
            // btn_DesligBeep
            // 
            this.btn_DesligBeep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(124)))), ((int)(((byte)(165)))));
            this.btn_DesligBeep.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_DesligBeep.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DesligBeep.ForeColor = System.Drawing.Color.White;
            this.btn_DesligBeep.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_DesligBeep.ImageIndex = 1;
            this.btn_DesligBeep.ImageList = this.imageList1;
            this.btn_DesligBeep.Location = new System.Drawing.Point(19, 28);
            this.btn_DesligBeep.Name = "btn_DesligBeep";
            this.btn_DesligBeep.Size = new System.Drawing.Size(297, 44);
            this.btn_DesligBeep.TabIndex = 42;
            this.btn_DesligBeep.Text = "DESLIGAR BEEP";
            this.btn_DesligBeep.UseVisualStyleBackColor = false;
            this.btn_DesligBeep.Click += new System.EventHandler(this.btn_DesligBeep_Click_1);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.picBox_Heart);
            this.panel5.Controls.Add(this.lblBPM);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(398, 113);
            this.panel5.TabIndex = 13;
            // 
            // picBox_Heart
            // 
            this.picBox_Heart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.picBox_Heart.Image = ((System.Drawing.Image)(resources.GetObject("picBox_Heart.Image")));
            this.picBox_Heart.InitialImage = ((System.Drawing.Image)(resources.GetObject("picBox_Heart.InitialImage")));
            this.picBox_Heart.Location = new System.Drawing.Point(245, 11);
            this.picBox_Heart.Name = "picBox_Heart";
            this.picBox_Heart.Size = new System.Drawing.Size(92, 91);
            this.picBox_Heart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBox_Heart.TabIndex = 14;
            this.picBox_Heart.TabStop = false;
            this.picBox_Heart.Visible = false;
            this.picBox_Heart.WaitOnLoad = true;
            // 
            // lblBPM
            // 
            this.lblBPM.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblBPM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblBPM.Location = new System.Drawing.Point(103, 11);
            this.lblBPM.Name = "lblBPM";
            this.lblBPM.Size = new System.Drawing.Size(127, 75);
            this.lblBPM.TabIndex = 13;
            this.lblBPM.Text = "000";
            this.lblBPM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial Unicode MS", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(-2, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 46);
            this.label8.TabIndex = 12;
            this.label8.Text = "BPM:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.lblAtiv_BLT);
            this.panel4.Controls.Add(this.txtLOG);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.lblStsConexao);
            this.panel4.Location = new System.Drawing.Point(3, 122);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(398, 295);
            this.panel4.TabIndex = 12;
            // 
            // txtLOG
            // 
            this.txtLOG.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.txtLOG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOG.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtLOG.Location = new System.Drawing.Point(-2, 87);
            this.txtLOG.Multiline = true;
            this.txtLOG.Name = "txtLOG";
            this.txtLOG.ReadOnly = true;
            this.txtLOG.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLOG.Size = new System.Drawing.Size(339, 201);
            this.txtLOG.TabIndex = 0;
            this.txtLOG.TextChanged += new System.EventHandler(this.txtLOG_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(15, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(168, 21);
            this.label2.TabIndex = 9;
            this.label2.Text = "Status da Conexão:";
            // 
            // timer3
            // 
            this.timer3.Interval = 50;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1184, 686);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIVIBEX LTDA - Dez/2020 -Todos os Direitos Reservados";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox11)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Heart)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDeriv_12;
        private System.Windows.Forms.Label lblDeriv_11;
        private System.Windows.Forms.Label lblDeriv_21;
        private System.Windows.Forms.Label lblDeriv_22;
        private System.Windows.Forms.Label lblDeriv_31;
        private System.Windows.Forms.PictureBox pictBox12;
        private System.Windows.Forms.PictureBox pictBox11;
        private System.Windows.Forms.PictureBox pictBox22;
        private System.Windows.Forms.PictureBox pictBox21;
        private System.Windows.Forms.Label lblDeriv_32;
        private System.Windows.Forms.PictureBox pictBox32;
        private System.Windows.Forms.PictureBox pictBox31;
        private System.Windows.Forms.Label lblDeriv_42;
        private System.Windows.Forms.Label lblDeriv_41;
        private System.Windows.Forms.PictureBox pictBox42;
        private System.Windows.Forms.PictureBox pictBox41;
        private System.Windows.Forms.Label lblDeriv_52;
        private System.Windows.Forms.Label lblDeriv_51;
        private System.Windows.Forms.PictureBox pictBox52;
        private System.Windows.Forms.PictureBox pictBox51;
        private System.Windows.Forms.Label lblDeriv_62;
        private System.Windows.Forms.Label lblDeriv_61;
        private System.Windows.Forms.PictureBox pictBox62;
        private System.Windows.Forms.PictureBox pictBox61;
        private System.Windows.Forms.Label lblStsConexao;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtLOG;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox picBox_Heart;
        private System.Windows.Forms.Label lblBPM;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblAtiv_BLT;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_DesligBeep;
        private System.Windows.Forms.Button btn_Iniciar;
        private System.Windows.Forms.Button btn_Terminar;
        private System.Windows.Forms.Timer timer4;
    }
}
