namespace Wortuhr
{
    partial class ScreenSaverForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die zu verwendenden Buchstaben als Array
        /// </summary>
        string[] text =
{
    "E", "S", "L", "W", "A", "R", "I", "S", "T", "O", "X", 
    "E", "G", "L", "E", "I", "C", "H", "S", "X", "K", "U", "R", "Z",
    "G", "E", "R", "A", "D", "E", "H", "G", "E", "N", "A", "U", "D", "R", "E", "I", "V", "I", "E", "R", 
    "T", "E", "L", "Q", "Z", "E", "H", "N", "V", "Z", "W", "A", "N", "Z", "I", "G", "N", "A", "C", "H",
    "V", "H", "A", "L", "B","V", "O", "R", "D", "R", "E", "I", "N", "S", "I","E", "B", "E", "N", "T", "E", "L",
    "F", "Ü", "N", "F", "J", "Z", "W", "Ö", "L", "F", "V", "I", "E", "R", "Z", "W", "E", "I", "A", "C", "H", "T",
    "M", "N", "E", "U", "N", "G", "S", "E", "C", "H", "S", "Y", "Z", "E", "H", "N", "F", "U", "H", "R",
    "A", "V", "O", "R", "N", "A", "C", "H", "T", "S", "M","I", "T", "T", "A", "G"
};
    /// <summary>
    /// Das die Buchstaben darstellende Label-Array
    /// </summary>
    public System.Windows.Forms.Label[] lbls = new System.Windows.Forms.Label[144];
    public System.Windows.Forms.Label[] lblsminute = new System.Windows.Forms.Label[4];
    System.Drawing.Point MouseXY;

     
    public System.Drawing.Color buchstabenfarbe_aktiv;
    public System.Drawing.Color buchstabenfarbe_inaktiv;
    public System.Drawing.Color hintergrundfarbe;

        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Int, welcher angibt, auf welchem Screen der Screensaver angezeigt wird.
        /// </summary>
        private int ScreenNumber;

        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.PictureBox pictureBox1;


        /// <summary>
        /// Bereinigen aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 175);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 84);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // ScreenSaverForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            if (SubKeyExist("SOFTWARE\\Wortuhr"))
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Wortuhr"))
                    this.BackColor = System.Drawing.ColorTranslator.FromWin32(System.Convert.ToInt32(key.GetValue("Hintergrundfarbe")));
            }
            else
            {
                this.BackColor = System.Drawing.Color.Black;
            }
            this.ClientSize = new System.Drawing.Size(750, 538);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScreenSaverForm";
            this.Text = "ScreenSaver";
            this.Load += new System.EventHandler(this.ScreenSaverForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScreenSaverForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseEvent);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseEvent);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
