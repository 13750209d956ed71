using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace plusWeightCalculator
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbEAN;
        private System.Windows.Forms.Button btnKonec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lbSeznam;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbCelkem;
        private System.Windows.Forms.Button lbBtnNul;
        private System.Windows.Forms.Button btnRemoveZaznam;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tbEAN = new System.Windows.Forms.TextBox();
            this.btnKonec = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbSeznam = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbCelkem = new System.Windows.Forms.Label();
            this.lbBtnNul = new System.Windows.Forms.Button();
            this.btnRemoveZaznam = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbEAN
            // 
            this.tbEAN.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.tbEAN.Location = new System.Drawing.Point(3, 27);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.Size = new System.Drawing.Size(232, 24);
            this.tbEAN.TabIndex = 0;
            this.tbEAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbEAN_KeyPress);
            // 
            // btnKonec
            // 
            this.btnKonec.BackColor = System.Drawing.Color.LightCoral;
            this.btnKonec.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnKonec.Location = new System.Drawing.Point(3, 284);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(87, 33);
            this.btnKonec.TabIndex = 3;
            this.btnKonec.Text = "Konec";
            this.btnKonec.Click += new System.EventHandler(this.btnKonec_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(96, 284);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 33);
            this.label2.Text = "verze 1.0\r\n(c) 2016 - RalleZa s.r.o.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(232, 19);
            this.label3.Text = "Načtěte čárový kód:";
            // 
            // lbSeznam
            // 
            this.lbSeznam.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold);
            this.lbSeznam.Location = new System.Drawing.Point(3, 56);
            this.lbSeznam.Name = "lbSeznam";
            this.lbSeznam.Size = new System.Drawing.Size(123, 223);
            this.lbSeznam.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(132, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.Text = "Počet:";
            // 
            // lbCount
            // 
            this.lbCount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbCount.Location = new System.Drawing.Point(148, 156);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(87, 20);
            this.lbCount.Text = "0";
            this.lbCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(132, 189);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 20);
            this.label5.Text = "Celkem:";
            // 
            // lbCelkem
            // 
            this.lbCelkem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbCelkem.Location = new System.Drawing.Point(148, 209);
            this.lbCelkem.Name = "lbCelkem";
            this.lbCelkem.Size = new System.Drawing.Size(87, 20);
            this.lbCelkem.Text = "0";
            this.lbCelkem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbBtnNul
            // 
            this.lbBtnNul.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lbBtnNul.Location = new System.Drawing.Point(132, 249);
            this.lbBtnNul.Name = "lbBtnNul";
            this.lbBtnNul.Size = new System.Drawing.Size(103, 33);
            this.lbBtnNul.TabIndex = 3;
            this.lbBtnNul.Text = "Nulovat";
            this.lbBtnNul.Click += new System.EventHandler(this.lbBtnNul_Click);
            // 
            // btnRemoveZaznam
            // 
            this.btnRemoveZaznam.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnRemoveZaznam.Location = new System.Drawing.Point(132, 56);
            this.btnRemoveZaznam.Name = "btnRemoveZaznam";
            this.btnRemoveZaznam.Size = new System.Drawing.Size(103, 33);
            this.btnRemoveZaznam.TabIndex = 18;
            this.btnRemoveZaznam.Text = "Vymazat";
            this.btnRemoveZaznam.Click += new System.EventHandler(this.btnRemoveZaznam_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.btnRemoveZaznam);
            this.Controls.Add(this.lbCelkem);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbSeznam);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbBtnNul);
            this.Controls.Add(this.btnKonec);
            this.Controls.Add(this.tbEAN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Form1";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
