/*
 * A Windows Forms window for entering one invoice: supplier, buyer and invoice header fields, a
 * scrolling grid of 49 line-item rows, signer and delegate fields, and totals. Page settings in
 * Setari are read from setari.xml next to the executable when the window is built, and written
 * back when it closes. PreiaDate copies every control into the DateFacturiLite object `date`, and
 * IncarcaDate copies it back; save, load, print and preview all go through that object, so form
 * and object must be synced first. The Special button opens a context menu that recomputes the
 * totals or shows a help window, and an embedded browser panel is refreshed on a timer.
 */
#region Using declarations
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Globalization;

using TallaVia.FacturiEngine;
using TallaVia.SimpleTools;
#endregion

namespace FacturiLite
{
    /// <summary>
    /// Summary description for FacturiLite.
    /// </summary>
    public class FacturiLite : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        #region Variables
        
        /// <summary>
        /// Holds the invoice as last copied from or into the controls. A file load replaces the
        /// whole object, and PreiaDate and IncarcaDate index its row arrays from 0 to totalRows -
        /// 1, so each of those arrays must hold at least totalRows entries.
        /// </summary>
        public DateFacturiLite date = new DateFacturiLite();
        /// <summary>
        /// Keeps its default values when setari.xml cannot be read in the constructor; whatever it
        /// holds at closing time is written back to that file.
        /// </summary>
        public Setari setari = new Setari();
        /// <summary>
        /// Sizes every row array and bounds every row loop. Rows are placed at y = i * 24 inside
        /// panel1, so the last of 49 rows sits at y = 1152 and is reached by scrolling the
        /// 285-pixel-high panel.
        /// </summary>
        private int totalRows = 49;
        /// <summary>
        /// The row arrays are parallel: index i in each of them belongs to the same visible row,
        /// whose label shows i + 1.
        /// </summary>
        private System.Windows.Forms.Label[] lblNrCurent;
        protected System.Windows.Forms.TextBox[] txtExplicatie;
        protected System.Windows.Forms.TextBox[] txtUM;
        protected System.Windows.Forms.TextBox[] txtCantitate;
        protected System.Windows.Forms.TextBox[] txtPU;
        protected System.Windows.Forms.TextBox[] txtValoare;
        protected System.Windows.Forms.TextBox[] txtTVA;
        protected System.Windows.Forms.CheckBox[] chkSubtotal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFBanca;
        private System.Windows.Forms.TextBox txtFCont;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNrFactura;
        private System.Windows.Forms.DateTimePicker dtpDataFactura;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        protected System.Windows.Forms.TextBox txtBDenumire;
        protected System.Windows.Forms.TextBox txtBORC;
        protected System.Windows.Forms.TextBox txtBCUI;
        protected System.Windows.Forms.TextBox txtBAdresa;
        protected System.Windows.Forms.ComboBox cmbBJudetul;
        protected System.Windows.Forms.TextBox txtBCont;
        protected System.Windows.Forms.TextBox txtBBanca;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtUNume;
        private System.Windows.Forms.TextBox txtUPrenume;
        private System.Windows.Forms.TextBox txtUCI;
        private System.Windows.Forms.TextBox txtUCNP;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtDNume;
        private System.Windows.Forms.TextBox txtDCiSeria;
        private System.Windows.Forms.TextBox txtDCINr;
        private System.Windows.Forms.TextBox txtEliberat;
        private System.Windows.Forms.TextBox txtDAuto;
        private System.Windows.Forms.DateTimePicker dtpDEXpediat;
        private System.Windows.Forms.TextBox txtDOra;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        protected System.Windows.Forms.TextBox txtCotaTVA;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        protected System.Windows.Forms.TextBox txtTotalValoare;
        protected System.Windows.Forms.TextBox txtTotalTVA;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cmdIncarca;
        private System.Windows.Forms.Button cmdSalveaza;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.Button cmdPreview;
        private System.Windows.Forms.Button cmdListeaza;
        protected System.Windows.Forms.ContextMenuStrip cntMnuSpecial;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdSpecial;
        protected System.Windows.Forms.ToolTip ttipJudetul;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtDAutoNr;
        private System.Windows.Forms.ToolStripMenuItem mnuTotaluri;
        private System.Windows.Forms.ComboBox cmbFJudetul;
        private System.Windows.Forms.TextBox txtFAdresa;
        private System.Windows.Forms.TextBox txtFCUI;
        private System.Windows.Forms.TextBox txtFORC;
        private System.Windows.Forms.TextBox txtFDenumire;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        protected System.Windows.Forms.RadioButton rbA5;
        protected System.Windows.Forms.RadioButton rbA4;
        private System.Windows.Forms.TextBox txtFCapital;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtNrAviz;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.WebBrowser browser;
        private System.Windows.Forms.Timer browser_timer;
        protected System.Windows.Forms.Panel panel1;

        #endregion
        
		/// <summary>
		/// The two format infos differ only in their first argument; nfiForPrinting goes to the
		/// printing engine and nfi formats the totals shown on screen.
		/// </summary>
		private System.Globalization.NumberFormatInfo nfiForPrinting = NumberTools.GetNFI(".", ",", 2);
        private System.Globalization.NumberFormatInfo nfi = NumberTools.GetNFI("", ",", 2);
        private System.Windows.Forms.ToolStripMenuItem mnuAjutor;

        #region Constructor, Dispose, Class iz

