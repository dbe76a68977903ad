namespace Aplicativo_ECG_QUADENIA_PC
{
    public partial class Form3
    {
        private System.Windows.Forms.Panel panel_Form;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btn_Terminar;
        private System.Windows.Forms.Button btn_SalvarPDF;
        private System.Windows.Forms.Panel panel_Plot;
        private System.Windows.Forms.Panel panel_Name;
        private System.Windows.Forms.Label lbl_ArqRX;
        private System.Windows.Forms.Label lbl_Label_ArqRX;
        private System.Windows.Forms.Label lbl_BPM;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtBox_Nome;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbl_Deriv_Ritmo;
        private System.Windows.Forms.Label lbl_Deriv_V6;
        private System.Windows.Forms.Label lbl_Deriv_V5;
        private System.Windows.Forms.Label lbl_Deriv_V4;
        private System.Windows.Forms.Label lbl_Deriv_V3;
        private System.Windows.Forms.Label lbl_Deriv_V2;
        private System.Windows.Forms.Label lbl_Deriv_V1;
        private System.Windows.Forms.Label lbl_Deriv_aVF;
        private System.Windows.Forms.Label lbl_Deriv_aVL;
        private System.Windows.Forms.Label lbl_Deriv_aVR;
        private System.Windows.Forms.Label lbl_Deriv_III;
        private System.Windows.Forms.Label lbl_Deriv_II;
        private System.Windows.Forms.Label lbl_Deriv_I;
        private System.Windows.Forms.PictureBox pictBox_Deriv_V6;
        private System.Windows.Forms.PictureBox pictBox_Deriv_V5;
        private System.Windows.Forms.PictureBox pictBox_Deriv_V3;
        private System.Windows.Forms.PictureBox pictBox_Deriv_V2;
        private System.Windows.Forms.PictureBox pictBox_Deriv_aVF;
        private System.Windows.Forms.PictureBox pictBox_Deriv_aVL;
        private System.Windows.Forms.PictureBox pictBox_Deriv_V4;
        private System.Windows.Forms.PictureBox pictBox_Deriv_V1;
        private System.Windows.Forms.PictureBox pictBox_Deriv_aVR;
        private System.Windows.Forms.PictureBox pictBox_Deriv_Ritmo;
        private System.Windows.Forms.PictureBox pictBox_Deriv_III;
        private System.Windows.Forms.PictureBox pictBox_Deriv_II;
        private System.Windows.Forms.PictureBox pictBox_Deriv_I;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            this.panel_Form = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_Terminar = new System.Windows.Forms.Button();
            this.btn_SalvarPDF = new System.Windows.Forms.Button();
            this.panel_Plot = new System.Windows.Forms.Panel();
            this.panel_Name = new System.Windows.Forms.Panel();
            this.lbl_ArqRX = new System.Windows.Forms.Label();
            this.lbl_Label_ArqRX = new System.Windows.Forms.Label();
            this.lbl_BPM = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtBox_Nome = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lbl_Deriv_Ritmo = new System.Windows.Forms.Label();
            this.lbl_Deriv_V6 = new System.Windows.Forms.Label();
            this.lbl_Deriv_V5 = new System.Windows.Forms.Label();
            this.lbl_Deriv_V4 = new System.Windows.Forms.Label();
            this.lbl_Deriv_V3 = new System.Windows.Forms.Label();
            this.lbl_Deriv_V2 = new System.Windows.Forms.Label();
            this.lbl_Deriv_V1 = new System.Windows.Forms.Label();
            this.lbl_Deriv_aVF = new System.Windows.Forms.Label();
            this.lbl_Deriv_aVL = new System.Windows.Forms.Label();
            this.lbl_Deriv_aVR = new System.Windows.Forms.Label();
            this.lbl_Deriv_III = new System.Windows.Forms.Label();
            this.lbl_Deriv_II = new System.Windows.Forms.Label();
            this.lbl_Deriv_I = new System.Windows.Forms.Label();
            this.pictBox_Deriv_V6 = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_V5 = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_V3 = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_V2 = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_aVF = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_aVL = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_V4 = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_V1 = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_aVR = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_Ritmo = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_III = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_II = new System.Windows.Forms.PictureBox();
            this.pictBox_Deriv_I = new System.Windows.Forms.PictureBox();
            this.panel_Form.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_Plot.SuspendLayout();
            this.panel_Name.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_aVF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_aVL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_aVR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_Ritmo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_III)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_II)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_I)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Form
            // 
            this.panel_Form.Controls.Add(this.panel3);
            this.panel_Form.Controls.Add(this.panel_Plot);
            this.panel_Form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Form.Location = new System.Drawing.Point(0, 0);
            this.panel_Form.Name = "panel_Form";
            this.panel_Form.Size = new System.Drawing.Size(1223, 549);
            this.panel_Form.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightSeaGreen;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.btn_Terminar);
            this.panel3.Controls.Add(this.btn_SalvarPDF);
            this.panel3.Location = new System.Drawing.Point(2, 479);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1221, 70);
            this.panel3.TabIndex = 7;
            // 
            // btn_Terminar
            // 
            this.btn_Terminar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(124)))), ((int)(((byte)(165)))));
            this.btn_Terminar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Terminar.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Terminar.ForeColor = System.Drawing.Color.White;
            this.btn_Terminar.Image = ((System.Drawing.Image)(resources.GetObject("btn_Terminar.Image")));
            this.btn_Terminar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Terminar.Location = new System.Drawing.Point(910, 12);
            this.btn_Terminar.Name = "btn_Terminar";
            this.btn_Terminar.Size = new System.Drawing.Size(297, 44);
            this.btn_Terminar.TabIndex = 46;
            this.btn_Terminar.Text = "TERMINAR";
            this.btn_Terminar.UseVisualStyleBackColor = false;
            this.btn_Terminar.Click += new System.EventHandler(this.btn_Terminar_Click);
            // 
            // btn_SalvarPDF
            // 
            this.btn_SalvarPDF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(124)))), ((int)(((byte)(165)))));
            this.btn_SalvarPDF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_SalvarPDF.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SalvarPDF.ForeColor = System.Drawing.Color.White;
            this.btn_SalvarPDF.Image = ((System.Drawing.Image)(resources.GetObject("btn_SalvarPDF.Image")));
            this.btn_SalvarPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_SalvarPDF.Location = new System.Drawing.Point(12, 12);
            this.btn_SalvarPDF.Name = "btn_SalvarPDF";
            this.btn_SalvarPDF.Size = new System.Drawing.Size(297, 44);
            this.btn_SalvarPDF.TabIndex = 45;
            this.btn_SalvarPDF.Text = "SALVAR";
            this.btn_SalvarPDF.UseVisualStyleBackColor = false;
            this.btn_SalvarPDF.Click += new System.EventHandler(this.btn_SalvarPDF_Click_1);
            // 
            // panel_Plot
            // 
            this.panel_Plot.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel_Plot.Controls.Add(this.panel_Name);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_Ritmo);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_V6);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_V5);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_V4);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_V3);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_V2);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_V1);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_aVF);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_aVL);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_aVR);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_III);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_II);
            this.panel_Plot.Controls.Add(this.lbl_Deriv_I);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_V6);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_V5);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_V3);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_V2);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_aVF);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_aVL);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_V4);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_V1);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_aVR);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_Ritmo);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_III);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_II);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_I);
            this.panel_Plot.Location = new System.Drawing.Point(-2, -2);
            this.panel_Plot.Name = "panel_Plot";
            this.panel_Plot.Size = new System.Drawing.Size(1227, 480);
            this.panel_Plot.TabIndex = 1;
            // 
            // panel_Name
            // 
            this.panel_Name.BackColor = System.Drawing.Color.LightSeaGreen;
            this.panel_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Name.Controls.Add(this.lbl_ArqRX);
            this.panel_Name.Controls.Add(this.lbl_Label_ArqRX);
            this.panel_Name.Controls.Add(this.lbl_BPM);
            this.panel_Name.Controls.Add(this.label16);
            this.panel_Name.Controls.Add(this.txtBox_Nome);
            this.panel_Name.Controls.Add(this.label14);
            this.panel_Name.Location = new System.Drawing.Point(3, 428);
            this.panel_Name.Name = "panel_Name";
            this.panel_Name.Size = new System.Drawing.Size(1221, 50);
            this.panel_Name.TabIndex = 2;
            // 
            // lbl_ArqRX
            // 
            this.lbl_ArqRX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_ArqRX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ArqRX.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ArqRX.Location = new System.Drawing.Point(864, 14);
            this.lbl_ArqRX.Name = "lbl_ArqRX";
            this.lbl_ArqRX.Size = new System.Drawing.Size(344, 25);
            this.lbl_ArqRX.TabIndex = 6;
            this.lbl_ArqRX.Text = "ECG_05_12_2020_17_45.dat";
            this.lbl_ArqRX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Label_ArqRX
            // 
            this.lbl_Label_ArqRX.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Label_ArqRX.ForeColor = System.Drawing.Color.White;
            this.lbl_Label_ArqRX.Location = new System.Drawing.Point(703, 16);
            this.lbl_Label_ArqRX.Name = "lbl_Label_ArqRX";
            this.lbl_Label_ArqRX.Size = new System.Drawing.Size(155, 20);
            this.lbl_Label_ArqRX.TabIndex = 5;
            this.lbl_Label_ArqRX.Text = "Arquivo Recebido:";
            this.lbl_Label_ArqRX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BPM
            // 
            this.lbl_BPM.AutoSize = true;
            this.lbl_BPM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_BPM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_BPM.Font = new System.Drawing.Font("Arial Unicode MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl_BPM.Location = new System.Drawing.Point(591, 5);
            this.lbl_BPM.Name = "lbl_BPM";
            this.lbl_BPM.Size = new System.Drawing.Size(65, 38);
            this.lbl_BPM.TabIndex = 4;
            this.lbl_BPM.Text = "100";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial Unicode MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(500, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 36);
            this.label16.TabIndex = 3;
            this.label16.Text = "BPM:";
            // 
            // txtBox_Nome
            // 
            this.txtBox_Nome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtBox_Nome.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_Nome.Location = new System.Drawing.Point(177, 12);
            this.txtBox_Nome.Name = "txtBox_Nome";
            this.txtBox_Nome.Size = new System.Drawing.Size(280, 29);
            this.txtBox_Nome.TabIndex = 2;
            this.txtBox_Nome.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(9, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(162, 21);
            this.label14.TabIndex = 1;
            this.label14.Text = "Nome do Paciente:";
            // 
            // lbl_Deriv_Ritmo
            // 
            this.lbl_Deriv_Ritmo.AutoSize = true;
            this.lbl_Deriv_Ritmo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_Ritmo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_Ritmo.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_Ritmo.Location = new System.Drawing.Point(1177, 412);
            this.lbl_Deriv_Ritmo.Name = "lbl_Deriv_Ritmo";
            this.lbl_Deriv_Ritmo.Size = new System.Drawing.Size(47, 13);
            this.lbl_Deriv_Ritmo.TabIndex = 25;
            this.lbl_Deriv_Ritmo.Text = "RITMO";
            // 
            // lbl_Deriv_V6
            // 
            this.lbl_Deriv_V6.AutoSize = true;
            this.lbl_Deriv_V6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_V6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_V6.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_V6.Location = new System.Drawing.Point(1202, 305);
            this.lbl_Deriv_V6.Name = "lbl_Deriv_V6";
            this.lbl_Deriv_V6.Size = new System.Drawing.Size(22, 13);
            this.lbl_Deriv_V6.TabIndex = 24;
            this.lbl_Deriv_V6.Text = "V6";
            // 
            // lbl_Deriv_V5
            // 
            this.lbl_Deriv_V5.AutoSize = true;
            this.lbl_Deriv_V5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_V5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_V5.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_V5.Location = new System.Drawing.Point(1202, 200);
            this.lbl_Deriv_V5.Name = "lbl_Deriv_V5";
            this.lbl_Deriv_V5.Size = new System.Drawing.Size(22, 13);
            this.lbl_Deriv_V5.TabIndex = 23;
            this.lbl_Deriv_V5.Text = "V5";
            // 
            // lbl_Deriv_V4
            // 
            this.lbl_Deriv_V4.AutoSize = true;
            this.lbl_Deriv_V4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_V4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_V4.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_V4.Location = new System.Drawing.Point(1202, 93);
            this.lbl_Deriv_V4.Name = "lbl_Deriv_V4";
            this.lbl_Deriv_V4.Size = new System.Drawing.Size(22, 13);
            this.lbl_Deriv_V4.TabIndex = 22;
            this.lbl_Deriv_V4.Text = "V4";
            // 
            // lbl_Deriv_V3
            // 
            this.lbl_Deriv_V3.AutoSize = true;
            this.lbl_Deriv_V3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_V3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_V3.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_V3.Location = new System.Drawing.Point(892, 305);
            this.lbl_Deriv_V3.Name = "lbl_Deriv_V3";
            this.lbl_Deriv_V3.Size = new System.Drawing.Size(22, 13);
            this.lbl_Deriv_V3.TabIndex = 21;
            this.lbl_Deriv_V3.Text = "V3";
            // 
            // lbl_Deriv_V2
            // 
            this.lbl_Deriv_V2.AutoSize = true;
            this.lbl_Deriv_V2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_V2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_V2.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_V2.Location = new System.Drawing.Point(892, 199);
            this.lbl_Deriv_V2.Name = "lbl_Deriv_V2";
            this.lbl_Deriv_V2.Size = new System.Drawing.Size(22, 13);
            this.lbl_Deriv_V2.TabIndex = 20;
            this.lbl_Deriv_V2.Text = "V2";
            // 
            // lbl_Deriv_V1
            // 
            this.lbl_Deriv_V1.AutoSize = true;
            this.lbl_Deriv_V1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_V1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_V1.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_V1.Location = new System.Drawing.Point(892, 93);
            this.lbl_Deriv_V1.Name = "lbl_Deriv_V1";
            this.lbl_Deriv_V1.Size = new System.Drawing.Size(22, 13);
            this.lbl_Deriv_V1.TabIndex = 19;
            this.lbl_Deriv_V1.Text = "V1";
            // 
            // lbl_Deriv_aVF
            // 
            this.lbl_Deriv_aVF.AutoSize = true;
            this.lbl_Deriv_aVF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_aVF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_aVF.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_aVF.Location = new System.Drawing.Point(579, 305);
            this.lbl_Deriv_aVF.Name = "lbl_Deriv_aVF";
            this.lbl_Deriv_aVF.Size = new System.Drawing.Size(29, 13);
            this.lbl_Deriv_aVF.TabIndex = 18;
            this.lbl_Deriv_aVF.Text = "aVF";
            // 
            // lbl_Deriv_aVL
            // 
            this.lbl_Deriv_aVL.AutoSize = true;
            this.lbl_Deriv_aVL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_aVL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_aVL.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_aVL.Location = new System.Drawing.Point(579, 199);
            this.lbl_Deriv_aVL.Name = "lbl_Deriv_aVL";
            this.lbl_Deriv_aVL.Size = new System.Drawing.Size(29, 13);
            this.lbl_Deriv_aVL.TabIndex = 17;
            this.lbl_Deriv_aVL.Text = "aVL";
            // 
            // lbl_Deriv_aVR
            // 
            this.lbl_Deriv_aVR.AutoSize = true;
            this.lbl_Deriv_aVR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_aVR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_aVR.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_aVR.Location = new System.Drawing.Point(577, 93);
            this.lbl_Deriv_aVR.Name = "lbl_Deriv_aVR";
            this.lbl_Deriv_aVR.Size = new System.Drawing.Size(31, 13);
            this.lbl_Deriv_aVR.TabIndex = 16;
            this.lbl_Deriv_aVR.Text = "aVR";
            // 
            // lbl_Deriv_III
            // 
            this.lbl_Deriv_III.AutoSize = true;
            this.lbl_Deriv_III.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_III.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_III.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_III.Location = new System.Drawing.Point(283, 305);
            this.lbl_Deriv_III.Name = "lbl_Deriv_III";
            this.lbl_Deriv_III.Size = new System.Drawing.Size(19, 13);
            this.lbl_Deriv_III.TabIndex = 15;
            this.lbl_Deriv_III.Text = "III";
            // 
            // lbl_Deriv_II
            // 
            this.lbl_Deriv_II.AutoSize = true;
            this.lbl_Deriv_II.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_II.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_II.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_II.Location = new System.Drawing.Point(287, 199);
            this.lbl_Deriv_II.Name = "lbl_Deriv_II";
            this.lbl_Deriv_II.Size = new System.Drawing.Size(15, 13);
            this.lbl_Deriv_II.TabIndex = 14;
            this.lbl_Deriv_II.Text = "II";
            // 
            // lbl_Deriv_I
            // 
            this.lbl_Deriv_I.AutoSize = true;
            this.lbl_Deriv_I.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv_I.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv_I.Location = new System.Drawing.Point(291, 93);
            this.lbl_Deriv_I.Name = "lbl_Deriv_I";
            this.lbl_Deriv_I.Size = new System.Drawing.Size(11, 13);
            this.lbl_Deriv_I.TabIndex = 12;
            this.lbl_Deriv_I.Text = "I";
            // 
            // pictBox_Deriv_V6
            // 
            this.pictBox_Deriv_V6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_V6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_V6.Location = new System.Drawing.Point(920, 215);
            this.pictBox_Deriv_V6.Name = "pictBox_Deriv_V6";
            this.pictBox_Deriv_V6.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_V6.TabIndex = 11;
            this.pictBox_Deriv_V6.TabStop = false;
            // 
            // pictBox_Deriv_V5
            // 
            this.pictBox_Deriv_V5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_V5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_V5.Location = new System.Drawing.Point(920, 109);
            this.pictBox_Deriv_V5.Name = "pictBox_Deriv_V5";
            this.pictBox_Deriv_V5.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_V5.TabIndex = 10;
            this.pictBox_Deriv_V5.TabStop = false;
            // 
            // pictBox_Deriv_V3
            // 
            this.pictBox_Deriv_V3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_V3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_V3.Location = new System.Drawing.Point(615, 215);
            this.pictBox_Deriv_V3.Name = "pictBox_Deriv_V3";
            this.pictBox_Deriv_V3.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_V3.TabIndex = 9;
            this.pictBox_Deriv_V3.TabStop = false;
            // 
            // pictBox_Deriv_V2
            // 
            this.pictBox_Deriv_V2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_V2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_V2.Location = new System.Drawing.Point(615, 109);
            this.pictBox_Deriv_V2.Name = "pictBox_Deriv_V2";
            this.pictBox_Deriv_V2.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_V2.TabIndex = 8;
            this.pictBox_Deriv_V2.TabStop = false;
            // 
            // pictBox_Deriv_aVF
            // 
            this.pictBox_Deriv_aVF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_aVF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_aVF.Location = new System.Drawing.Point(309, 215);
            this.pictBox_Deriv_aVF.Name = "pictBox_Deriv_aVF";
            this.pictBox_Deriv_aVF.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_aVF.TabIndex = 7;
            this.pictBox_Deriv_aVF.TabStop = false;
            // 
            // pictBox_Deriv_aVL
            // 
            this.pictBox_Deriv_aVL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_aVL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_aVL.Location = new System.Drawing.Point(309, 109);
            this.pictBox_Deriv_aVL.Name = "pictBox_Deriv_aVL";
            this.pictBox_Deriv_aVL.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_aVL.TabIndex = 6;
            this.pictBox_Deriv_aVL.TabStop = false;
            // 
            // pictBox_Deriv_V4
            // 
            this.pictBox_Deriv_V4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_V4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_V4.Location = new System.Drawing.Point(920, 3);
            this.pictBox_Deriv_V4.Name = "pictBox_Deriv_V4";
            this.pictBox_Deriv_V4.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_V4.TabIndex = 1;
            this.pictBox_Deriv_V4.TabStop = false;
            // 
            // pictBox_Deriv_V1
            // 
            this.pictBox_Deriv_V1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_V1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_V1.Location = new System.Drawing.Point(614, 3);
            this.pictBox_Deriv_V1.Name = "pictBox_Deriv_V1";
            this.pictBox_Deriv_V1.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_V1.TabIndex = 5;
            this.pictBox_Deriv_V1.TabStop = false;
            // 
            // pictBox_Deriv_aVR
            // 
            this.pictBox_Deriv_aVR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_aVR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_aVR.Location = new System.Drawing.Point(308, 3);
            this.pictBox_Deriv_aVR.Name = "pictBox_Deriv_aVR";
            this.pictBox_Deriv_aVR.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_aVR.TabIndex = 4;
            this.pictBox_Deriv_aVR.TabStop = false;
            // 
            // pictBox_Deriv_Ritmo
            // 
            this.pictBox_Deriv_Ritmo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_Ritmo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_Ritmo.Location = new System.Drawing.Point(3, 321);
            this.pictBox_Deriv_Ritmo.Name = "pictBox_Deriv_Ritmo";
            this.pictBox_Deriv_Ritmo.Size = new System.Drawing.Size(1221, 104);
            this.pictBox_Deriv_Ritmo.TabIndex = 3;
            this.pictBox_Deriv_Ritmo.TabStop = false;
            // 
            // pictBox_Deriv_III
            // 
            this.pictBox_Deriv_III.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_III.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_III.Location = new System.Drawing.Point(3, 215);
            this.pictBox_Deriv_III.Name = "pictBox_Deriv_III";
            this.pictBox_Deriv_III.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_III.TabIndex = 2;
            this.pictBox_Deriv_III.TabStop = false;
            // 
            // pictBox_Deriv_II
            // 
            this.pictBox_Deriv_II.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_II.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_II.Location = new System.Drawing.Point(3, 109);
            this.pictBox_Deriv_II.Name = "pictBox_Deriv_II";
            this.pictBox_Deriv_II.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_II.TabIndex = 1;
            this.pictBox_Deriv_II.TabStop = false;
            // 
            // pictBox_Deriv_I
            // 
            this.pictBox_Deriv_I.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_I.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_I.Location = new System.Drawing.Point(3, 3);
            this.pictBox_Deriv_I.Name = "pictBox_Deriv_I";
            this.pictBox_Deriv_I.Size = new System.Drawing.Size(304, 104);
            this.pictBox_Deriv_I.TabIndex = 0;
            this.pictBox_Deriv_I.TabStop = false;
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1223, 549);
            this.Controls.Add(this.panel_Form);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form3";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIVIBEX LTDA - Dez/2020 -Todos os Direitos Reservados";
            this.Load += new System.EventHandler(this.Form3_Load);
            this.Resize += new System.EventHandler(this.Form3_Resize);
            this.panel_Form.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel_Plot.ResumeLayout(false);
            this.panel_Plot.PerformLayout();
            this.panel_Name.ResumeLayout(false);
            this.panel_Name.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_aVF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_aVL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_V1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_aVR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_Ritmo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_III)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_II)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_I)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
