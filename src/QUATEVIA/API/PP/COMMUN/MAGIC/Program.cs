using System;
using System.Windows.Forms;

namespace QUATEVIA.API.PP.COMMUN.MAGIC
{
	static class Program
	{
		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
