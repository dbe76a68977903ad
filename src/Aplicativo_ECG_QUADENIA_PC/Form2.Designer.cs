namespace Aplicativo_ECG_QUADENIA_PC
{
    partial class Form2
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_TempoReal = new quanoNor.btnProduct.RoundedButton();
            this.btn_ReceberExame = new quanoNor.btnProduct.RoundedButton();
            this.lbl_WiFi = new System.Windows.Forms.Label();
            this.chk_Bluetooth = new quanoNor.btnProduct.MyCheckBox();
            this.lbl_Bluetooth = new System.Windows.Forms.Label();
            this.btn_AbrirExame = new quanoNor.btnProduct.RoundedButton();
            this.cmb_Derivacao = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(69, 182, 190);
            this.panel1.Controls.Add(this.cmb_Derivacao);
            this.panel1.Controls.Add(this.btn_AbrirExame);
            this.panel1.Controls.Add(this.lbl_Bluetooth);
            this.panel1.Controls.Add(this.chk_Bluetooth);
            this.panel1.Controls.Add(this.lbl_WiFi);
            this.panel1.Controls.Add(this.btn_ReceberExame);
            this.panel1.Controls.Add(this.btn_TempoReal);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(453, 300);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(20, 124, 165);
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(453, 44);
            this.label1.TabIndex = 0;
            this.label1.Text = "ECG-QUADENIA";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_TempoReal
            // 
            this.btn_TempoReal.BackColor = System.Drawing.Color.FromArgb(20, 124, 165);
            this.btn_TempoReal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_TempoReal.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_TempoReal.ForeColor = System.Drawing.Color.White;
            this.btn_TempoReal.Location = new System.Drawing.Point(26, 62);
            this.btn_TempoReal.Name = "btn_TempoReal";
            this.btn_TempoReal.Size = new System.Drawing.Size(400, 60);
            this.btn_TempoReal.TabIndex = 1;
            this.btn_TempoReal.Text = "ECG EM TEMPO REAL (WiFi)";
            this.btn_TempoReal.UseVisualStyleBackColor = false;
            this.btn_TempoReal.Click += new System.EventHandler(this.btn_TempoReal_Click);
            // 
            // btn_ReceberExame
            // 
            this.btn_ReceberExame.BackColor = System.Drawing.Color.FromArgb(20, 124, 165);
            this.btn_ReceberExame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ReceberExame.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReceberExame.ForeColor = System.Drawing.Color.White;
            this.btn_ReceberExame.Location = new System.Drawing.Point(26, 136);
            this.btn_ReceberExame.Name = "btn_ReceberExame";
            this.btn_ReceberExame.Size = new System.Drawing.Size(220, 60);
            this.btn_ReceberExame.TabIndex = 2;
            this.btn_ReceberExame.Text = "RECEBER EXAME";
            this.btn_ReceberExame.UseVisualStyleBackColor = false;
            this.btn_ReceberExame.Click += new System.EventHandler(this.btn_ReceberExame_Click);
            // 
            // lbl_WiFi
            // 
            this.lbl_WiFi.AutoSize = true;
            this.lbl_WiFi.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WiFi.ForeColor = System.Drawing.Color.White;
            this.lbl_WiFi.Location = new System.Drawing.Point(256, 155);
            this.lbl_WiFi.Name = "lbl_WiFi";
            this.lbl_WiFi.Size = new System.Drawing.Size(45, 21);
            this.lbl_WiFi.TabIndex = 3;
            this.lbl_WiFi.Text = "WiFi";
            // 
            // chk_Bluetooth
            // 
            this.chk_Bluetooth.Location = new System.Drawing.Point(303, 152);
            this.chk_Bluetooth.Name = "chk_Bluetooth";
            this.chk_Bluetooth.Size = new System.Drawing.Size(52, 28);
            this.chk_Bluetooth.TabIndex = 4;
            this.chk_Bluetooth.UseVisualStyleBackColor = true;
            // 
            // lbl_Bluetooth
            // 
            this.lbl_Bluetooth.AutoSize = true;
            this.lbl_Bluetooth.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Bluetooth.ForeColor = System.Drawing.Color.White;
            this.lbl_Bluetooth.Location = new System.Drawing.Point(357, 155);
            this.lbl_Bluetooth.Name = "lbl_Bluetooth";
            this.lbl_Bluetooth.Size = new System.Drawing.Size(90, 21);
            this.lbl_Bluetooth.TabIndex = 5;
            this.lbl_Bluetooth.Text = "Bluetooth";
            // 
            // btn_AbrirExame
            // 
            this.btn_AbrirExame.BackColor = System.Drawing.Color.FromArgb(20, 124, 165);
            this.btn_AbrirExame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AbrirExame.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AbrirExame.ForeColor = System.Drawing.Color.White;
            this.btn_AbrirExame.Location = new System.Drawing.Point(26, 210);
            this.btn_AbrirExame.Name = "btn_AbrirExame";
            this.btn_AbrirExame.Size = new System.Drawing.Size(220, 60);
            this.btn_AbrirExame.TabIndex = 6;
            this.btn_AbrirExame.Text = "ABRIR EXAME";
            this.btn_AbrirExame.UseVisualStyleBackColor = false;
            this.btn_AbrirExame.Click += new System.EventHandler(this.btn_AbrirExame_Click);
            // 
            // cmb_Derivacao
            // 
            this.cmb_Derivacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Derivacao.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_Derivacao.Items.AddRange(new object[] {
            "12 derivações",
            "I",
            "II",
            "III",
            "aVR",
            "aVL",
            "aVF",
            "V1",
            "V2",
            "V3",
            "V4",
            "V5",
            "V6"});
            this.cmb_Derivacao.Location = new System.Drawing.Point(260, 225);
            this.cmb_Derivacao.Name = "cmb_Derivacao";
            this.cmb_Derivacao.Size = new System.Drawing.Size(166, 29);
            this.cmb_Derivacao.TabIndex = 7;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(453, 300);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIVIBEX LTDA - Dez/2020 -Todos os Direitos Reservados";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private quanoNor.btnProduct.RoundedButton btn_TempoReal;
        private quanoNor.btnProduct.RoundedButton btn_ReceberExame;
        private System.Windows.Forms.Label lbl_WiFi;
        private quanoNor.btnProduct.MyCheckBox chk_Bluetooth;
        private System.Windows.Forms.Label lbl_Bluetooth;
        private quanoNor.btnProduct.RoundedButton btn_AbrirExame;
        private System.Windows.Forms.ComboBox cmb_Derivacao;
    }
}
