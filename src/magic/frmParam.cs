/*
 * Edits the service's listening port, its list of authorised addresses and a hidden check box. The
 * values are read from Properties.Settings.Default when the form loads and written back when it
 * closes. Load triggers LoadSettings and FormClosing triggers SaveSettings, so every way of
 * closing the dialog saves, btnClose included. The list box is the only working copy of the
 * addresses. The add and file-load handlers append to it and then call RemoveDuplicates, which
 * copies the items out, passes them through GetDistinct and refills the box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace magic
{

    /// <summary>
    /// Formulaire de paramétrage.
    /// </summary>
    public class frmParam : Form
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private IContainer components = null;

        private TextBox txtPort;
        private Label lblPort;
        private GroupBox grpIpAuth;
        private ListBox lstIp;
        private Panel pnlIp;
        /// <summary>
        /// The four masked boxes each hold one part of an address, and btnAdd_Click passes their
        /// text to its format in the order txtIp1 to txtIp4.
        /// </summary>
        private MaskedTextBox txtIp1;
        private MaskedTextBox txtIp3;
        private MaskedTextBox txtIp2;
        private MaskedTextBox txtIp4;
        private Button btnAdd;
        private Button btnClear;
        private Button btnRemove;
        private Button btnClose;
        private Button btnLoad;
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Created checked and never made visible, so the user cannot change it; LoadSettings sets
        /// it from the stored value, and SaveSettings writes that value back unchanged.
        /// </summary>
        private CheckBox chkSimulFoin;

        // ************************************ Constructeur ******************************/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmParam()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
        }

        /// <summary>
        /// Summary da'écriture dans le fichier de configuration
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveSettings()
        {
            // Any text Convert.ToInt32 rejects, such as an empty box or "abc", falls back to 8007;
            // text such as "99999" is stored unchanged.
            try
            {
                Properties.Settings.Default.PortNumber = Convert.ToInt32(txtPort.Text);
            }
            catch
            {
                Properties.Settings.Default.PortNumber = 8007;
            }
            // Clearing first makes the stored collection an exact copy of the list box, so
            // removals and Clear in the dialog are saved too.
            Properties.Settings.Default.ListeIpAuth.Clear();
            foreach (object s in lstIp.Items)
            {
                Properties.Settings.Default.ListeIpAuth.Add(s.ToString());
            }
            Properties.Settings.Default.SimulFoin = chkSimulFoin.Checked;
            // Without Save the assigned values would last only for the current run.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Chargement des valeurs par défaut du fichier de config
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSettings()
        {
            try
            {
                txtPort.Text = Properties.Settings.Default.PortNumber.ToString();
                // Stored entries are appended to whatever the list already holds and
                // RemoveDuplicates is not called here, so any duplicates in the stored collection
                // remain until the next add or file load.
                foreach (string s in Properties.Settings.Default.ListeIpAuth)
                {
                    lstIp.Items.Add(s);
                }
                chkSimulFoin.Checked = Properties.Settings.Default.SimulFoin;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Lors de la fermeture du formulaire
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmParam_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Lors du chargement du formulaire
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmParam_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        #region IHM

        /// <summary>
        /// Evènement Bouton chargement des adresses
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The four parts are joined through a format from the string table. The result is
            // added only if it matches a second pattern from that table; otherwise a warning box
            // is shown and the list is left unchanged.
            var s =
                string.Format(
                              StringTable.StringTable
                                  .j7cFayxxk(0),
                              txtIp1.Text,
                              txtIp2.Text,
                              txtIp3.Text,
                              txtIp4.Text);
            if (Regex.IsMatch(s,
                              StringTable.StringTable
                                  .j7cFayxxk(34)))
            {
                lstIp.Items.Add(s);
                // Rebuilding after each add drops the new entry again if that address was already
                // listed.
                RemoveDuplicates();
            }
            else
            {
                MessageBox.Show(StringTable.StringTable
                                    .j7cFayxxk(176), StringTable.StringTable
                                                         .j7cFayxxk(222),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Evènement Bouton Effacer
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClear_Click(object sender, EventArgs e)
        {
            lstIp.Items.Clear();
        }

        /// <summary>
        ///Evènement Bouton enlever un item de la liste
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and RemoveAt(-1) would throw, so the
            // button then does nothing.
            if (lstIp.SelectedIndex != -1)
            {
                lstIp.Items.RemoveAt(lstIp.SelectedIndex);
            }
        }

        /// <summary>
        ///Evènement Bouton fermer
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves the settings before the form goes away.
            this.Close();
            this.Dispose();
        }
        #endregion

        /// <summary>
        /// Supprime les doublons de la liste
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveDuplicates()
        {
            try
            {
                // The items are copied out first because the list box is cleared before being
                // refilled.
                var items = new ArrayList();
                foreach (object s in lstIp.Items)
                {
                    items.Add(s);
                }

                 var sl = new ArrayList(GetDistinct(items, true));
                             
                lstIp.Items.Clear();
                foreach (Object item in sl)
                {
                    lstIp.Items.Add(item);
                }
            }
            catch
            {
                throw;
            } 
        }

        /// <summary>
        /// Supprime les doublons d'un ArrayList
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] GetDistinct(ArrayList list, bool sort)
        {
            try
            {
                var result = new ArrayList();
                int i;
                // Contains compares with Equals, so strings match only when identical, case
                // included; each item is checked against every kept item, so the time grows with
                // the square of the count.
                for (i = 0; i < list.Count; i++)
                {
                    if (!result.Contains(list[i]))
                    {
                        result.Add(list[i]);
                    }
                }
                if (sort)
                {
                    result.Sort();
                }
                var sa = new string[result.Count];

                // CopyTo into a string array needs every item to be a string, and the list box
                // only ever receives strings here.
                result.CopyTo(sa);
                return sa;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Lis le contenu d'un fichier et le charge dans la liste. Trié<br/>
        /// Ajoute le contenu aux iteams existants<br/>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFile(string fileName)
        {
            StreamReader reader = null;
            try
            {
                // Encoding.Default reads the file in the system's ANSI code page. Lines that do
                // not match the pattern from the string table are skipped without notice, and
                // matching ones are added after the existing entries.
                reader = new StreamReader(fileName, Encoding.Default);
                var line = string.Empty;
                while ((line = reader.ReadLine()) != null)
                {
                    if (Regex.IsMatch(line,
                                      StringTable.StringTable
                                          .j7cFayxxk(252)))
                    {
                        lstIp.Items.Add(line);
                    }
                }
                RemoveDuplicates();
            }
            catch
            {
                throw;
            }
            finally
            {
                // The reader is closed even when reading fails, and the exception still passes up
                // through btnLoad_Click.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            } 
        }

        /// <summary>
        /// Evènement Bouton charger le contenu d'un fichier
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Clearing FileName keeps the dialog from opening with the previously chosen file.
            openFileDialog.FileName = string.Empty;
            openFileDialog.DefaultExt = StringTable.StringTable
                .j7cFayxxk(394);
            openFileDialog.Filter = StringTable.StringTable
                .j7cFayxxk(404);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Nothing is read when the user cancels the dialog.
                LoadFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not when disposing is
            // false.
            if (disposing && components != null)
            {
                components.Dispose(); 
            }
            base.Dispose(disposing);
        }

        

        #region Designer Form

        /// <summary>
        /// Designer Windows Forms
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (frmParam));
            txtPort = new TextBox();
            lblPort = new Label();
            grpIpAuth = new GroupBox();
            btnLoad = new Button();
            btnClose = new Button();
            btnRemove = new Button();
            btnClear = new Button();
            btnAdd = new Button();
            pnlIp = new Panel();
            txtIp4 = new MaskedTextBox();
            txtIp3 = new MaskedTextBox();
            txtIp2 = new MaskedTextBox();
            txtIp1 = new MaskedTextBox();
            lstIp = new ListBox();
            openFileDialog = new OpenFileDialog();
            chkSimulFoin = new CheckBox();
            grpIpAuth.SuspendLayout();
            pnlIp.SuspendLayout();
            SuspendLayout();
            txtPort.BackColor = Color.AliceBlue;
            txtPort.BorderStyle = BorderStyle.FixedSingle;
            txtPort.Location = new Point(5, 17);
            txtPort.MaxLength = 5;
            txtPort.Name = StringTable.StringTable
                .j7cFayxxk(526);
            txtPort.Size = new Size(46, 20);
            txtPort.TabIndex = 0;
            lblPort.AutoSize = true;
            lblPort.Location = new Point(6, 2);
            lblPort.Name = StringTable.StringTable
                .j7cFayxxk(542);
            lblPort.Size = new Size(32, 13);
            lblPort.TabIndex = 1;
            lblPort.Text = StringTable.StringTable
                .j7cFayxxk(558);
            grpIpAuth.BackColor = Color.WhiteSmoke;
            grpIpAuth.Controls.Add(btnLoad);
            grpIpAuth.Controls.Add(btnClose);
            grpIpAuth.Controls.Add(btnRemove);
            grpIpAuth.Controls.Add(btnClear);
            grpIpAuth.Controls.Add(btnAdd);
            grpIpAuth.Controls.Add(pnlIp);
            grpIpAuth.Controls.Add(lstIp);
            grpIpAuth.Location = new Point(0, 45);
            grpIpAuth.Name = StringTable.StringTable
                .j7cFayxxk(574);
            grpIpAuth.Size = new Size(337, 251);
            grpIpAuth.TabIndex = 4;
            grpIpAuth.TabStop = false;
            grpIpAuth.Text = StringTable.StringTable
                .j7cFayxxk(596);
            btnLoad.FlatStyle = FlatStyle.Popup;
            btnLoad.Location = new Point(255, 67);
            btnLoad.Name = StringTable.StringTable
                .j7cFayxxk(676);
            btnLoad.Size = new Size(75, 23);
            btnLoad.TabIndex = 2;
            btnLoad.Text = StringTable.StringTable
                .j7cFayxxk(698);
            btnLoad.UseVisualStyleBackColor = true;
            btnLoad.Click += btnLoad_Click;
            btnClose.FlatStyle = FlatStyle.Popup;
            btnClose.Location = new Point(255, 220);
            btnClose.Name = StringTable.StringTable
                .j7cFayxxk(718);
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 5;
            btnClose.Text = StringTable.StringTable
                .j7cFayxxk(736);
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            btnRemove.FlatStyle = FlatStyle.Popup;
            btnRemove.Location = new Point(168, 103);
            btnRemove.Name = StringTable.StringTable
                .j7cFayxxk(752);
            btnRemove.Size = new Size(75, 23);
            btnRemove.TabIndex = 3;
            btnRemove.Text = StringTable.StringTable
                .j7cFayxxk(774);
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += btnRemove_Click;
            btnClear.FlatStyle = FlatStyle.Popup;
            btnClear.Location = new Point(255, 103);
            btnClear.Name = StringTable.StringTable
                .j7cFayxxk(796);
            btnClear.Size = new Size(75, 23);
            btnClear.TabIndex = 4;
            btnClear.Text = StringTable.StringTable
                .j7cFayxxk(816);
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            btnAdd.FlatStyle = FlatStyle.Popup;
            btnAdd.Location = new Point(168, 67);
            btnAdd.Name = StringTable.StringTable
                .j7cFayxxk(830);
            btnAdd.Size = new Size(75, 23);
            btnAdd.TabIndex = 1;
            btnAdd.Text = StringTable.StringTable
                .j7cFayxxk(846);
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            pnlIp.BackColor = Color.LightGray;
            pnlIp.Controls.Add(txtIp4);
            pnlIp.Controls.Add(txtIp3);
            pnlIp.Controls.Add(txtIp2);
            pnlIp.Controls.Add(txtIp1);
            pnlIp.Location = new Point(168, 20);
            pnlIp.Name = StringTable.StringTable
                .j7cFayxxk(864);
            pnlIp.Size = new Size(162, 30);
            pnlIp.TabIndex = 0;
            txtIp4.BackColor = Color.AliceBlue;
            txtIp4.BorderStyle = BorderStyle.None;
            txtIp4.HidePromptOnLeave = true;
            txtIp4.Location = new Point(122, 8);
            txtIp4.Mask = StringTable.StringTable
                .j7cFayxxk(880);
            txtIp4.Name = StringTable.StringTable
                .j7cFayxxk(890);
            txtIp4.PromptChar = '#';
            txtIp4.Size = new Size(32, 13);
            txtIp4.TabIndex = 3;
            txtIp4.TextAlign = HorizontalAlignment.Center;
            txtIp4.ValidatingType = typeof (int);
            txtIp3.BackColor = Color.AliceBlue;
            txtIp3.BorderStyle = BorderStyle.None;
            txtIp3.HidePromptOnLeave = true;
            txtIp3.Location = new Point(83, 8);
            txtIp3.Mask = StringTable.StringTable
                .j7cFayxxk(906);
            txtIp3.Name = StringTable.StringTable
                .j7cFayxxk(916);
            txtIp3.PromptChar = '#';
            txtIp3.Size = new Size(32, 13);
            txtIp3.TabIndex = 2;
            txtIp3.TextAlign = HorizontalAlignment.Center;
            txtIp3.ValidatingType = typeof (int);
            txtIp2.BackColor = Color.AliceBlue;
            txtIp2.BorderStyle = BorderStyle.None;
            txtIp2.HidePromptOnLeave = true;
            txtIp2.Location = new Point(44, 8);
            txtIp2.Mask = StringTable.StringTable
                .j7cFayxxk(932);
            txtIp2.Name = StringTable.StringTable
                .j7cFayxxk(942);
            txtIp2.PromptChar = '#';
            txtIp2.Size = new Size(32, 13);
            txtIp2.TabIndex = 1;
            txtIp2.TextAlign = HorizontalAlignment.Center;
            txtIp2.ValidatingType = typeof (int);
            txtIp1.BackColor = Color.AliceBlue;
            txtIp1.BorderStyle = BorderStyle.None;
            txtIp1.HidePromptOnLeave = true;
            txtIp1.Location = new Point(5, 8);
            txtIp1.Mask = StringTable.StringTable
                .j7cFayxxk(958);
            txtIp1.Name = StringTable.StringTable
                .j7cFayxxk(968);
            txtIp1.PromptChar = '#';
            txtIp1.Size = new Size(32, 13);
            txtIp1.TabIndex = 0;
            txtIp1.TextAlign = HorizontalAlignment.Center;
            txtIp1.ValidatingType = typeof (int);
            lstIp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lstIp.BackColor = Color.AliceBlue;
            lstIp.BorderStyle = BorderStyle.FixedSingle;
            lstIp.FormattingEnabled = true;
            lstIp.Location = new Point(5, 20);
            lstIp.Name = StringTable.StringTable
                .j7cFayxxk(984);
            lstIp.Size = new Size(157, 223);
            lstIp.Sorted = true;
            lstIp.TabIndex = 0;
            lstIp.TabStop = false;
            openFileDialog.FileName = StringTable.StringTable
                .j7cFayxxk(996);
            chkSimulFoin.AutoSize = true;
            chkSimulFoin.Checked = true;
            chkSimulFoin.CheckState = CheckState.Checked;
            chkSimulFoin.FlatStyle = FlatStyle.Flat;
            chkSimulFoin.Location = new Point(157, 20);
            chkSimulFoin.Name = StringTable.StringTable
                .j7cFayxxk(1030);
            chkSimulFoin.Size = new Size(173, 17);
            chkSimulFoin.TabIndex = 5;
            chkSimulFoin.Text = StringTable.StringTable
                .j7cFayxxk(1056);
            chkSimulFoin.UseVisualStyleBackColor = true;
            chkSimulFoin.Visible = false;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Gainsboro;
            ClientSize = new Size(337, 296);
            Controls.Add(chkSimulFoin);
            Controls.Add(grpIpAuth);
            Controls.Add(lblPort);
            Controls.Add(txtPort);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon) resources.GetObject(StringTable.StringTable
                                                  .j7cFayxxk(1122));
            MaximizeBox = false;
            Name = StringTable.StringTable
                .j7cFayxxk(1146);
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.StringTable
                .j7cFayxxk(1166);
            TopMost = true;
            Load += frmParam_Load;
            FormClosing += frmParam_FormClosing;
            grpIpAuth.ResumeLayout(false);
            pnlIp.ResumeLayout(false);
            pnlIp.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
