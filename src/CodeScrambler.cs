/*
 * Replaces a typed password with random characters of the same kinds, one character at a time,
 * using a cryptographic random generator. InitializeComponent builds the fixed-size window and
 * wires the button's Click to updateButton_Click. That handler reads the text box and writes the
 * new string to the result label.
 */
namespace WindowsFormsApplication2 {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Security.Cryptography;


    public class CodeScrambler : Form {
        //declare variabels
        private IContainer components;
        private Label label1;
        private TextBox adgangskodeFelt;
        private Button updateButton;
        private Label Resultat;

        /// <summary>
        /// One generator is shared by all instances, and each output character uses one byte from
        /// it.
        /// </summary>
        private static RNGCryptoServiceProvider cryptomizer = new RNGCryptoServiceProvider();

        public CodeScrambler() {
            InitializeComponent();
        }


        private void updateButton_Click(object sender, EventArgs e) {
            //declare strings.
            string password = this.adgangskodeFelt.Text;
            string newPW = "";

            //Declare array.
            byte[] secret = new byte[1];

            // The output keeps the input's length and its pattern of character kinds; e.g. "Ab1!"
            // gives an uppercase letter, a lowercase letter, a digit, then one of the seven listed
            // codes.
            foreach (char l in password) {
                if (Char.IsDigit(l)) {//if password contains a number.
                    //danner en tilfældig kode ud fra tabellen herunder.
                    cryptomizer.GetBytes(secret);
                    int[] decimals = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                    newPW = newPW + decimals[secret[0] % decimals.Length];
                }
                else if (Char.IsLetter(l) && Char.IsUpper(l)) {//if password contains uppercase letter.
                    cryptomizer.GetBytes(secret);
                    // The byte modulo 26 picks an offset from 'A'; a byte of 200 gives 200 % 26 =
                    // 18, and 65 + 18 = 83, which is 'S'.
                    newPW = newPW + Convert.ToChar(65 + (secret[0] % 26)).ToString();
                }
                else if (Char.IsLetter(l) && Char.IsLower(l)) {//if password contains lowercase letter
                    cryptomizer.GetBytes(secret);
                    newPW = newPW + Convert.ToChar(97 + (secret[0] % 26)).ToString();
                }
                else {
                    // Anything that is not a digit or a cased letter lands here, including spaces
                    // and letters without case.
                    cryptomizer.GetBytes(secret);
                    int[] specialC = { 33, 35, 36, 37, 44, 46, 64 };
                    newPW = newPW + Convert.ToChar(specialC[secret[0] % specialC.Length]).ToString();
                }
            }

            //set resultat label
            if (password == "") {
                // An empty input leaves newPW empty, so the label goes back to its startup text
                // instead of going blank.
                newPW = "CodeScrambler 0.1";
            }
            Resultat.Text = newPW;
            Resultat.TextAlign = ContentAlignment.MiddleCenter;
            }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }





        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CodeScrambler));
            this.label1 = new Label();
            this.adgangskodeFelt = new TextBox();
            this.updateButton = new Button();
            this.Resultat = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.ForeColor = SystemColors.ButtonFace;
            this.label1.Location = new Point(12, 105);
            this.label1.Name = "label1";
            this.label1.Size = new Size(460, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Indsæt adgangskode der skal opdateres.";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // adgangskodeFelt
            // 
            this.adgangskodeFelt.Location = new Point(121, 127);
            this.adgangskodeFelt.Name = "adgangskodeFelt";
            this.adgangskodeFelt.Size = new Size(239, 20);
            this.adgangskodeFelt.TabIndex = 1;
            this.adgangskodeFelt.UseSystemPasswordChar = true;
            // 
            // updateButton
            // 
            this.updateButton.Location = new Point(121, 155);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new Size(239, 34);
            this.updateButton.TabIndex = 2;
            this.updateButton.Text = "Opdater!";
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += updateButton_Click;
            // 
            // Resultat
            // 
            this.Resultat.Font = new Font("Consolas", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Resultat.ForeColor = SystemColors.ButtonHighlight;
            this.Resultat.Location = new Point(15, 71);
            this.Resultat.Name = "Resultat";
            this.Resultat.Size = new Size(457, 24);
            this.Resultat.TabIndex = 3;
            this.Resultat.Text = "CodeScrambler 0.1";
            this.Resultat.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CodeScrambler
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(484, 261);
            this.Controls.Add(this.Resultat);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.adgangskodeFelt);
            this.Controls.Add(this.label1);
            this.ForeColor = SystemColors.ControlText;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(500, 300);
            this.MinimumSize = new Size(500, 300);
            this.Name = "CodeScrambler";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CodeScrambler";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