        /// <summary>
        /// InitializeComponent must run first, because loading the settings then sets the A4/A5
        /// radio buttons and the browser address. Any failure while reading or deserializing
        /// setari.xml, including a missing file, lands in the catch, which keeps the default
        /// Setari, draws a fresh myID and opens the page with the first-time flag.
        /// </summary>
        public FacturiLite()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            #region Incarca Setarile
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Setari));
                FileStream file1 = new FileStream(Application.StartupPath + "\\setari.xml", FileMode.Open, FileAccess.Read);
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // DTDs are skipped and, with no resolver, no external resource is fetched while
                // the settings XML is read.
                xmlSettings.DtdProcessing = DtdProcessing.Ignore;
                xmlSettings.XmlResolver = null;
                try
                {
                    this.setari = (Setari)serializer.Deserialize(XmlReader.Create(file1, xmlSettings));
                }
                finally
                {
                    // The stream is closed even when deserialization throws; the exception still
                    // reaches the outer catch.
                    file1.Close();
                }
                // Runs only after a successful load, so on failure the radio buttons keep the
                // designer default, A5 checked.
                IncarcaMargini();
                browser.Url = new Uri("http://www.programe.example/reclame_programe/facturi_lite0.2.php?id=" + setari.myID, UriKind.Absolute);
            }
            catch (System.Exception)
            {
                // NextDouble is in [0, 1), so the id lies from 0 up to just below long.MaxValue;
                // for example 0.5 gives about 4.6e18.
                setari.myID = (long)(new Random().NextDouble() * long.MaxValue);
                browser.Url = new Uri("http://www.programe.example/reclame_programe/facturi_lite0.2.php?first_time=t&id=" + setari.myID, UriKind.Absolute);
            }
            #endregion
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, tooltip and timer created with it, so disposing it
            // releases them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds all controls. The row controls are created in one loop and laid out in another
        /// after SuspendLayout; each row uses fixed x offsets for its columns, and row 0 hides its
        /// subtotal checkbox. Both county lists are DropDownList and sorted, so only listed names
        /// can be picked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFBanca = new System.Windows.Forms.TextBox();
            this.txtFCont = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNrFactura = new System.Windows.Forms.TextBox();
            this.dtpDataFactura = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBDenumire = new System.Windows.Forms.TextBox();
            this.txtBORC = new System.Windows.Forms.TextBox();
            this.txtBCUI = new System.Windows.Forms.TextBox();
            this.txtBAdresa = new System.Windows.Forms.TextBox();
            this.cmbBJudetul = new System.Windows.Forms.ComboBox();
            this.txtBCont = new System.Windows.Forms.TextBox();
            this.txtBBanca = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUNume = new System.Windows.Forms.TextBox();
            this.txtUPrenume = new System.Windows.Forms.TextBox();
            this.txtUCI = new System.Windows.Forms.TextBox();
            this.txtUCNP = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtDNume = new System.Windows.Forms.TextBox();
            this.txtDCiSeria = new System.Windows.Forms.TextBox();
            this.txtDCINr = new System.Windows.Forms.TextBox();
            this.txtEliberat = new System.Windows.Forms.TextBox();
            this.txtDAuto = new System.Windows.Forms.TextBox();
            this.dtpDEXpediat = new System.Windows.Forms.DateTimePicker();
            this.txtDOra = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCotaTVA = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtTotalValoare = new System.Windows.Forms.TextBox();
            this.txtTotalTVA = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbA5 = new System.Windows.Forms.RadioButton();
            this.rbA4 = new System.Windows.Forms.RadioButton();
            this.cmdPreview = new System.Windows.Forms.Button();
            this.cmdListeaza = new System.Windows.Forms.Button();
            this.cmdIncarca = new System.Windows.Forms.Button();
            this.cmdSalveaza = new System.Windows.Forms.Button();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.cntMnuSpecial = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTotaluri = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAjutor = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdSpecial = new System.Windows.Forms.Button();
            this.ttipJudetul = new System.Windows.Forms.ToolTip(this.components);
            this.label35 = new System.Windows.Forms.Label();
            this.txtDAutoNr = new System.Windows.Forms.TextBox();
            this.cmbFJudetul = new System.Windows.Forms.ComboBox();
            this.txtFAdresa = new System.Windows.Forms.TextBox();
            this.txtFCUI = new System.Windows.Forms.TextBox();
            this.txtFORC = new System.Windows.Forms.TextBox();
            this.txtFDenumire = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtFCapital = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtNrAviz = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.browser_timer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();

            // Randurile facturii
            this.lblNrCurent = new System.Windows.Forms.Label[totalRows];
            this.txtExplicatie = new System.Windows.Forms.TextBox[totalRows];
            this.txtUM = new System.Windows.Forms.TextBox[totalRows];
            this.txtCantitate = new System.Windows.Forms.TextBox[totalRows];
            this.txtPU = new System.Windows.Forms.TextBox[totalRows];
            this.txtValoare = new System.Windows.Forms.TextBox[totalRows];
            this.txtTVA = new System.Windows.Forms.TextBox[totalRows];
            this.chkSubtotal = new System.Windows.Forms.CheckBox[totalRows];
            for (int i = 0; i < totalRows; i++)
            {
                this.lblNrCurent[i] = new System.Windows.Forms.Label();
                this.txtExplicatie[i] = new System.Windows.Forms.TextBox();
                this.txtUM[i] = new System.Windows.Forms.TextBox();
                this.txtCantitate[i] = new System.Windows.Forms.TextBox();
                this.txtPU[i] = new System.Windows.Forms.TextBox();
                this.txtValoare[i] = new System.Windows.Forms.TextBox();
                this.txtTVA[i] = new System.Windows.Forms.TextBox();
                this.chkSubtotal[i] = new System.Windows.Forms.CheckBox();
            }

            this.groupBox1.SuspendLayout();
            this.cntMnuSpecial.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 180);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Banca:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Cont:";
            // 
            // txtFBanca
            // 
            this.txtFBanca.Location = new System.Drawing.Point(59, 176);
            this.txtFBanca.Name = "txtFBanca";
            this.txtFBanca.Size = new System.Drawing.Size(200, 20);
            this.txtFBanca.TabIndex = 0;
            // 
            // txtFCont
            // 
            this.txtFCont.Location = new System.Drawing.Point(59, 152);
            this.txtFCont.Name = "txtFCont";
            this.txtFCont.Size = new System.Drawing.Size(200, 20);
            this.txtFCont.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(300, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Nr. factura:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(327, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Data:";
            // 
            // txtNrFactura
            // 
            this.txtNrFactura.Location = new System.Drawing.Point(363, 100);
            this.txtNrFactura.Name = "txtNrFactura";
            this.txtNrFactura.Size = new System.Drawing.Size(119, 20);
            this.txtNrFactura.TabIndex = 2;
            // 
            // dtpDataFactura
            // 
            this.dtpDataFactura.CustomFormat = "dd.MM.yyyy";
            this.dtpDataFactura.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDataFactura.Location = new System.Drawing.Point(363, 124);
            this.dtpDataFactura.Name = "dtpDataFactura";
            this.dtpDataFactura.Size = new System.Drawing.Size(84, 20);
            this.dtpDataFactura.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(505, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Cumpărător:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(536, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "ORC:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(541, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "CUI:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(526, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Adresa:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(525, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Județul:";
            // 
            // txtBDenumire
            // 
            this.txtBDenumire.Location = new System.Drawing.Point(576, 8);
            this.txtBDenumire.Name = "txtBDenumire";
            this.txtBDenumire.Size = new System.Drawing.Size(204, 20);
            this.txtBDenumire.TabIndex = 5;
            // 
            // txtBORC
            // 
            this.txtBORC.Location = new System.Drawing.Point(576, 32);
            this.txtBORC.Name = "txtBORC";
            this.txtBORC.Size = new System.Drawing.Size(116, 20);
            this.txtBORC.TabIndex = 6;
            // 
            // txtBCUI
            // 
            this.txtBCUI.Location = new System.Drawing.Point(576, 56);
            this.txtBCUI.Name = "txtBCUI";
            this.txtBCUI.Size = new System.Drawing.Size(116, 20);
            this.txtBCUI.TabIndex = 7;
            // 
            // txtBAdresa
            // 
            this.txtBAdresa.Location = new System.Drawing.Point(576, 80);
            this.txtBAdresa.Name = "txtBAdresa";
            this.txtBAdresa.Size = new System.Drawing.Size(204, 20);
            this.txtBAdresa.TabIndex = 8;
            // 
            // cmbBJudetul
            // 
            this.cmbBJudetul.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBJudetul.FormattingEnabled = true;
            this.cmbBJudetul.Items.AddRange(new object[] {
            "Alba",
            "Arad",
            "Argeș",
            "Bacău",
            "Bihor",
            "Bistrița-Năsăud",
            "Botoșani",
            "Brașov",
            "Brăila",
            "București",
            "Buzău",
            "Caraș-Severin",
            "Călărași",
            "Cluj",
            "Constanța",
            "Covasna",
            "Dâmbovița",
            "Dolj",
            "Galați",
            "Giurgiu",
            "Gorj",
            "Harghita",
            "Hunedoara",
            "Iași",
            "Ialomița",
            "Ilfov",
            "Maramureș",
            "Mehedinți",
            "Mureș",
            "Neamț",
            "Olt",
            "Prahova",
            "Satu Mare",
            "Sălaj",
            "Sibiu",
            "Suceava",
            "Teleorman",
            "Timiș",
            "Tulcea",
            "Vâlcea",
            "Vaslui",
            "Vrancea"});
            this.cmbBJudetul.Location = new System.Drawing.Point(576, 104);
            this.cmbBJudetul.Name = "cmbBJudetul";
            this.cmbBJudetul.Size = new System.Drawing.Size(121, 21);
            this.cmbBJudetul.Sorted = true;
            this.cmbBJudetul.TabIndex = 9;
            // 
            // txtBCont
            // 
            this.txtBCont.Location = new System.Drawing.Point(576, 128);
            this.txtBCont.Name = "txtBCont";
            this.txtBCont.Size = new System.Drawing.Size(204, 20);
            this.txtBCont.TabIndex = 11;
            // 
            // txtBBanca
            // 
            this.txtBBanca.Location = new System.Drawing.Point(576, 152);
            this.txtBBanca.Name = "txtBBanca";
            this.txtBBanca.Size = new System.Drawing.Size(204, 20);
            this.txtBBanca.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(537, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 64;
            this.label10.Text = "Cont:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(528, 156);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 63;
            this.label11.Text = "Banca:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 516);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 67;
            this.label12.Text = "Numele:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(27, 588);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 13);
            this.label13.TabIndex = 68;
            this.label13.Text = "CNP:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(35, 564);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(20, 13);
            this.label14.TabIndex = 69;
            this.label14.Text = "CI:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(-1, 540);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 13);
            this.label15.TabIndex = 70;
            this.label15.Text = "Prenumele:";
            // 
            // txtUNume
            // 
            this.txtUNume.Location = new System.Drawing.Point(63, 512);
            this.txtUNume.Name = "txtUNume";
            this.txtUNume.Size = new System.Drawing.Size(144, 20);
            this.txtUNume.TabIndex = 98;
            // 
            // txtUPrenume
            // 
            this.txtUPrenume.Location = new System.Drawing.Point(63, 536);
            this.txtUPrenume.Name = "txtUPrenume";
            this.txtUPrenume.Size = new System.Drawing.Size(144, 20);
            this.txtUPrenume.TabIndex = 99;
            // 
            // txtUCI
            // 
            this.txtUCI.Location = new System.Drawing.Point(63, 560);
            this.txtUCI.Name = "txtUCI";
            this.txtUCI.Size = new System.Drawing.Size(144, 20);
            this.txtUCI.TabIndex = 100;
            // 
            // txtUCNP
            // 
            this.txtUCNP.Location = new System.Drawing.Point(63, 584);
            this.txtUCNP.Name = "txtUCNP";
            this.txtUCNP.Size = new System.Drawing.Size(144, 20);
            this.txtUCNP.TabIndex = 101;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(219, 516);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(47, 13);
            this.label16.TabIndex = 75;
            this.label16.Text = "Delegat:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(219, 540);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 13);
            this.label17.TabIndex = 76;
            this.label17.Text = "CI Seria:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(291, 540);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(21, 13);
            this.label18.TabIndex = 77;
            this.label18.Text = "Nr:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(395, 540);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 13);
            this.label19.TabIndex = 78;
            this.label19.Text = "Eliberat:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(219, 588);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 13);
            this.label20.TabIndex = 79;
            this.label20.Text = "Expediat:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(363, 588);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(27, 13);
            this.label21.TabIndex = 80;
            this.label21.Text = "Ora:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(219, 564);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(78, 13);
            this.label22.TabIndex = 81;
            this.label22.Text = "Mijloc de trans:";
            // 
            // txtDNume
            // 
            this.txtDNume.Location = new System.Drawing.Point(267, 512);
            this.txtDNume.Name = "txtDNume";
            this.txtDNume.Size = new System.Drawing.Size(248, 20);
            this.txtDNume.TabIndex = 102;
            // 
            // txtDCiSeria
            // 
            this.txtDCiSeria.Location = new System.Drawing.Point(267, 536);
            this.txtDCiSeria.Name = "txtDCiSeria";
            this.txtDCiSeria.Size = new System.Drawing.Size(24, 20);
            this.txtDCiSeria.TabIndex = 103;
            // 
            // txtDCINr
            // 
            this.txtDCINr.Location = new System.Drawing.Point(311, 536);
            this.txtDCINr.Name = "txtDCINr";
            this.txtDCINr.Size = new System.Drawing.Size(84, 20);
            this.txtDCINr.TabIndex = 104;
            // 
            // txtEliberat
            // 
            this.txtEliberat.Location = new System.Drawing.Point(443, 536);
            this.txtEliberat.Name = "txtEliberat";
            this.txtEliberat.Size = new System.Drawing.Size(72, 20);
            this.txtEliberat.TabIndex = 105;
            // 
            // txtDAuto
            // 
            this.txtDAuto.Location = new System.Drawing.Point(299, 560);
            this.txtDAuto.Name = "txtDAuto";
            this.txtDAuto.Size = new System.Drawing.Size(76, 20);
            this.txtDAuto.TabIndex = 106;
            // 
            // dtpDEXpediat
            // 
            this.dtpDEXpediat.CustomFormat = "dd.MM.yyyy";
            this.dtpDEXpediat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDEXpediat.Location = new System.Drawing.Point(271, 584);
            this.dtpDEXpediat.Name = "dtpDEXpediat";
            this.dtpDEXpediat.Size = new System.Drawing.Size(84, 20);
            this.dtpDEXpediat.TabIndex = 108;
            // 
            // txtDOra
            // 
            this.txtDOra.Location = new System.Drawing.Point(391, 584);
            this.txtDOra.Name = "txtDOra";
            this.txtDOra.Size = new System.Drawing.Size(48, 20);
            this.txtDOra.TabIndex = 109;
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(623, 532);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(84, 20);
            this.txtTotal.TabIndex = 97;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(543, 536);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 13);
            this.label23.TabIndex = 90;
            this.label23.Text = "Total de plată:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(303, 180);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 13);
            this.label24.TabIndex = 91;
            this.label24.Text = "Cota TVA:";
            // 
            // txtCotaTVA
            // 
            this.txtCotaTVA.Location = new System.Drawing.Point(362, 176);
            this.txtCotaTVA.Name = "txtCotaTVA";
            this.txtCotaTVA.Size = new System.Drawing.Size(84, 20);
            this.txtCotaTVA.TabIndex = 4;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 204);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(51, 13);
            this.label25.TabIndex = 93;
            this.label25.Text = "Explicații:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(459, 204);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(27, 13);
            this.label26.TabIndex = 94;
            this.label26.Text = "UM:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(531, 204);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(58, 13);
            this.label27.TabIndex = 95;
            this.label27.Text = "Preț unitar:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(599, 204);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(46, 13);
            this.label28.TabIndex = 96;
            this.label28.Text = "Valoare:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(667, 204);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(31, 13);
            this.label29.TabIndex = 97;
            this.label29.Text = "TVA:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(703, 204);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(73, 13);
            this.label30.TabIndex = 98;
            this.label30.Text = "Subtotal TVA:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(495, 204);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(32, 13);
            this.label31.TabIndex = 99;
            this.label31.Text = "Cant:";
            // 
            // txtTotalValoare
            // 
            this.txtTotalValoare.Location = new System.Drawing.Point(595, 508);
            this.txtTotalValoare.Name = "txtTotalValoare";
            this.txtTotalValoare.Size = new System.Drawing.Size(64, 20);
            this.txtTotalValoare.TabIndex = 95;
            this.txtTotalValoare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalTVA
            // 
            this.txtTotalTVA.Location = new System.Drawing.Point(663, 508);
            this.txtTotalTVA.Name = "txtTotalTVA";
            this.txtTotalTVA.Size = new System.Drawing.Size(44, 20);
            this.txtTotalTVA.TabIndex = 96;
            this.txtTotalTVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(555, 512);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(34, 13);
            this.label32.TabIndex = 188;
            this.label32.Text = "Total:";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.rbA5);
            this.groupBox1.Controls.Add(this.rbA4);
            this.groupBox1.Controls.Add(this.cmdPreview);
            this.groupBox1.Controls.Add(this.cmdListeaza);
            this.groupBox1.Controls.Add(this.cmdIncarca);
            this.groupBox1.Controls.Add(this.cmdSalveaza);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(283, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(217, 84);
            this.groupBox1.TabIndex = 189;
            this.groupBox1.TabStop = false;
            // 
            // rbA5
            // 
            this.rbA5.AutoSize = true;
            this.rbA5.Checked = true;
            this.rbA5.Location = new System.Drawing.Point(16, 52);
            this.rbA5.Name = "rbA5";
            this.rbA5.Size = new System.Drawing.Size(38, 17);
            this.rbA5.TabIndex = 8;
            this.rbA5.TabStop = true;
            this.rbA5.Text = "A5";
            this.rbA5.UseVisualStyleBackColor = true;
            // 
            // rbA4
            // 
            this.rbA4.AutoSize = true;
            this.rbA4.Location = new System.Drawing.Point(16, 24);
            this.rbA4.Name = "rbA4";
            this.rbA4.Size = new System.Drawing.Size(38, 17);
            this.rbA4.TabIndex = 7;
            this.rbA4.TabStop = true;
            this.rbA4.Text = "A4";
            this.rbA4.UseVisualStyleBackColor = true;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Location = new System.Drawing.Point(76, 20);
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Size = new System.Drawing.Size(60, 23);
            this.cmdPreview.TabIndex = 3;
            this.cmdPreview.Text = "Preview";
            this.cmdPreview.UseVisualStyleBackColor = true;
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
            // 
            // cmdListeaza
            // 
            this.cmdListeaza.Location = new System.Drawing.Point(76, 48);
            this.cmdListeaza.Name = "cmdListeaza";
            this.cmdListeaza.Size = new System.Drawing.Size(60, 23);
            this.cmdListeaza.TabIndex = 4;
            this.cmdListeaza.Text = "Listează";
            this.cmdListeaza.UseVisualStyleBackColor = true;
            this.cmdListeaza.Click += new System.EventHandler(this.cmdListeaza_Click);
            // 
            // cmdIncarca
            // 
            this.cmdIncarca.Location = new System.Drawing.Point(140, 48);
            this.cmdIncarca.Name = "cmdIncarca";
            this.cmdIncarca.Size = new System.Drawing.Size(60, 23);
            this.cmdIncarca.TabIndex = 6;
            this.cmdIncarca.Text = "Încarcă";
            this.cmdIncarca.UseVisualStyleBackColor = true;
            this.cmdIncarca.Click += new System.EventHandler(this.cmdIncarca_Click);
            // 
            // cmdSalveaza
            // 
            this.cmdSalveaza.Location = new System.Drawing.Point(140, 20);
            this.cmdSalveaza.Name = "cmdSalveaza";
            this.cmdSalveaza.Size = new System.Drawing.Size(60, 23);
            this.cmdSalveaza.TabIndex = 5;
            this.cmdSalveaza.Text = "Salvează";
            this.cmdSalveaza.UseVisualStyleBackColor = true;
            this.cmdSalveaza.Click += new System.EventHandler(this.cmdSalveaza_Click);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.DefaultExt = "fe";
            this.dlgOpenFile.Filter = "Date Facturi files|*.df";
            this.dlgOpenFile.Title = "Incarca datele formularelor din ...";
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.DefaultExt = "fe";
            this.dlgSaveFile.Filter = "Date Facturi files|*.df";
            this.dlgSaveFile.Title = "Salveaza datele din formulare";
            // 
            // cntMnuSpecial
            // 
            this.cntMnuSpecial.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTotaluri,
            this.mnuAjutor});
            this.cntMnuSpecial.Name = "cntMnuEticheta";
            this.cntMnuSpecial.Size = new System.Drawing.Size(175, 48);
            this.cntMnuSpecial.Opening += new System.ComponentModel.CancelEventHandler(this.cntMnuSpecial_Opening);
            // 
            // mnuTotaluri
            // 
            this.mnuTotaluri.Name = "mnuTotaluri";
            this.mnuTotaluri.Size = new System.Drawing.Size(174, 22);
            this.mnuTotaluri.Text = "Calculeaza Totaluri";
            this.mnuTotaluri.Click += new System.EventHandler(this.mnuTotaluri_Click);
            // 
            // mnuAjutor
            // 
            this.mnuAjutor.Name = "mnuAjutor";
            this.mnuAjutor.Size = new System.Drawing.Size(174, 22);
            this.mnuAjutor.Text = "Ajutor";
            this.mnuAjutor.Click += new System.EventHandler(this.mnuAjutor_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdSpecial);
            this.groupBox2.Location = new System.Drawing.Point(527, 560);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(244, 44);
            this.groupBox2.TabIndex = 191;
            this.groupBox2.TabStop = false;
            // 
            // cmdSpecial
            // 
            this.cmdSpecial.Location = new System.Drawing.Point(84, 16);
            this.cmdSpecial.Name = "cmdSpecial";
            this.cmdSpecial.Size = new System.Drawing.Size(76, 23);
            this.cmdSpecial.TabIndex = 0;
            this.cmdSpecial.Text = "Special";
            this.cmdSpecial.UseVisualStyleBackColor = true;
            this.cmdSpecial.Click += new System.EventHandler(this.cmdSpecial_Click);
            this.cmdSpecial.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmdSpecial_MouseClick);
            // 
            // ttipJudetul
            // 
            this.ttipJudetul.ShowAlways = true;
            this.ttipJudetul.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(383, 564);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(19, 13);
            this.label35.TabIndex = 193;
            this.label35.Text = "nr.";
            // 
            // txtDAutoNr
            // 
            this.txtDAutoNr.Location = new System.Drawing.Point(407, 560);
            this.txtDAutoNr.Name = "txtDAutoNr";
            this.txtDAutoNr.Size = new System.Drawing.Size(108, 20);
            this.txtDAutoNr.TabIndex = 107;
            // 
            // cmbFJudetul
            // 
            this.cmbFJudetul.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFJudetul.FormattingEnabled = true;
            this.cmbFJudetul.Items.AddRange(new object[] {
            "Alba",
            "Arad",
            "Argeș",
            "Bacău",
            "Bihor",
            "Bistrița-Năsăud",
            "Botoșani",
            "Brașov",
            "Brăila",
            "București",
            "Buzău",
            "Caraș-Severin",
            "Călărași",
            "Cluj",
            "Constanța",
            "Covasna",
            "Dâmbovița",
            "Dolj",
            "Galați",
            "Giurgiu",
            "Gorj",
            "Harghita",
            "Hunedoara",
            "Iași",
            "Ialomița",
            "Ilfov",
            "Maramureș",
            "Mehedinți",
            "Mureș",
            "Neamț",
            "Olt",
            "Prahova",
            "Satu Mare",
            "Sălaj",
            "Sibiu",
            "Suceava",
            "Teleorman",
            "Timiș",
            "Tulcea",
            "Vâlcea",
            "Vaslui",
            "Vrancea"});
            this.cmbFJudetul.Location = new System.Drawing.Point(59, 128);
            this.cmbFJudetul.Name = "cmbFJudetul";
            this.cmbFJudetul.Size = new System.Drawing.Size(121, 21);
            this.cmbFJudetul.Sorted = true;
            this.cmbFJudetul.TabIndex = 200;
            // 
            // txtFAdresa
            // 
            this.txtFAdresa.Location = new System.Drawing.Point(59, 104);
            this.txtFAdresa.Name = "txtFAdresa";
            this.txtFAdresa.Size = new System.Drawing.Size(200, 20);
            this.txtFAdresa.TabIndex = 198;
            // 
            // txtFCUI
            // 
            this.txtFCUI.Location = new System.Drawing.Point(60, 56);
            this.txtFCUI.Name = "txtFCUI";
            this.txtFCUI.Size = new System.Drawing.Size(116, 20);
            this.txtFCUI.TabIndex = 196;
            // 
            // txtFORC
            // 
            this.txtFORC.Location = new System.Drawing.Point(60, 32);
            this.txtFORC.Name = "txtFORC";
            this.txtFORC.Size = new System.Drawing.Size(116, 20);
            this.txtFORC.TabIndex = 195;
            // 
            // txtFDenumire
            // 
            this.txtFDenumire.Location = new System.Drawing.Point(60, 8);
            this.txtFDenumire.Name = "txtFDenumire";
            this.txtFDenumire.Size = new System.Drawing.Size(200, 20);
            this.txtFDenumire.TabIndex = 194;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 132);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(44, 13);
            this.label36.TabIndex = 203;
            this.label36.Text = "Județul:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(11, 108);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(43, 13);
            this.label37.TabIndex = 202;
            this.label37.Text = "Adresa:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(27, 60);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(28, 13);
            this.label38.TabIndex = 201;
            this.label38.Text = "CUI:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(22, 36);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(33, 13);
            this.label39.TabIndex = 199;
            this.label39.Text = "ORC:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 12);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(47, 13);
            this.label40.TabIndex = 197;
            this.label40.Text = "Furnizor:";
            // 
            // txtFCapital
            // 
            this.txtFCapital.Location = new System.Drawing.Point(60, 80);
            this.txtFCapital.Name = "txtFCapital";
            this.txtFCapital.Size = new System.Drawing.Size(116, 20);
            this.txtFCapital.TabIndex = 204;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(13, 84);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(42, 13);
            this.label33.TabIndex = 205;
            this.label33.Text = "Capital:";
            // 
            // txtNrAviz
            // 
            this.txtNrAviz.Location = new System.Drawing.Point(362, 148);
            this.txtNrAviz.Name = "txtNrAviz";
            this.txtNrAviz.Size = new System.Drawing.Size(120, 20);
            this.txtNrAviz.TabIndex = 206;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(303, 152);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(46, 13);
            this.label34.TabIndex = 207;
            this.label34.Text = "Nr. aviz:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(448, 180);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(15, 13);
            this.label41.TabIndex = 208;
            this.label41.Text = "%";
            // 
            // browser
            // 
            this.browser.Location = new System.Drawing.Point(786, 8);
            this.browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.browser.Name = "browser";
            this.browser.ScrollBarsEnabled = false;
            this.browser.Size = new System.Drawing.Size(145, 596);
            this.browser.TabIndex = 209;
            this.browser.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // browser_timer
            // 
            this.browser_timer.Enabled = true;
            this.browser_timer.Interval = 120000;
            this.browser_timer.Tick += new System.EventHandler(this.browser_timer_Tick);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(200, 300);
            for (int i = 0; i < totalRows; i++)
            {
                this.panel1.Controls.Add(this.lblNrCurent[i]);
                this.panel1.Controls.Add(this.txtExplicatie[i]);
                this.panel1.Controls.Add(this.txtUM[i]);
                this.panel1.Controls.Add(this.txtCantitate[i]);
                this.panel1.Controls.Add(this.txtPU[i]);
                this.panel1.Controls.Add(this.txtValoare[i]);
                this.panel1.Controls.Add(this.txtTVA[i]);
                this.panel1.Controls.Add(this.chkSubtotal[i]);
            }
            this.panel1.Location = new System.Drawing.Point(3, 220);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(777, 285);
            this.panel1.TabIndex = 210;
            // 
            // Randurile facturii
            // 
            for (int i = 0; i < totalRows; i++)
            {
                int y = i * 24;

                this.lblNrCurent[i].Location = new System.Drawing.Point(3, y + 4);
                this.lblNrCurent[i].Name = "lblNrCurent" + i;
                this.lblNrCurent[i].Size = new System.Drawing.Size(19, 13);
                this.lblNrCurent[i].TabIndex = 215;
                this.lblNrCurent[i].Text = (i + 1).ToString();
                this.lblNrCurent[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;

                this.txtExplicatie[i].Location = new System.Drawing.Point(22, y);
                this.txtExplicatie[i].Name = "txtExplicatie" + i;
                this.txtExplicatie[i].Size = new System.Drawing.Size(426, 20);
                this.txtExplicatie[i].TabIndex = 13;

                this.txtUM[i].Location = new System.Drawing.Point(452, y);
                this.txtUM[i].Name = "txtUM" + i;
                this.txtUM[i].Size = new System.Drawing.Size(32, 20);
                this.txtUM[i].TabIndex = 14;
                this.txtUM[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

                this.txtCantitate[i].Location = new System.Drawing.Point(488, y);
                this.txtCantitate[i].Name = "txtCantitate" + i;
                this.txtCantitate[i].Size = new System.Drawing.Size(32, 20);
                this.txtCantitate[i].TabIndex = 211;
                this.txtCantitate[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

                this.txtPU[i].Location = new System.Drawing.Point(524, y);
                this.txtPU[i].Name = "txtPU" + i;
                this.txtPU[i].Size = new System.Drawing.Size(64, 20);
                this.txtPU[i].TabIndex = 212;
                this.txtPU[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

                this.txtValoare[i].Location = new System.Drawing.Point(592, y);
                this.txtValoare[i].Name = "txtValoare" + i;
                this.txtValoare[i].Size = new System.Drawing.Size(64, 20);
                this.txtValoare[i].TabIndex = 213;
                this.txtValoare[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

                this.txtTVA[i].Location = new System.Drawing.Point(660, y);
                this.txtTVA[i].Name = "txtTVA" + i;
                this.txtTVA[i].Size = new System.Drawing.Size(44, 20);
                this.txtTVA[i].TabIndex = 214;
                this.txtTVA[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

                this.chkSubtotal[i].AutoSize = true;
                this.chkSubtotal[i].Location = new System.Drawing.Point(734, y + 4);
                this.chkSubtotal[i].Name = "chkSubtotal" + i;
                this.chkSubtotal[i].Size = new System.Drawing.Size(15, 14);
                this.chkSubtotal[i].TabIndex = 211;
                this.chkSubtotal[i].UseVisualStyleBackColor = true;
                // primul rand nu poate fi subtotal
                if (i == 0)
                {
                    this.chkSubtotal[i].Visible = false;
                }
            }
            // 
            // FacturiLite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(936, 609);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.browser);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.txtNrAviz);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.txtFCapital);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.txtFCUI);
            this.Controls.Add(this.txtFORC);
            this.Controls.Add(this.cmbFJudetul);
            this.Controls.Add(this.txtFAdresa);
            this.Controls.Add(this.txtFDenumire);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtDAutoNr);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.txtTotalTVA);
            this.Controls.Add(this.txtTotalValoare);
            this.Controls.Add(this.txtBCont);
            this.Controls.Add(this.txtBBanca);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtDOra);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtCotaTVA);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.dtpDEXpediat);
            this.Controls.Add(this.txtDAuto);
            this.Controls.Add(this.txtEliberat);
            this.Controls.Add(this.txtDCINr);
            this.Controls.Add(this.txtDCiSeria);
            this.Controls.Add(this.txtDNume);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtUCNP);
            this.Controls.Add(this.txtUCI);
            this.Controls.Add(this.txtUPrenume);
            this.Controls.Add(this.txtUNume);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbBJudetul);
            this.Controls.Add(this.dtpDataFactura);
            this.Controls.Add(this.txtBAdresa);
            this.Controls.Add(this.txtBCUI);
            this.Controls.Add(this.txtBORC);
            this.Controls.Add(this.txtBDenumire);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNrFactura);
            this.Controls.Add(this.txtFCont);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFBanca);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.Name = "FacturiLite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TallaVia Facturi Lite 0.2.1";
            this.Load += new System.EventHandler(this.FacturiLite_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FacturiLite_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cntMnuSpecial.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
       
        #region Salvarea, Incarcarea si Initializarea Datelor Introduse

        

        /// <summary>
        /// Copies the form into `date` and serializes it as XML to the chosen file. The last folder
        /// is remembered in setari.initialDirectory only after the write succeeds, and persists
        /// through setari.xml at closing. Any exception in the flow shows a single error message.
        /// </summary>
        private void cmdSalveaza_Click(object sender, System.EventArgs e)
        {
            try
            {
                dlgSaveFile.InitialDirectory = setari.initialDirectory;
                DialogResult result = dlgSaveFile.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string nume = dlgSaveFile.FileName;
                    // File names of three characters or fewer are rejected with a warning and
                    // nothing is written.
                    if (nume.Length > 3)
                    {
                        // Must run before serializing, otherwise the file would hold the values
                        // from the last copy instead of what is on screen.
                        PreiaDate();
                        XmlSerializer serializer = new XmlSerializer(typeof(DateFacturiLite));
                        TextWriter writer = new StreamWriter(nume);

                        serializer.Serialize(writer, date);
                        writer.Close();
                        setari.initialDirectory = Path.GetDirectoryName(nume);
                    }
                    else
                    {
                        MessageBox.Show("Numele fisierului e prea scurt!", "Salvarea datelor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            }
            catch (System.Exception)
            {
                MessageBox.Show("Nu pot salva datele!", "Salvarea datelor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Copies every field of the form into `date`. Dates are stored as the picker text, which
        /// the designer sets to dd.MM.yyyy, so IncarcaDate can parse them back with
        /// DateTools.ParseDDLLAAAA.
        /// </summary>
        private void PreiaDate()
        {
            this.date.fDenumire = this.txtFDenumire.Text;
            this.date.fORC = this.txtFORC.Text;
            this.date.fCUI = this.txtFCUI.Text;
            this.date.fCapital = this.txtFCapital.Text;
            this.date.fAdresa = this.txtFAdresa.Text;
            this.date.fJudetul = this.cmbFJudetul.Text;
            this.date.fBanca = this.txtFBanca.Text;
            this.date.fCont = this.txtFCont.Text;
            this.date.nrFactura = this.txtNrFactura.Text;
            this.date.dataFactura = this.dtpDataFactura.Text;
            this.date.nrAviz = this.txtNrAviz.Text;
            this.date.cotaTVA = this.txtCotaTVA.Text;
            this.date.bDenumire = this.txtBDenumire.Text;
            this.date.bORC = this.txtBORC.Text;
            this.date.bCUI = this.txtBCUI.Text;
            this.date.bAdresa = this.txtBAdresa.Text;
            this.date.bJudetul = this.cmbBJudetul.Text;
            this.date.bBanca = this.txtBBanca.Text;
            this.date.bCont = this.txtBCont.Text;
            
            // Writes all 49 rows, empty ones included, so a saved file always carries totalRows
            // entries per column.
            for (int i = 0; i < totalRows; i++)
            {
                this.date.explicatii[i]=this.txtExplicatie[i].Text;
                this.date.um[i] = this.txtUM[i].Text;
                this.date.cantitatea[i] = this.txtCantitate[i].Text;
                this.date.pu[i] = this.txtPU[i].Text;
                this.date.valoarea[i] = this.txtValoare[i].Text;
                this.date.tva[i] = this.txtTVA[i].Text;

                // Row 0 is copied too, although its checkbox is hidden and stays unchecked unless
                // a loaded file sets it.
                this.date.subtotal[i] = this.chkSubtotal[i].Checked;
            }
            this.date.totalValoare = this.txtTotalValoare.Text;
            this.date.totalTVA = this.txtTotalTVA.Text;
            this.date.total = this.txtTotal.Text;

            this.date.uNumele = this.txtUNume.Text;
            this.date.uPrenumele = this.txtUPrenume.Text;
            this.date.uCI = this.txtUCI.Text ;
            this.date.uCNP = this.txtUCNP.Text ;
            
            this.date.dNumele = this.txtDNume.Text ;
            this.date.dCISeria = this.txtDCiSeria.Text ;
            this.date.dCINr = this.txtDCINr.Text ;
            this.date.dCIEliberat = this.txtEliberat.Text ;
            this.date.dAuto = this.txtDAuto.Text ;
            this.date.dAutoNr = this.txtDAutoNr.Text ;
            this.date.dDataExpedierii = this.dtpDEXpediat.Text ;
            this.date.dOra = this.txtDOra.Text ;
        }

        /// <summary>
        /// The exact mirror of PreiaDate: every field it reads is written back to its control,
        /// including the hidden row 0 checkbox.
        /// </summary>
        private void IncarcaDate()
        {
            this.txtFDenumire.Text = this.date.fDenumire;
            this.txtFORC.Text = this.date.fORC;
            this.txtFCUI.Text = this.date.fCUI;
            this.txtFCapital.Text = this.date.fCapital;
            this.txtFAdresa.Text = this.date.fAdresa;
            this.cmbFJudetul.Text = this.date.fJudetul;
            this.txtFBanca.Text = this.date.fBanca;
            this.txtFCont.Text = this.date.fCont;
            this.txtNrFactura.Text = this.date.nrFactura;
            // The stored text is turned back into a DateTime for the picker; the picker then shows
            // it in its dd.MM.yyyy format.
            this.dtpDataFactura.Value = DateTools.ParseDDLLAAAA(this.date.dataFactura);

            this.txtNrAviz.Text = this.date.nrAviz;
            this.txtCotaTVA.Text = this.date.cotaTVA;
            this.txtBDenumire.Text = this.date.bDenumire;
            this.txtBORC.Text = this.date.bORC;
            this.txtBCUI.Text = this.date.bCUI;
            this.txtBAdresa.Text = this.date.bAdresa;
            this.cmbBJudetul.Text = this.date.bJudetul;
            this.txtBBanca.Text = this.date.bBanca;
            this.txtBCont.Text = this.date.bCont;

            // Reads indexes 0 to totalRows - 1 from each loaded array, which is why a loaded file
            // needs at least that many entries per array.
            for (int i = 0; i < totalRows; i++)
            {
                this.txtExplicatie[i].Text = this.date.explicatii[i];
                this.txtUM[i].Text = this.date.um[i];
                this.txtCantitate[i].Text = this.date.cantitatea[i];
                this.txtPU[i].Text = this.date.pu[i];
                this.txtValoare[i].Text = this.date.valoarea[i];
                this.txtTVA[i].Text = this.date.tva[i];

                this.chkSubtotal[i].Checked = this.date.subtotal[i];
            }

            this.txtTotalValoare.Text = this.date.totalValoare;
            this.txtTotalTVA.Text = this.date.totalTVA;
            this.txtTotal.Text = this.date.total;

            txtUNume.Text = this.date.uNumele ;
            txtUPrenume.Text = this.date.uPrenumele ;
            txtUCI.Text  = this.date.uCI ;
            txtUCNP.Text  = this.date.uCNP ;
                        
            txtDNume.Text = this.date.dNumele;
            txtDCiSeria.Text = this.date.dCISeria;
            txtDCINr.Text = this.date.dCINr ;
            txtEliberat.Text = this.date.dCIEliberat ;
            txtDAuto.Text = this.date.dAuto ;
            this.txtDAutoNr.Text = this.date.dAutoNr ;
            dtpDEXpediat.Value = DateTools.ParseDDLLAAAA(this.date.dDataExpedierii) ;
            txtDOra.Text = this.date.dOra ;
        }

        /// <summary>
        /// Deserializes a DateFacturiLite from the chosen file and pushes it into the controls.
        /// `date` is assigned only after Deserialize returns, so a parse failure leaves the
        /// previous data in place and shows the error message.
        /// </summary>
        private void cmdIncarca_Click(object sender, System.EventArgs e)
        {
            try
            {
                dlgOpenFile.InitialDirectory = setari.initialDirectory;
                DialogResult result = dlgOpenFile.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string nume = dlgOpenFile.FileName;
                    // Here the name must exceed four characters, one more than when saving.
                    if (nume.Length > 4)
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(DateFacturiLite));
                        FileStream file1 = new FileStream(nume, FileMode.Open, FileAccess.Read);
                        XmlReaderSettings xmlSettings = new XmlReaderSettings();
                        // Same reader settings as for setari.xml: DTDs skipped and no resolver.
                        xmlSettings.DtdProcessing = DtdProcessing.Ignore;
                        xmlSettings.XmlResolver = null;
                        try
                        {
                            this.date = (DateFacturiLite)serializer.Deserialize(XmlReader.Create(file1, xmlSettings));
                        }
                        finally
                        {
                            file1.Close();
                        }

                        // Runs after the stream is closed; the folder is remembered only once the
                        // controls are filled.
                        IncarcaDate();
                        setari.initialDirectory = Path.GetDirectoryName(nume);
                    }
                }

            }
            catch (System.Exception)
            {
                MessageBox.Show("Nu pot incarca datele! Verificati fisierul sursa!", "Incarcarea datelor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        
		#region Preluarea si salvarea datelor despre printare
		
        /// <summary>
        /// tipPagina true means A4 and false means A5; both buttons are set so exactly one ends up
        /// checked.
        /// </summary>
        private void IncarcaMargini()
        {
            rbA4.Checked = setari.tipPagina;
            rbA5.Checked = !setari.tipPagina;
        }

        /// <summary>
        /// Saves the settings, including myID and the last folder, when PreiaMargini returns true;
        /// a false result cancels the closing. As shown, PreiaMargini always returns true.
        /// </summary>
        private void FacturiLite_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (PreiaMargini())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Setari));
                TextWriter writer = new StreamWriter(Application.StartupPath + "\\setari.xml");
                serializer.Serialize(writer, setari);
                writer.Close();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reads the page size back into setari. Print, preview and closing all proceed only on a
        /// true result.
        /// </summary>
        private bool PreiaMargini()
        {
            this.setari.tipPagina = rbA4.Checked;
            return true;
        }
		#endregion
        
		#region Printarea Formularului

		/// <summary>
		/// PreiaDate and PreiaMargini run first so the engine gets the current form contents and
		/// page size.
		/// </summary>
		private void cmdListeaza_Click(object sender, System.EventArgs e)
		{
			PreiaDate();
            if (PreiaMargini())
            {
                // The third argument is false for printing and true for preview; everything else
                // matches cmdPreview_Click.
                FacturiEngine.ListeazaFacturaLitev2(this.date, this.setari.tipPagina, false, nfiForPrinting);
            }
        }

        /// <summary>
        /// Same sequence as cmdListeaza_Click, with the preview flag set.
        /// </summary>
        private void cmdPreview_Click(object sender, System.EventArgs e)
        {
            PreiaDate();
            if (PreiaMargini())
            {
                FacturiEngine.ListeazaFacturaLitev2(this.date, this.setari.tipPagina, true, nfiForPrinting);
            }
        }

        #endregion
        
		#region Meniul Special
		
        /// <summary>
        /// Both Click and MouseClick are wired to cmdSpecial; the menu is opened from this handler.
        /// </summary>
        private void cmdSpecial_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // e.X and e.Y are relative to cmdSpecial, so the menu opens where the button was clicked.
            this.cntMnuSpecial.Show(this.cmdSpecial, new Point(e.X, e.Y));
        }

        /// <summary>
        /// Writes the VAT text into row randCurent and marks it as a subtotal. The loop starts at
        /// 1, so row 0 or an index of totalRows or more changes nothing; for randCurent 3 only
        /// txtTVA[3] and chkSubtotal[3] change.
        /// </summary>
        private void setSubtotal(int randCurent, string tva)
        {
            for (int i = 1; i < totalRows; i++)
            {
                if (randCurent == i)
                {
                    this.txtTVA[i].Text = tva;
                    this.chkSubtotal[i].Checked = true;
                }
            }
        }

        /// <summary>
        /// Sums value and VAT over rows whose subtotal box is unchecked, so subtotal rows are not
        /// counted twice. Example: rows 0 and 1 with values 100 and 50 and VAT 19 and 9.5, plus row
        /// 2 checked as a 150 / 28.5 subtotal, give 150, 28.5 and 178.5.
        /// </summary>
        public void calculeazaTotaluri()
        {
            decimal valoareTotala = 0;
            decimal tvaTotal = 0;

            for (int i = 0; i < totalRows; i++)
            {
                if (!chkSubtotal[i].Checked)
                {
                    valoareTotala += FacturiEngine.evalueazaDecimal(this.txtValoare[i].Text);
                    tvaTotal += FacturiEngine.evalueazaDecimal(this.txtTVA[i].Text);
                }
            }

            // The grand total is the value total plus the VAT total; all three are formatted with
            // nfi.
            this.txtTotalValoare.Text = FacturiEngine.formateazaDecimal(valoareTotala, nfi, false);
            this.txtTotalTVA.Text = FacturiEngine.formateazaDecimal(tvaTotal, nfi, false);
            this.txtTotal.Text = FacturiEngine.formateazaDecimal(valoareTotala + tvaTotal, nfi, false);

        }

        #endregion

        #region Menu Items
        private void mnuTotaluri_Click(object sender, System.EventArgs e)
        {
            calculeazaTotaluri();
        }

        #endregion

        #region Rezerve
        private void cmdSpecial_Click(object sender, System.EventArgs e)
        {
		}

        private void FacturiLite_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The timer interval is 120000 ms, so the browser panel reloads every two minutes while
        /// the form is open.
        /// </summary>
        private void browser_timer_Tick(object sender, EventArgs e)
        {
            browser.Refresh();
        }
        #endregion

        private void cntMnuSpecial_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// The help window is modeless and owned by this form, so it stays above it and closes with
        /// it.
        /// </summary>
        private void mnuAjutor_Click(object sender, EventArgs e)
        {
            Ajutor frm = new Ajutor();
            frm.Show(this);
        }






    }
}
