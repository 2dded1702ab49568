/*
 * Disque FOIN simulé : associe un nom de lecteur au dossier du paramètre PathVirtual, et retire
 * cette association, par les appels DOS-device de DosDeviceLinks.DosDevice.
 */
namespace magic
{
    class VirtualFoin
    {
        /// <summary>
        /// Nom du lecteur FOIN simulé.
        /// </summary>
        private const string DriveFoin = "A:";

        /// <summary>
        /// Monte le disque FOIN sur le dossier PathVirtual
        /// </summary>
        public void MountDiskFoin()
        {
            DosDeviceLinks.DosDevice.TryCreateLink(DriveFoin, Properties.Settings.Default.PathVirtual);
        }

        /// <summary>
        /// Démonte le disque FOIN
        /// </summary>
        public void UnMountDiskFoin()
        {
            DosDeviceLinks.DosDevice.RemoveLinkAndGetError(DriveFoin, Properties.Settings.Default.PathVirtual);
        }
    }
}
