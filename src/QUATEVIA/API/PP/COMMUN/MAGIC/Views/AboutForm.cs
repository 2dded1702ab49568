/*
 * Fenêtre « À propos » : affiche le titre et la version du programme, lus dans les attributs de
 * l'assembly comme le fait Form1_Load, et se ferme par son bouton.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace QUATEVIA.API.PP.COMMUN.MAGIC.Views
{
	public class AboutForm : System.Windows.Forms.Form
	{
		public AboutForm()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			// The version comes from the assembly name. The title comes from
			// AssemblyTitleAttribute when present, otherwise from the assembly file name without
			// its extension. Both fill magicTitle, the format Form1 also uses, so the two titles
			// match.
			string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			Object[] attr = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
			string assemblyProduct = (attr.Length > 0) ? ((AssemblyTitleAttribute)attr[0]).Title
			                                           : System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			this.lblTitle.Text = string.Format(magic.Properties.Resources.magicTitle, assemblyProduct, version);
		}

		/// <summary>
		/// Fermeture de la fenêtre
		/// </summary>
		private void butClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#region Code généré par le Concepteur Windows Form

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button butClose;

		/// <summary>
		/// This creates lblTitle and butClose, so it must run before the constructor sets
		/// lblTitle.Text. butClose is also the AcceptButton, so Enter closes the window.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.butClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(12, 15);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(270, 40);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// butClose
			// 
			this.butClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butClose.Location = new System.Drawing.Point(110, 65);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(75, 23);
			this.butClose.TabIndex = 1;
			this.butClose.Text = "Fermer";
			this.butClose.UseVisualStyleBackColor = true;
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// AboutForm
			// 
			this.AcceptButton = this.butClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(294, 100);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.butClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "À propos";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
