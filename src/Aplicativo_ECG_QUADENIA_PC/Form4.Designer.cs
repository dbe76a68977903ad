namespace Aplicativo_ECG_QUADENIA_PC
{
    partial class Form4
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The Bluetooth connection to the recorder ends with the screen.
            if (disposing && (localClient != null))
            {
                localClient.Close();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnWait = new System.Windows.Forms.Panel();
            this.lbl_Wait4 = new System.Windows.Forms.Label();
            this.lbl_Wait3 = new System.Windows.Forms.Label();
            this.lbl_Wait2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_Wait1 = new System.Windows.Forms.Label();
            this.lbl_Percent = new System.Windows.Forms.Label();
            this.lbl_msg_Aguarde = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStatusConexao = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btn_Cancelar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.pnWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(69, 182, 190);
            this.panel1.Controls.Add(this.btn_Cancelar);
            this.panel1.Controls.Add(this.pnWait);
            this.panel1.Controls.Add(this.lbl_Percent);
            this.panel1.Controls.Add(this.lbl_msg_Aguarde);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblStatusConexao);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(453, 268);
            this.panel1.TabIndex = 0;
            // 
            // pnWait
            // 
            this.pnWait.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnWait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnWait.Controls.Add(this.lbl_Wait4);
            this.pnWait.Controls.Add(this.lbl_Wait3);
            this.pnWait.Controls.Add(this.lbl_Wait2);
            this.pnWait.Controls.Add(this.label5);
            this.pnWait.Controls.Add(this.lbl_Wait1);
            this.pnWait.Location = new System.Drawing.Point(118, 102);
            this.pnWait.Name = "pnWait";
            this.pnWait.Size = new System.Drawing.Size(81, 28);
            this.pnWait.TabIndex = 9;
            // 
            // lbl_Wait4
            // 
            this.lbl_Wait4.BackColor = System.Drawing.Color.Blue;
            this.lbl_Wait4.ForeColor = System.Drawing.Color.White;
            this.lbl_Wait4.Location = new System.Drawing.Point(61, -1);
            this.lbl_Wait4.Name = "lbl_Wait4";
            this.lbl_Wait4.Size = new System.Drawing.Size(15, 27);
            this.lbl_Wait4.TabIndex = 13;
            // 
            // lbl_Wait3
            // 
            this.lbl_Wait3.BackColor = System.Drawing.Color.Blue;
            this.lbl_Wait3.ForeColor = System.Drawing.Color.White;
            this.lbl_Wait3.Location = new System.Drawing.Point(40, -2);
            this.lbl_Wait3.Name = "lbl_Wait3";
            this.lbl_Wait3.Size = new System.Drawing.Size(15, 28);
            this.lbl_Wait3.TabIndex = 11;
            // 
            // lbl_Wait2
            // 
            this.lbl_Wait2.BackColor = System.Drawing.Color.Blue;
            this.lbl_Wait2.ForeColor = System.Drawing.Color.White;
            this.lbl_Wait2.Location = new System.Drawing.Point(19, -2);
            this.lbl_Wait2.Name = "lbl_Wait2";
            this.lbl_Wait2.Size = new System.Drawing.Size(15, 28);
            this.lbl_Wait2.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(19, -2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 37);
            this.label5.TabIndex = 11;
            // 
            // lbl_Wait1
            // 
            this.lbl_Wait1.BackColor = System.Drawing.Color.Blue;
            this.lbl_Wait1.ForeColor = System.Drawing.Color.White;
            this.lbl_Wait1.Location = new System.Drawing.Point(-2, -1);
            this.lbl_Wait1.Name = "lbl_Wait1";
            this.lbl_Wait1.Size = new System.Drawing.Size(15, 25);
            this.lbl_Wait1.TabIndex = 10;
            // 
            // lbl_Percent
            // 
            this.lbl_Percent.BackColor = System.Drawing.Color.White;
            this.lbl_Percent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Percent.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Percent.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbl_Percent.Location = new System.Drawing.Point(300, 49);
            this.lbl_Percent.Name = "lbl_Percent";
            this.lbl_Percent.Size = new System.Drawing.Size(88, 23);
            this.lbl_Percent.TabIndex = 8;
            this.lbl_Percent.Text = "0%";
            this.lbl_Percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_msg_Aguarde
            // 
            this.lbl_msg_Aguarde.AutoSize = true;
            this.lbl_msg_Aguarde.Font = new System.Drawing.Font("Arial Unicode MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_msg_Aguarde.ForeColor = System.Drawing.Color.White;
            this.lbl_msg_Aguarde.Location = new System.Drawing.Point(25, 103);
            this.lbl_msg_Aguarde.Name = "lbl_msg_Aguarde";
            this.lbl_msg_Aguarde.Size = new System.Drawing.Size(83, 21);
            this.lbl_msg_Aguarde.TabIndex = 7;
            this.lbl_msg_Aguarde.Text = "Aguarde:";
            this.lbl_msg_Aguarde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(25, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(268, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "PROGRESSO da Transferência:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatusConexao
            // 
            this.lblStatusConexao.AutoSize = true;
            this.lblStatusConexao.BackColor = System.Drawing.Color.White;
            this.lblStatusConexao.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatusConexao.Font = new System.Drawing.Font("Arial Unicode MS", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusConexao.ForeColor = System.Drawing.Color.Red;
            this.lblStatusConexao.Location = new System.Drawing.Point(300, 9);
            this.lblStatusConexao.Name = "lblStatusConexao";
            this.lblStatusConexao.Size = new System.Drawing.Size(127, 23);
            this.lblStatusConexao.TabIndex = 1;
            this.lblStatusConexao.Text = "Desconectado";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(25, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(269, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "STATUS da Conexão Bluetooth:";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.BackColor = System.Drawing.Color.FromArgb(20, 124, 165);
            this.btn_Cancelar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Cancelar.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancelar.ForeColor = System.Drawing.Color.White;
            this.btn_Cancelar.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancelar.Image")));
            this.btn_Cancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Cancelar.Location = new System.Drawing.Point(181, 212);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(246, 44);
            this.btn_Cancelar.TabIndex = 44;
            this.btn_Cancelar.Text = "CANCELAR";
            this.btn_Cancelar.UseVisualStyleBackColor = false;
            this.btn_Cancelar.Click += new System.EventHandler(this.btn_Cancelar_Click_2);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(453, 268);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIVIBEX LTDA - Dez/2020 -Todos os Direitos Reservados";
            this.Load += new System.EventHandler(this.Form4_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnWait.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStatusConexao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbl_msg_Aguarde;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lbl_Percent;
        private System.Windows.Forms.Panel pnWait;
        private System.Windows.Forms.Label lbl_Wait4;
        private System.Windows.Forms.Label lbl_Wait3;
        private System.Windows.Forms.Label lbl_Wait2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_Wait1;
        private System.Windows.Forms.Button btn_Cancelar;
    }
}
