/*
 * Main window of the server: it loads settings, runs a TCP listener on a background worker and
 * drives a file-based anonymisation run, all through one static Magic instance. On load it builds
 * the title, reads the port and the list of authorised addresses from settings, can mount a RAM
 * disk, and creates wMagic once. Toggling the listen button stores the local endpoint in DtServeur
 * and starts a worker that accepts one connection at a time. For each connection it checks the
 * caller against listeIpAuth, puts the received text into wMagic.VidHosp, calls Process and writes
 * back AnoHosp. Stopping cancels the worker and then connects to the listener itself so the
 * blocking accept returns. The file buttons set input and output paths on wMagic, and the run
 * button processes the file, saves the run date and writes a PDF report under the user's
 * application data folder.
 */
using System;
using System.Drawing;
using System.Text;
using System.Collections.Specialized ;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace QUATEVIA.API.PP.COMMUN.MAGIC
{
	public class Form1 : System.Windows.Forms.Form
	{
        #region CONSTRUCTEUR & DESTRUCTEUR

        /// <summary>
        /// True while listening. Form1_Resize reads it to choose the tray icon and its text.
        /// </summary>
        private bool enEcoute ;
        /// <summary>
        /// Holds the SimulFoin setting after FormLoading, and decides whether the RAM disk is
        /// unmounted and remounted.
        /// </summary>
        private bool simulFoin ;
        /// <summary>
        /// Set once FormLoading has mounted the RAM disk, so the repaints that call it again leave
        /// the disk as it is.
        /// </summary>
        private bool foinMonte ;
        private int portNumber;
        private StringCollection listeIpAuth;
        private string vidHospFile ;
        private string anoHospFile;
        /// <summary>
        /// Static, so every Form1 in the process shares it. The file run and the network requests
        /// both read and write its properties.
        /// </summary>
        private static Magic wMagic ;
        /// <summary>
        /// Static and created lazily by the worker; Arreter stops it and sets it to null so the
        /// next start builds a fresh listener.
        /// </summary>
        private static TcpListener eventTCP ;
        /// <summary>
        /// A new worker is created on each Ecouter call and disposed in Arreter.
        /// </summary>
        private BackgroundWorker eventTCPEcoute;
        /// <summary>
        /// The address and port that Arreter connects to so that it can wake the blocked accept
        /// loop.
        /// </summary>
        private DtTcp DtServeur;

        public delegate void DonneeRecuEventHandler(string MessageRecu);
        /// <summary>
        /// Receives exception messages from Ecouter and Arreter; with no subscriber those messages
        /// are dropped.
        /// </summary>
        public event ErreurEcouterEventHandler ErreurEcouter;
        /// <summary>
        /// Raised with "Stop" by Arreter once listening has ended.
        /// </summary>
        public event EtatEventHandler Etat;
        public delegate void ErreurEcouterEventHandler(string Msg);
        public delegate void EtatEventHandler(string Etat);
        /// <summary>
        /// A value type, so its fields are assigned in place on the DtServeur field.
        /// </summary>
        public struct DtTcp
        {
            public IPAddress IpAddress;
            public int sPort;
        }
        /// <summary>
        /// charge les param éventuels
        /// </summary>
        private void FormLoading() 
        {
            // Any failure is rethrown as is: from Form1_Load it ends in the error box and
            // Application.Exit, and from Form1_Paint it leaves the paint handler.
            try
            {

                // chargement des paramétres
                portNumber = magic.Properties.Settings.Default.PortNumber;
                // The same collection object is read by the listener loop on the worker thread.
                listeIpAuth = magic.Properties.Settings.Default.ListeIpAuth;

                // Simulation
                simulFoin = magic.Properties.Settings.Default.SimulFoin;

                // affichage
                this.lblDateExec.Text = string.Format(magic.Properties.Resources.lastExecDate, magic.Properties.Settings.Default.DateDernTt.ToString());

                // menus - boutons
                this.butQuit.Image = global::magic.Resource1.QuitBitmap;
                this.butListen.Image = global::magic.Resource1.Network_Map;
                this.butParam.Image = global::magic.Resource1.Settings;

                // status bar
                if (simulFoin )
                {
                    // Unmount runs before mount, on the first call only: Form1_Paint calls this
                    // method again on every repaint.
                    magic.VirtualFoin foin = new magic.VirtualFoin();
                    // Menu
                    this.butMounter.Image = global::magic.Resource1.RamBitmap;
                    // The designer hides butMounter, so its image and tool tip only show if it is
                    // made visible.
                    this.butMounter.ToolTipText = magic.Properties.Resources.ramOn;
                    if (!foinMonte)
                    {
                        foin.UnMountDiskFoin ();
                        foin.MountDiskFoin ();
                        foinMonte = true;
                    }
                }
                else
                {
                    // Menu
                    this.butMounter.Image = global::magic.Resource1.FloppyDisk;
                    this.butMounter.ToolTipText = magic.Properties.Resources.ramOff;
                }
            }
            catch
            {
                throw;
            }
        }
		public Form1()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
            vidHospFile = String.Empty;
            anoHospFile = String.Empty;
        }

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		~Form1()
		{
            // Runs on the finaliser thread and cleans up the static wMagic, which is shared by all
            // Form1 instances.
            wMagic.Cleanup();
		}

        #endregion

		#region Appels évènementiels

        /// <summary>
        /// Redimensionnement : mise à jour de l'icône, masquage si réduite
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Resize(object sender, EventArgs e)
        {
            // The tray icon mirrors enEcoute on each resize, including the resize caused by
            // minimising.
            if (this.enEcoute)
            {
                this.iconNotify.Icon = magic.Resource1.OnIcon;
                this.iconNotify.Text = string.Format(magic.Resource1.on_msg, portNumber);
            }
            else
            {
                this.iconNotify.Icon = magic.Resource1.OffIcon;
                this.iconNotify.Text = magic.Resource1.off_msg;
            }
            // Minimising hides the window completely; double-clicking the tray icon brings it
            // back.
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Icon de gauche, double clic : on montre l'application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iconNotify_DoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mono raises a resize inside Show while WindowState still reads Minimized, and
            // Form1_Resize would hide the window again: it is detached for that call only.
            this.Resize -= new System.EventHandler(this.Form1_Resize);
            this.Show();
            this.Resize += new System.EventHandler(this.Form1_Resize);
            // Show alone would leave a hidden, minimised window minimised, so the state is reset
            // to Normal; that resize updates the tray icon.
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Menu de droite, fermer de l'appli
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuQuitter_Click(object sender, EventArgs e)
        {
            // Close fires Form1_Closing, which saves settings and may unmount the disk, before
            // Dispose releases the tray icon.
            this.Close();
            this.Dispose();
        }
        /// <summary>
        /// menu de gauche, fermer de l'appli
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butQuit_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Info sur la console
        /// </summary>
        /// <param name="info"></param>
        private void WriteInfoConsole(string info)
        {
            // Le worker TCP écrit aussi ici : son texte passe par le thread de la fenêtre, seul à
            // pouvoir modifier la console sans risque.
            if (this.txtConsole.InvokeRequired)
            {
                this.txtConsole.BeginInvoke(new Action<string>(this.WriteInfoConsole), info);
                return;
            }
            try
            {
                // Clears the console before it would overflow, keeping 250 characters of headroom
                // for the format text. Example: MaxLength 32767, 32000 chars shown and a 600-char
                // message gives 32850, so the box is cleared first.
                if (this.txtConsole.Text.Length + info.Length + 250 > this.txtConsole.MaxLength)
                {
                    this.txtConsole.Clear();
                }
                // The whole text is reassigned on each call, so the cost grows with the amount
                // already shown until the next clear.
                this.txtConsole.Text += string.Format(magic.Properties.Resources.console_mess ,
                                                    info,
                                                    Environment.NewLine);
            }
            catch 
            {
               throw ;
            }
        }

        /// <summary>
        /// Wired to butListen.CheckStateChanged. With CheckOnClick each click flips Checked, so one
        /// click starts listening and the next stops it.
        /// </summary>
        private void butListen_CheckStateChanged(object sender, EventArgs e)
        {
            // détermine si on est en écoute ou non

            this.enEcoute = butListen.Checked;
             
            // récup de son nom
            IPHostEntry IPHost = System.Net.Dns.Resolve(System.Net.Dns.GetHostName());

            // On prend la première adresse
            IPAddress IPa = IPHost.AddressList[0];

            // on initialise la structure client-serveur
            this.DtServeur.IpAddress = IPa;
            // The worker also takes AddressList[0] of its own lookup with portNumber, and that is
            // the endpoint Arreter later connects to.
            this.DtServeur.sPort = this.portNumber;

            // on lance ou non l'écoute
            if (this.enEcoute)
            {
                // Ecouter sets enEcoute and starts the worker before the tray icon switches to
                // the on state.
                this.Ecouter();
                this.iconNotify.Icon = magic.Resource1.OnIcon ;
                this.iconNotify.Text = string.Format(magic.Resource1.on_msg ,portNumber );
            }
            else
            {
                this.Arreter();
                this.iconNotify.Icon = magic.Resource1.OffIcon;
                this.iconNotify.Text = magic.Resource1.off_msg;
            }
            // The status bar and the console show the same text as the tray tool tip.
            this.sbPanel1.Text = this.iconNotify.Text;
            this.WriteInfoConsole(this.iconNotify.Text);
        }

        /// <summary>
        /// Appel des paramétres, édition du fichier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuParam_Click(object sender, EventArgs e)
        {
            // form param, en modif
            magic.frmParam frmParam1 = new magic.frmParam();
            // Show returns at once, so this window stays usable while the parameter window is
            // open.
            frmParam1.Show();
        }
        /// <summary>
        /// Builds the window title, loads settings and creates the shared Magic instance. Any
        /// exception here shows its message and exits the application.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // init texte appli
                string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                string assemblyProduct = string.Empty;

                // Get all Assembly Attributes
                Object[] attr = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);

                // Check to see which attributes are present and write the file infos
                if (attr.Length > 0)
                {
                    System.Reflection.AssemblyTitleAttribute titleAttr = (System.Reflection.AssemblyTitleAttribute)attr[0];
                    // If the title attribute is present but empty, assemblyProduct stays empty and
                    // the file-name fallback is not used.
                    if (titleAttr.Title != "")
                    {
                        assemblyProduct = titleAttr.Title;
                    }
                }
                else
                {
                    assemblyProduct = System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                }
                // Formattage du titre de l'application
                this.Text = string.Format ( magic.Properties.Resources.magicTitle ,
                                                    assemblyProduct,
                                                    version);

                // charge les param éventuels
                FormLoading();

                // mise en place wMagic :
                if (wMagic == null)
                {
                    // Created and initialised only once per process, before any ProcessFile or
                    // Process call can reach it.
                    wMagic = new Magic();
                    wMagic.Init();
                }

                // Affectation des tooltips help
                System.Windows.Forms.ToolTip ToolTip1 = new ToolTip();
                // Values are in milliseconds.
                ToolTip1.AutoPopDelay = 5000;
                ToolTip1.InitialDelay = 1000;
                ToolTip1.ReshowDelay = 500;
                // FORCE the ToolTip text to be displayed whether or not the form is active.
                ToolTip1.ShowAlways = true;
                // Sets up the ToolTip text for the text boxes.
                ToolTip1.SetToolTip(this.txtIN, "");
                ToolTip1.SetToolTip(this.txtOU, "");
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message,
                                                    magic.Properties.Resources.alert_appname,
                                                    System.Windows.Forms.MessageBoxButtons.OK);
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Settings are saved before the unmount, so they persist even if unmounting throws.
        /// </summary>
        private void Form1_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            magic.Properties.Settings.Default.Save();
            // A blank PathVirtual skips the unmount.
            if (!string.IsNullOrEmpty(magic.Properties.Settings.Default.PathVirtual.Trim()))
            {
                magic.VirtualFoin foin = new magic.VirtualFoin();
                foin.UnMountDiskFoin();
            }
        }

        /// <summary>
        /// Every repaint rereads settings and resets the date label and button images; the RAM
        /// disk stays as Form1_Load mounted it.
        /// </summary>
        private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Gestion du fichier autorisation client
            FormLoading();

        }
        private void butOpenVide_Click(object sender, EventArgs e)
        {
            // Clears the name left from the previous choice so the dialog opens without it.
            OpenFile.FileName = string.Empty;
            OpenFile.DefaultExt = "txt";
            OpenFile.Filter = magic.Resource1.fileHospVFilter;

            DialogResult result = OpenFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The chosen path goes to wMagic, not to the vidHospFile field.
                wMagic.VidHospFile = OpenFile.FileName;
                this.txtIN.Text = wMagic.VidHospFile;
                // Shows the full path on hover, since the read-only box may be too narrow for it.
                this.ToolTip1.SetToolTip(this.txtIN , this.txtIN.Text);
            }
        }
        /// <summary>
        /// Création du fichier des noms anonymisés
        /// </summary>
        /// <param name="fiIN"></param>
        private void SauverFichierCSVsurMagic(string fiIN)
        {
            // Identification du répertoire path
            string PathAllUsers = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\QUATEVIA\Magic";

            // Creates the QUATEVIA\Magic folder under the roaming application data folder when it
            // does not exist.
            if (!Directory.Exists(PathAllUsers))
            {
                Directory.CreateDirectory(PathAllUsers);
            }

            StreamReader fIN = new StreamReader(fiIN, System.Text.Encoding.Default);
            StreamWriter fOUT = new StreamWriter(PathAllUsers + @"\HospiVirtualV2.csv");

            try
            {
            }
            finally
            {
                if (fIN != null)
                {
                    fIN.Close();
                    fIN.Dispose();
                }
                if (fOUT != null)
                {
                    fOUT.Close();
                    fOUT.Dispose();
                }
            }
        }

		/// <summary>
		/// Execute le process !
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void butExecProcess_Click(object sender, EventArgs e)
        {
            // Saved so the finally block can restore it whether the run succeeds or fails.
            Cursor cachedCursor = this.Cursor;
            try
            {
                this.Cursor=Cursors.WaitCursor ;
                // Runs on the UI thread, so the window does not respond until the file run
                // returns.
                wMagic.ProcessFile();
                // rapport au format A4
                magic.ReportingMagic RapportA4 = new magic.ReportingMagic();
                // Reads the output path set by butOpenHosp_Click through wMagic.
                RapportA4.FileName = wMagic.AnoHospFile;
                // création du répertoire sous all users si pas déjà créé
                string PathAllUsers = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\QUATEVIA\Magic";
                if (!Directory.Exists(PathAllUsers))
                {
                    Directory.CreateDirectory(PathAllUsers);
                }
                // A fixed name, so each run overwrites the previous report.
                RapportA4.OutputFileName = PathAllUsers + @"\ReportA4.pdf";
                // The date is saved before the header is built, so the header, the stored setting
                // and the label show the same time. If the report then fails, the new date is
                // still saved but the label keeps the old text until the next repaint.
                magic.Properties.Settings.Default.DateDernTt = DateTime.Now;
                magic.Properties.Settings.Default.Save();
                RapportA4.HeaderInformation = string.Format(magic.Properties.Resources.reporter,
                                                            this.Text,
                                                            magic.Properties.Settings.Default.DateDernTt);
                RapportA4.Process();
                System.Windows.Forms.MessageBox.Show(magic.Properties.Resources.procFinish,
                                                   magic.Properties.Resources.procResult,
                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                   System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.lblDateExec.Text = string.Format(magic.Properties.Resources.lastExecDate,
                                                    magic.Properties.Settings.Default.DateDernTt.ToString());

            }
            catch (Exception err)
            {

                // Errors from processing, folder creation, saving or reporting all end here as a
                // warning box.
                System.Windows.Forms.MessageBox.Show(err.Message,
                                                   magic.Properties.Resources.errorfound, 
                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                   System.Windows.Forms.MessageBoxIcon.Warning);

            }
            finally 

            {
                this.Cursor = cachedCursor;
            }
        }
		/// <summary>
		/// Choix du fichier anonymisé en sortie
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void butOpenHosp_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before an existing file is chosen.
            this.SaveFile.OverwritePrompt = true;
            this.SaveFile.FileName = "ano_virtual_hospiv2.csv";
            this.SaveFile.DefaultExt = "csv";
            this.SaveFile.Filter = magic.Resource1.fileHospFilter;

            DialogResult result = this.SaveFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Opening the stream creates the file, or empties an existing one, as soon as it
                // is chosen and before any run.
                Stream myStream = SaveFile.OpenFile();
                myStream.Close();
                this.txtOU.Text = this.SaveFile.FileName;
                wMagic.AnoHospFile = this.txtOU.Text ;
                this.ToolTip1.SetToolTip(this.txtOU, this.txtOU.Text);
            }
            // Form1_Resize reads this flag for the tray icon; choosing a file leaves listening as
            // it is.
            this.enEcoute = this.butListen.Checked;
        }
        #endregion

        #region TCP Listener

        /// <summary>
        /// Starts the accept loop on a new BackgroundWorker. Errors go to ErreurEcouter instead of
        /// being thrown.
        /// </summary>
        public void Ecouter()
        {
            try
            {
                this.eventTCPEcoute = new BackgroundWorker();
                this.eventTCPEcoute.WorkerSupportsCancellation = true;
                this.eventTCPEcoute.DoWork += new DoWorkEventHandler(this.eventTCPEcoute_DoWork);
                // A freshly created worker is never busy, so this start always happens.
                if (!this.eventTCPEcoute.IsBusy)
                {
                    this.eventTCPEcoute.RunWorkerAsync(this.DtServeur);
                }
                // Set after the worker is queued; the worker clears it again if its loop fails.
                this.enEcoute = true;
            }
            catch (Exception ex)
            {
                if (this.ErreurEcouter != null)
                {
                    this.ErreurEcouter(ex.Message);
                }
            }
        }

        /// <summary>
        /// permet d'abort l'écoute / arrêt de l'application
        /// </summary>
        public void Arreter()
        {
            
            try
            {
                // CancelAsync only raises CancellationPending; the worker stays blocked in
                // AcceptSocket until a connection arrives.
                this.eventTCPEcoute.CancelAsync();
                this.eventTCPEcoute.Dispose();

                // Connecting to the listener makes AcceptSocket return. The loop handles that
                // connection, then sees the pending cancellation and ends.
                TcpClient tc = new TcpClient();
                tc.Connect(this.DtServeur.IpAddress, this.DtServeur.sPort);
                NetworkStream ns = tc.GetStream();
                StreamWriter sw = new StreamWriter(ns, System.Text.Encoding.Default);
                sw.Write("disconnect");
                sw.Close();
                ns.Close();
                tc.Close();
                // The console message, the flag reset and the listener shutdown run only when Etat
                // has a subscriber.
                if (this.Etat != null)
                {
                    this.WriteInfoConsole(magic.Resource1.stop_msg);
                    this.Etat("Stop");
                    this.enEcoute=false;
                    eventTCP.Stop();
                    // With the field null, the next DoWork builds a new listener.
                    eventTCP = null;
                }
            }
            catch (Exception ex)
            {
                // Any failure while stopping still marks the server as not listening.
                this.enEcoute = false;
                if (this.ErreurEcouter != null)
                {
                    this.ErreurEcouter(ex.Message);
                }
            }
        }
        /// <summary>
        /// Effectue une écoute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eventTCPEcoute_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread and serves one connection at a time until cancellation
            // is seen.
            BackgroundWorker worker = (BackgroundWorker)sender;

            // lecture du host name en local
            IPHostEntry IPHost = System.Net.Dns.Resolve(System.Net.Dns.GetHostName());

            // Sélection de la première adresse sortante en cours : soit l'adresse local reservée , soit la 1ere sortie réseau
            IPAddress IPa = IPHost.AddressList[0];

            // on ouvre le port d'écoute, passé en param de l'appli

            if (eventTCP == null)
            {
                // Because eventTCP is static, a listener left over by an earlier worker is reused.
                eventTCP = new TcpListener(IPa, portNumber);
            }

            // on gère les ip d'entrée
            string IPc;
            string IPcname;
            IPc = IPcname = string.Empty;

            try
            {
                // Cancellation is checked only between connections, since AcceptSocket blocks.
                while (!worker.CancellationPending)
                {
                    eventTCP.Start();
                    Socket LastSocket = eventTCP.AcceptSocket();
                    // Reduces the remote endpoint to its address text, which is what listeIpAuth
                    // is compared against and what the console shows.
                    IPc = ((IPEndPoint)LastSocket.RemoteEndPoint).Address.ToString();
                    // A reverse lookup on every connection; an address with no reverse entry is
                    // shown as its own name.
                    try
                    {
                        IPcname = Dns.GetHostByAddress(IPc).HostName;
                    }
                    catch (SocketException)
                    {
                        IPcname = IPc;
                    }
                    this.WriteInfoConsole(string.Format( magic.Resource1.connect_req ,IPc ,IPcname));
                    // A single Receive call reads at most 6000 bytes; anything beyond that or sent
                    // later is not read. If the client sends nothing before closing, n is 0 and
                    // VidHosp becomes an empty string.
                    Byte[] bytes = new Byte[6000];
                    
                    // Callers that are not listed get no reply; their socket is just logged and
                    // closed below.
                    if (listeIpAuth.IndexOf(IPc) != -1)
                    {
                        if (LastSocket.Connected)
                        {
                            this.WriteInfoConsole(string.Format(magic.Resource1.connect_accept , IPc, IPcname));
                            NetworkStream ns = new NetworkStream(LastSocket);
                            StreamWriter sw = new StreamWriter(ns, System.Text.Encoding.Default);
                            int n = LastSocket.Receive(bytes, bytes.Length, SocketFlags.None);
                            // Decoded with the system encoding, the one the reply is written with.
                            wMagic.VidHosp = System.Text.Encoding.Default.GetString(bytes, 0, n);
                            // Process turns wMagic.VidHosp into wMagic.AnoHosp; that state is
                            // shared with the file run in butExecProcess_Click.
                            wMagic.Process();
                            sw.Write(wMagic.AnoHosp + '\0'); // \0 sert de délimiteur --> optimise la réception côté client
                            sw.Flush();
                            ns.Close();
                            sw.Close();
                        }
                    }
                    else
                    {
                        this.WriteInfoConsole(string.Format(magic.Resource1.connect_denied, IPc, IPcname));
                    }

                    // Every connection, served or denied, is shut down in both directions and
                    // closed before the next accept.
                    LastSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    LastSocket.Close();
                    this.WriteInfoConsole(string.Format(magic.Resource1.deconnect_msg, IPc, IPcname));
                }
                // Marks the worker's result as cancelled when the loop ends through
                // CancellationPending.
                e.Cancel = true;

            }
            catch (Exception ex)
            {
                // On any error the listener is stopped, the flag cleared and the message logged
                // before the exception ends the worker. eventTCP stays set, so the next start
                // reuses it.
                eventTCP.Stop();
                this.enEcoute = false;
                this.WriteInfoConsole(ex.Message);
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Clear du texte console
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butClear_Click(object sender, EventArgs e)
        {
            this.txtConsole.Clear();
        }
        /// <summary>
        /// About
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            // Opened without blocking, like the parameter window.
            Views.AboutForm version = new Views.AboutForm();
            version.Show();
        }
        /// <summary>
        /// Lancer la gestion du RAM DISK pour L'adapter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butRam_Click(object sender, EventArgs e)
        {
            try
            {
              
                // Gestion du RAM.exe selon autorisation install dans AppData
                string PathAllUsers = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\QUATEVIA\Magic\RAM.exe";
                // The tool is started only if it sits in the QUATEVIA\Magic application data
                // folder; otherwise the click does nothing.
                if (File.Exists(PathAllUsers))
                {
                    System.Diagnostics.Process cmd = new System.Diagnostics.Process();
                    cmd.StartInfo.FileName = PathAllUsers;
                    cmd.Start();
                    // Close releases this Process object only; the started tool keeps running.
                    cmd.Close();
                    cmd.Dispose();
                }
            }
            catch 
            {
                throw;
            }
        }

        private void cmdVirtual_Click (object sender,EventArgs e)
        {
            try
            {
                // Gestion du vfd.exe selon autorisation install dans AppData

                string PathAllUsers = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\QUATEVIA\Magic\vfd.exe";
                // Same launch pattern as the RAM tool: started only if present, and the process
                // handle is released at once.
                if (File.Exists(PathAllUsers))
                {
                    System.Diagnostics.Process cmd = new System.Diagnostics.Process();
                    cmd.StartInfo.FileName = PathAllUsers;
                    cmd.Start();
                    cmd.Close();
                    cmd.Dispose();
                }
            }
            catch
            {
                throw;
            }
        }

        #region Code généré par le Concepteur Windows Form

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in the components container, so Dispose removes it from the tray.
        /// </summary>
        private System.Windows.Forms.NotifyIcon iconNotify;
        private System.Windows.Forms.ContextMenuStrip mnuContext;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripSeparator mnuSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuQuitter;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripContainer toolContainer;
        private System.Windows.Forms.ToolStripButton butQuit;
        private System.Windows.Forms.ToolStripButton butListen;
        private System.Windows.Forms.ToolStripButton butParam;
        private System.Windows.Forms.ToolStripButton butClear;
        private System.Windows.Forms.ToolStripSeparator toolSeparator;
        private System.Windows.Forms.ToolStripButton butMounter;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel sbPanel1;
        private System.Windows.Forms.ToolStripStatusLabel sbPanel2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox grpAnonym;
        private System.Windows.Forms.Label lblOutInfo;
        private System.Windows.Forms.Button butOpenHosp;
        private System.Windows.Forms.TextBox txtOU;
        private System.Windows.Forms.Button butExecProcess;
        private System.Windows.Forms.Label lblOut;
        private System.Windows.Forms.Button butOpenVide;
        private System.Windows.Forms.TextBox txtIN;
        private System.Windows.Forms.Label lblIn;
        private System.Windows.Forms.GroupBox grpTools;
        private System.Windows.Forms.Button butRam;
        private System.Windows.Forms.Label lblRam;
        private System.Windows.Forms.Button butVirtual;
        private System.Windows.Forms.Label lblVirtual;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label lblDateExec;
        private System.Windows.Forms.TextBox txtConsole;
        private System.Windows.Forms.OpenFileDialog OpenFile;
        /// <summary>
        /// The designer tool tip, used for the full-path hints on txtIN and txtOU.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.SaveFileDialog SaveFile;

        /// <summary>
        /// Disposes the components container, which holds the tray icon, context menu and tool tip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // Sous Mono, le conteneur ne reçoit pas l'icône : elle est libérée ici, sinon son
                // finaliseur bloque la sortie du programme.
                iconNotify.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the events. butListen raises butListen_CheckStateChanged,
        /// mnuAbout opens the About window, butMounter starts hidden, and Load, Paint, FormClosing
        /// and Resize are connected to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.iconNotify = new System.Windows.Forms.NotifyIcon(this.components);
            this.mnuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuitter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.butQuit = new System.Windows.Forms.ToolStripButton();
            this.butListen = new System.Windows.Forms.ToolStripButton();
            this.butParam = new System.Windows.Forms.ToolStripButton();
            this.butClear = new System.Windows.Forms.ToolStripButton();
            this.toolSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.butMounter = new System.Windows.Forms.ToolStripButton();
            this.toolContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.sbPanel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbPanel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpAnonym = new System.Windows.Forms.GroupBox();
            this.lblOutInfo = new System.Windows.Forms.Label();
            this.butOpenHosp = new System.Windows.Forms.Button();
            this.txtOU = new System.Windows.Forms.TextBox();
            this.butExecProcess = new System.Windows.Forms.Button();
            this.lblOut = new System.Windows.Forms.Label();
            this.butOpenVide = new System.Windows.Forms.Button();
            this.txtIN = new System.Windows.Forms.TextBox();
            this.lblIn = new System.Windows.Forms.Label();
            this.grpTools = new System.Windows.Forms.GroupBox();
            this.butRam = new System.Windows.Forms.Button();
            this.lblRam = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lblDateExec = new System.Windows.Forms.Label();
            this.txtConsole = new System.Windows.Forms.TextBox();
            this.OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SaveFile = new System.Windows.Forms.SaveFileDialog();
            this.butVirtual = new System.Windows.Forms.Button();
            this.lblVirtual = new System.Windows.Forms.Label();
            this.mnuContext.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.toolContainer.TopToolStripPanel.SuspendLayout();
            this.toolContainer.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.grpAnonym.SuspendLayout();
            this.grpTools.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // iconNotify
            // 
            this.iconNotify.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.iconNotify.ContextMenuStrip = this.mnuContext;
            this.iconNotify.Icon = ((System.Drawing.Icon)(resources.GetObject("iconNotify.Icon")));
            this.iconNotify.Text = "";
            this.iconNotify.Visible = true;
            this.iconNotify.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.iconNotify_DoubleClick);
            // 
            // mnuContext
            // 
            this.mnuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout,
            this.mnuSeparator,
            this.mnuQuitter});
            this.mnuContext.Name = "mnuContext";
            this.mnuContext.Size = new System.Drawing.Size(123, 54);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(122, 22);
            this.mnuAbout.Text = "";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuSeparator
            // 
            this.mnuSeparator.Name = "mnuSeparator";
            this.mnuSeparator.Size = new System.Drawing.Size(119, 6);
            // 
            // mnuQuitter
            // 
            this.mnuQuitter.Name = "mnuQuitter";
            this.mnuQuitter.Size = new System.Drawing.Size(122, 22);
            this.mnuQuitter.Text = "";
            this.mnuQuitter.Click += new System.EventHandler(this.mnuQuitter_Click);
            // 
            // toolBar
            // 
            this.toolBar.AllowItemReorder = true;
            this.toolBar.AllowMerge = false;
            this.toolBar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.butQuit,
            this.butListen,
            this.butParam,
            this.butClear,
            this.toolSeparator,
            this.butMounter});
            this.toolBar.Location = new System.Drawing.Point(3, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(210, 55);
            this.toolBar.TabIndex = 0;
            // 
            // butQuit
            // 
            this.butQuit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.butQuit.Image = ((System.Drawing.Image)(resources.GetObject("butQuit.Image")));
            this.butQuit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.butQuit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butQuit.Name = "butQuit";
            this.butQuit.Size = new System.Drawing.Size(36, 52);
            this.butQuit.Text = "";
            this.butQuit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.butQuit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.butQuit.ToolTipText = "";
            this.butQuit.Click += new System.EventHandler(this.butQuit_Click);
            // 
            // butListen
            // 
            this.butListen.CheckOnClick = true;
            this.butListen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.butListen.Image = ((System.Drawing.Image)(resources.GetObject("butListen.Image")));
            this.butListen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.butListen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butListen.Name = "butListen";
            this.butListen.Size = new System.Drawing.Size(52, 52);
            this.butListen.Text = "";
            this.butListen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.butListen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.butListen.CheckStateChanged += new System.EventHandler(this.butListen_CheckStateChanged);
            // 
            // butParam
            // 
            this.butParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.butParam.Image = ((System.Drawing.Image)(resources.GetObject("butParam.Image")));
            this.butParam.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.butParam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butParam.Name = "butParam";
            this.butParam.Size = new System.Drawing.Size(52, 52);
            this.butParam.Text = "";
            this.butParam.ToolTipText = "";
            this.butParam.Click += new System.EventHandler(this.mnuParam_Click);
            // 
            // butClear
            // 
            this.butClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.butClear.Image = global::magic.Resource1.CommandBitmap;
            this.butClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.butClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butClear.Name = "butClear";
            this.butClear.Size = new System.Drawing.Size(52, 52);
            this.butClear.ToolTipText = "";
            this.butClear.Click += new System.EventHandler(this.butClear_Click);
            // 
            // toolSeparator
            // 
            this.toolSeparator.Name = "toolSeparator";
            this.toolSeparator.Size = new System.Drawing.Size(6, 55);
            // 
            // butMounter
            // 
            this.butMounter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.butMounter.Image = ((System.Drawing.Image)(resources.GetObject("butMounter.Image")));
            this.butMounter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.butMounter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.butMounter.Name = "butMounter";
            this.butMounter.Size = new System.Drawing.Size(23, 52);
            this.butMounter.Visible = false;
            // 
            // toolContainer
            // 
            this.toolContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolContainer.BottomToolStripPanelVisible = false;
            this.toolContainer.ContentPanel.Size = new System.Drawing.Size(826, 5);
            this.toolContainer.LeftToolStripPanelVisible = false;
            this.toolContainer.Location = new System.Drawing.Point(0, 0);
            this.toolContainer.Name = "toolContainer";
            this.toolContainer.RightToolStripPanelVisible = false;
            this.toolContainer.Size = new System.Drawing.Size(826, 60);
            this.toolContainer.TabIndex = 2;
            this.toolContainer.Text = "";
            this.toolContainer.TopToolStripPanel.Controls.Add(this.toolBar);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbPanel1,
            this.sbPanel2});
            this.statusBar.Location = new System.Drawing.Point(0, 615);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(826, 22);
            this.statusBar.TabIndex = 4;
            this.statusBar.Text = "";
            // 
            // sbPanel1
            // 
            this.sbPanel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbPanel1.Name = "sbPanel1";
            this.sbPanel1.Size = new System.Drawing.Size(0, 17);
            // 
            // sbPanel2
            // 
            this.sbPanel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.sbPanel2.Name = "sbPanel2";
            this.sbPanel2.Size = new System.Drawing.Size(0, 17);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTitle.Location = new System.Drawing.Point(74, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(129, 18);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "";
            // 
            // grpAnonym
            // 
            this.grpAnonym.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAnonym.BackColor = System.Drawing.Color.Gainsboro;
            this.grpAnonym.Controls.Add(this.lblOutInfo);
            this.grpAnonym.Controls.Add(this.butOpenHosp);
            this.grpAnonym.Controls.Add(this.txtOU);
            this.grpAnonym.Controls.Add(this.butExecProcess);
            this.grpAnonym.Controls.Add(this.lblOut);
            this.grpAnonym.Controls.Add(this.butOpenVide);
            this.grpAnonym.Controls.Add(this.txtIN);
            this.grpAnonym.Controls.Add(this.lblIn);
            this.grpAnonym.Location = new System.Drawing.Point(5, 64);
            this.grpAnonym.Name = "grpAnonym";
            this.grpAnonym.Size = new System.Drawing.Size(262, 168);
            this.grpAnonym.TabIndex = 1;
            this.grpAnonym.TabStop = false;
            this.grpAnonym.Text = "";
            // 
            // lblOutInfo
            // 
            this.lblOutInfo.AutoSize = true;
            this.lblOutInfo.Location = new System.Drawing.Point(11, 121);
            this.lblOutInfo.Name = "lblOutInfo";
            this.lblOutInfo.Size = new System.Drawing.Size(190, 13);
            this.lblOutInfo.TabIndex = 7;
            this.lblOutInfo.Text = "";
            // 
            // butOpenHosp
            // 
            this.butOpenHosp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butOpenHosp.Image = global::magic.Resource1.openHS;
            this.butOpenHosp.Location = new System.Drawing.Point(228, 90);
            this.butOpenHosp.Name = "butOpenHosp";
            this.butOpenHosp.Size = new System.Drawing.Size(25, 25);
            this.butOpenHosp.TabIndex = 6;
            this.butOpenHosp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.butOpenHosp.UseVisualStyleBackColor = true;
            this.butOpenHosp.Click += new System.EventHandler(this.butOpenHosp_Click);
            // 
            // txtOU
            // 
            this.txtOU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOU.Location = new System.Drawing.Point(14, 92);
            this.txtOU.Name = "txtOU";
            this.txtOU.ReadOnly = true;
            this.txtOU.Size = new System.Drawing.Size(211, 20);
            this.txtOU.TabIndex = 5;
            // 
            // butExecProcess
            // 
            this.butExecProcess.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butExecProcess.Location = new System.Drawing.Point(99, 138);
            this.butExecProcess.Name = "butExecProcess";
            this.butExecProcess.Size = new System.Drawing.Size(75, 23);
            this.butExecProcess.TabIndex = 4;
            this.butExecProcess.Text = "";
            this.butExecProcess.UseVisualStyleBackColor = true;
            this.butExecProcess.Click += new System.EventHandler(this.butExecProcess_Click);
            // 
            // lblOut
            // 
            this.lblOut.AutoSize = true;
            this.lblOut.Location = new System.Drawing.Point(10, 76);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(229, 13);
            this.lblOut.TabIndex = 3;
            this.lblOut.Text = "";
            // 
            // butOpenVide
            // 
            this.butOpenVide.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butOpenVide.Image = global::magic.Resource1.openHS;
            this.butOpenVide.Location = new System.Drawing.Point(228, 45);
            this.butOpenVide.Name = "butOpenVide";
            this.butOpenVide.Size = new System.Drawing.Size(25, 25);
            this.butOpenVide.TabIndex = 2;
            this.butOpenVide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.butOpenVide.UseVisualStyleBackColor = true;
            this.butOpenVide.Click += new System.EventHandler(this.butOpenVide_Click);
            // 
            // txtIN
            // 
            this.txtIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIN.Location = new System.Drawing.Point(13, 47);
            this.txtIN.Name = "txtIN";
            this.txtIN.ReadOnly = true;
            this.txtIN.Size = new System.Drawing.Size(211, 20);
            this.txtIN.TabIndex = 1;
            // 
            // lblIn
            // 
            this.lblIn.AutoSize = true;
            this.lblIn.Location = new System.Drawing.Point(10, 29);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(224, 13);
            this.lblIn.TabIndex = 0;
            this.lblIn.Text = "";
            // 
            // grpTools
            // 
            this.grpTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTools.BackColor = System.Drawing.Color.Gainsboro;
            this.grpTools.Controls.Add(this.butVirtual);
            this.grpTools.Controls.Add(this.lblVirtual);
            this.grpTools.Controls.Add(this.butRam);
            this.grpTools.Controls.Add(this.lblRam);
            this.grpTools.Location = new System.Drawing.Point(5, 239);
            this.grpTools.Name = "grpTools";
            this.grpTools.Size = new System.Drawing.Size(262, 120);
            this.grpTools.TabIndex = 2;
            this.grpTools.TabStop = false;
            this.grpTools.Text = "";
            // 
            // butRam
            // 
            this.butRam.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRam.Location = new System.Drawing.Point(99, 43);
            this.butRam.Name = "butRam";
            this.butRam.Size = new System.Drawing.Size(75, 23);
            this.butRam.TabIndex = 7;
            this.butRam.Text = "";
            this.butRam.UseVisualStyleBackColor = true;
            this.butRam.Click += new System.EventHandler(this.butRam_Click);
            // 
            // lblRam
            // 
            this.lblRam.AutoSize = true;
            this.lblRam.Location = new System.Drawing.Point(10, 25);
            this.lblRam.Name = "lblRam";
            this.lblRam.Size = new System.Drawing.Size(200, 13);
            this.lblRam.TabIndex = 6;
            this.lblRam.Text = "";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlLeft.BackColor = System.Drawing.Color.LightGray;
            this.pnlLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLeft.Controls.Add(this.lblDateExec);
            this.pnlLeft.Controls.Add(this.grpTools);
            this.pnlLeft.Controls.Add(this.grpAnonym);
            this.pnlLeft.Controls.Add(this.lblTitle);
            this.pnlLeft.Location = new System.Drawing.Point(3, 60);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(274, 552);
            this.pnlLeft.TabIndex = 5;
            // 
            // lblDateExec
            // 
            this.lblDateExec.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblDateExec.ForeColor = System.Drawing.Color.LimeGreen;
            this.lblDateExec.Location = new System.Drawing.Point(4, 37);
            this.lblDateExec.Name = "lblDateExec";
            this.lblDateExec.Size = new System.Drawing.Size(264, 23);
            this.lblDateExec.TabIndex = 3;
            this.lblDateExec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtConsole
            // 
            this.txtConsole.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsole.BackColor = System.Drawing.Color.Black;
            this.txtConsole.Font = new System.Drawing.Font("", 8.12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsole.ForeColor = System.Drawing.Color.White;
            this.txtConsole.Location = new System.Drawing.Point(283, 60);
            this.txtConsole.Multiline = true;
            this.txtConsole.Name = "txtConsole";
            this.txtConsole.ReadOnly = true;
            this.txtConsole.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConsole.Size = new System.Drawing.Size(543, 552);
            this.txtConsole.TabIndex = 6;
            // 
            // OpenFile
            // 
            this.OpenFile.FileName = "";
            // 
            // butVirtual
            // 
            this.butVirtual.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butVirtual.Location = new System.Drawing.Point(99, 90);
            this.butVirtual.Name = "butVirtual";
            this.butVirtual.Size = new System.Drawing.Size(75, 23);
            this.butVirtual.TabIndex = 9;
            this.butVirtual.Text = "";
            this.butVirtual.UseVisualStyleBackColor = true;
            this.butVirtual.Click += new System.EventHandler(this.cmdVirtual_Click);
            // 
            // lblVirtual
            // 
            this.lblVirtual.AutoSize = true;
            this.lblVirtual.Location = new System.Drawing.Point(10, 72);
            this.lblVirtual.Name = "lblVirtual";
            this.lblVirtual.Size = new System.Drawing.Size(179, 13);
            this.lblVirtual.TabIndex = 8;
            this.lblVirtual.Text = "";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.txtConsole);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.toolContainer);
            this.Controls.Add(this.statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Closing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.mnuContext.ResumeLayout(false);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.toolContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolContainer.TopToolStripPanel.PerformLayout();
            this.toolContainer.ResumeLayout(false);
            this.toolContainer.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.grpAnonym.ResumeLayout(false);
            this.grpAnonym.PerformLayout();
            this.grpTools.ResumeLayout(false);
            this.grpTools.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
