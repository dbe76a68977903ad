namespace Aplicativo_ECG_QUADENIA_PC
{
    partial class Form9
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form9));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_NomePaciente = new System.Windows.Forms.Panel();
            this.txtBox_NomePaciente = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel_Plot = new System.Windows.Forms.Panel();
            this.panel_ArqLido_BPM = new System.Windows.Forms.Panel();
            this.lbl_ArqRX = new System.Windows.Forms.Label();
            this.lbl_Label_ArqRX = new System.Windows.Forms.Label();
            this.lbl_BPM = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbl_Deriv = new System.Windows.Forms.Label();
            this.pictBox_Deriv_Especif = new System.Windows.Forms.PictureBox();
            this.btn_SalvarPDF = new System.Windows.Forms.Button();
            this.btn_Terminar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel_NomePaciente.SuspendLayout();
            this.panel_Plot.SuspendLayout();
            this.panel_ArqLido_BPM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_Especif)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.panel1.Controls.Add(this.btn_Terminar);
            this.panel1.Controls.Add(this.btn_SalvarPDF);
            this.panel1.Controls.Add(this.panel_NomePaciente);
            this.panel1.Controls.Add(this.panel_Plot);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(607, 381);
            this.panel1.TabIndex = 0;
            // 
            // panel_NomePaciente
            // 
            this.panel_NomePaciente.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.panel_NomePaciente.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_NomePaciente.Controls.Add(this.txtBox_NomePaciente);
            this.panel_NomePaciente.Controls.Add(this.label5);
            this.panel_NomePaciente.Location = new System.Drawing.Point(4, 169);
            this.panel_NomePaciente.Name = "panel_NomePaciente";
            this.panel_NomePaciente.Size = new System.Drawing.Size(600, 53);
            this.panel_NomePaciente.TabIndex = 23;
            // 
            // txtBox_NomePaciente
            // 
            this.txtBox_NomePaciente.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtBox_NomePaciente.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_NomePaciente.Location = new System.Drawing.Point(175, 7);
            this.txtBox_NomePaciente.Name = "txtBox_NomePaciente";
            this.txtBox_NomePaciente.Size = new System.Drawing.Size(344, 29);
            this.txtBox_NomePaciente.TabIndex = 2;
            this.txtBox_NomePaciente.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(9, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(162, 21);
            this.label5.TabIndex = 1;
            this.label5.Text = "Nome do Paciente:";
            // 
            // panel_Plot
            // 
            this.panel_Plot.BackColor = System.Drawing.Color.Black;
            this.panel_Plot.Controls.Add(this.panel_ArqLido_BPM);
            this.panel_Plot.Controls.Add(this.lbl_Deriv);
            this.panel_Plot.Controls.Add(this.pictBox_Deriv_Especif);
            this.panel_Plot.Location = new System.Drawing.Point(0, 0);
            this.panel_Plot.Name = "panel_Plot";
            this.panel_Plot.Size = new System.Drawing.Size(607, 168);
            this.panel_Plot.TabIndex = 21;
            // 
            // panel_ArqLido_BPM
            // 
            this.panel_ArqLido_BPM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(182)))), ((int)(((byte)(190)))));
            this.panel_ArqLido_BPM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_ArqLido_BPM.Controls.Add(this.lbl_ArqRX);
            this.panel_ArqLido_BPM.Controls.Add(this.lbl_Label_ArqRX);
            this.panel_ArqLido_BPM.Controls.Add(this.lbl_BPM);
            this.panel_ArqLido_BPM.Controls.Add(this.label16);
            this.panel_ArqLido_BPM.Location = new System.Drawing.Point(4, 106);
            this.panel_ArqLido_BPM.Name = "panel_ArqLido_BPM";
            this.panel_ArqLido_BPM.Size = new System.Drawing.Size(600, 57);
            this.panel_ArqLido_BPM.TabIndex = 22;
            // 
            // lbl_ArqRX
            // 
            this.lbl_ArqRX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_ArqRX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ArqRX.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ArqRX.Location = new System.Drawing.Point(115, 15);
            this.lbl_ArqRX.Name = "lbl_ArqRX";
            this.lbl_ArqRX.Size = new System.Drawing.Size(315, 25);
            this.lbl_ArqRX.TabIndex = 6;
            this.lbl_ArqRX.Text = "ECG_05_12_2020_17_45.dat";
            this.lbl_ArqRX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Label_ArqRX
            // 
            this.lbl_Label_ArqRX.AutoSize = true;
            this.lbl_Label_ArqRX.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Label_ArqRX.ForeColor = System.Drawing.Color.White;
            this.lbl_Label_ArqRX.Location = new System.Drawing.Point(3, 15);
            this.lbl_Label_ArqRX.Name = "lbl_Label_ArqRX";
            this.lbl_Label_ArqRX.Size = new System.Drawing.Size(115, 21);
            this.lbl_Label_ArqRX.TabIndex = 5;
            this.lbl_Label_ArqRX.Text = "Arquivo Lido:";
            this.lbl_Label_ArqRX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_BPM
            // 
            this.lbl_BPM.AutoSize = true;
            this.lbl_BPM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_BPM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_BPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl_BPM.Location = new System.Drawing.Point(526, 12);
            this.lbl_BPM.Name = "lbl_BPM";
            this.lbl_BPM.Size = new System.Drawing.Size(64, 33);
            this.lbl_BPM.TabIndex = 4;
            this.lbl_BPM.Text = "100";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial Unicode MS", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(446, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(85, 36);
            this.label16.TabIndex = 3;
            this.label16.Text = "BPM:";
            // 
            // lbl_Deriv
            // 
            this.lbl_Deriv.AutoSize = true;
            this.lbl_Deriv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbl_Deriv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Deriv.ForeColor = System.Drawing.Color.Black;
            this.lbl_Deriv.Location = new System.Drawing.Point(567, 80);
            this.lbl_Deriv.Name = "lbl_Deriv";
            this.lbl_Deriv.Size = new System.Drawing.Size(29, 13);
            this.lbl_Deriv.TabIndex = 20;
            this.lbl_Deriv.Text = "aVF";
            // 
            // pictBox_Deriv_Especif
            // 
            this.pictBox_Deriv_Especif.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pictBox_Deriv_Especif.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictBox_Deriv_Especif.Location = new System.Drawing.Point(4, 3);
            this.pictBox_Deriv_Especif.Name = "pictBox_Deriv_Especif";
            this.pictBox_Deriv_Especif.Size = new System.Drawing.Size(600, 100);
            this.pictBox_Deriv_Especif.TabIndex = 1;
            this.pictBox_Deriv_Especif.TabStop = false;
            // 
            // btn_SalvarPDF
            // 
            this.btn_SalvarPDF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(124)))), ((int)(((byte)(165)))));
            this.btn_SalvarPDF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_SalvarPDF.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SalvarPDF.ForeColor = System.Drawing.Color.White;
            this.btn_SalvarPDF.Image = ((System.Drawing.Image)(resources.GetObject("btn_SalvarPDF.Image")));
            this.btn_SalvarPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_SalvarPDF.Location = new System.Drawing.Point(12, 325);
            this.btn_SalvarPDF.Name = "btn_SalvarPDF";
            this.btn_SalvarPDF.Size = new System.Drawing.Size(259, 44);
            this.btn_SalvarPDF.TabIndex = 46;
            this.btn_SalvarPDF.Text = "SALVAR";
            this.btn_SalvarPDF.UseVisualStyleBackColor = false;
            this.btn_SalvarPDF.Click += new System.EventHandler(this.btn_SalvarPDF_Click_2);
            // 
            // btn_Terminar
            // 
            this.btn_Terminar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(124)))), ((int)(((byte)(165)))));
            this.btn_Terminar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Terminar.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Terminar.ForeColor = System.Drawing.Color.White;
            this.btn_Terminar.Image = ((System.Drawing.Image)(resources.GetObject("btn_Terminar.Image")));
            this.btn_Terminar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Terminar.Location = new System.Drawing.Point(335, 325);
            this.btn_Terminar.Name = "btn_Terminar";
            this.btn_Terminar.Size = new System.Drawing.Size(260, 44);
            this.btn_Terminar.TabIndex = 47;
            this.btn_Terminar.Text = "TERMINAR";
            this.btn_Terminar.UseVisualStyleBackColor = false;
            this.btn_Terminar.Click += new System.EventHandler(this.btn_Terminar_Click_2);
            // 
            // Form9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(607, 381);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form9";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIVIBEX LTDA - Dez/2020 -Todos os Direitos Reservados";
            this.Load += new System.EventHandler(this.Form9_Load);
            this.Resize += new System.EventHandler(this.Form9_Resize);
            this.panel1.ResumeLayout(false);
            this.panel_NomePaciente.ResumeLayout(false);
            this.panel_NomePaciente.PerformLayout();
            this.panel_Plot.ResumeLayout(false);
            this.panel_Plot.PerformLayout();
            this.panel_ArqLido_BPM.ResumeLayout(false);
            this.panel_ArqLido_BPM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox_Deriv_Especif)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_NomePaciente;
        private System.Windows.Forms.TextBox txtBox_NomePaciente;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel_Plot;
        private System.Windows.Forms.Panel panel_ArqLido_BPM;
        private System.Windows.Forms.Label lbl_ArqRX;
        private System.Windows.Forms.Label lbl_Label_ArqRX;
        private System.Windows.Forms.Label lbl_BPM;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbl_Deriv;
        private System.Windows.Forms.PictureBox pictBox_Deriv_Especif;
        private System.Windows.Forms.Button btn_SalvarPDF;
        private System.Windows.Forms.Button btn_Terminar;
    }
}
