/*
 * Shows a fixed help text in a read-only multiline box that fills the window and scrolls
 * vertically. The whole window is built in InitializeComponent, which the constructor calls once.
 */
using System;
using System.Windows.Forms;

namespace FacturiLite
{
    /// <summary>
    /// Fereastra de ajutor, deschisa din meniul Special.
    /// </summary>
    public class Ajutor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtAjutor;

        public Ajutor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The shown code never assigns components, so it stays null and only the base form's
            // resources are released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtAjutor = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtAjutor
            // 
            this.txtAjutor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAjutor.Multiline = true;
            this.txtAjutor.Name = "txtAjutor";
            this.txtAjutor.ReadOnly = true;
            this.txtAjutor.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAjutor.TabIndex = 0;
            this.txtAjutor.Text = "Furnizor și Cumpărător: completați denumirea, ORC, CUI, adresa, județul, contul și banca fiecărei firme.\r\n\r\n" +
                "Rândurile facturii: pe fiecare rând completați denumirea, U.M., cantitatea, prețul unitar, valoarea și T.V.A.-ul. " +
                "Bifați coloana Subtotal TVA pe rândul care încheie un grup: pe factură apare T.V.A.-ul rândurilor de la subtotalul anterior, iar rândul nu intră în totaluri.\r\n\r\n" +
                "Special -> Calculeaza Totaluri: adună valoarea și T.V.A.-ul rândurilor care nu sunt subtotal în cele trei căsuțe de total.\r\n\r\n" +
                "A4 / A5: alegeți mărimea paginii (A4: 49 de rânduri; A5: 12 rânduri).\r\n\r\n" +
                "Preview: arată factura pe ecran. Listează: trimite factura la imprimantă.\r\n\r\n" +
                "Salvează: scrie datele într-un fișier .df. Încarcă: citește un fișier .df înapoi în formular.";
            // 
            // Ajutor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.txtAjutor);
            this.Name = "Ajutor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ajutor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
