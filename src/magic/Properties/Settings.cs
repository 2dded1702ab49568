namespace magic.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // La liste des adresses autorisées est modifiée sur place (frmParam) : Mono n'enregistre
            // une valeur non affectée que sous sa forme par défaut, elle est donc réaffectée avant
            // chaque enregistrement.
            this.SettingsSaving += (sender, e) => this["ListeIpAuth"] = this["ListeIpAuth"];
        }
    }
}
