namespace magic
{
    /// <summary>
    ///   Une classe de ressource fortement typée : images, icônes et messages de la fenêtre principale.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource1()
        {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("magic.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap QuitBitmap
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("QuitBitmap", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Network_Map
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Network_Map", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Settings
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Settings", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap RamBitmap
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RamBitmap", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FloppyDisk
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FloppyDisk", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap CommandBitmap
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CommandBitmap", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap openHS
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("openHS", resourceCulture))); }
        }
        internal static global::System.Drawing.Icon OnIcon
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("OnIcon", resourceCulture))); }
        }
        internal static global::System.Drawing.Icon OffIcon
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("OffIcon", resourceCulture))); }
        }
        internal static string on_msg
        {
            get { return ResourceManager.GetString("on_msg", resourceCulture); }
        }
        internal static string off_msg
        {
            get { return ResourceManager.GetString("off_msg", resourceCulture); }
        }
        internal static string stop_msg
        {
            get { return ResourceManager.GetString("stop_msg", resourceCulture); }
        }
        internal static string connect_req
        {
            get { return ResourceManager.GetString("connect_req", resourceCulture); }
        }
        internal static string connect_accept
        {
            get { return ResourceManager.GetString("connect_accept", resourceCulture); }
        }
        internal static string connect_denied
        {
            get { return ResourceManager.GetString("connect_denied", resourceCulture); }
        }
        internal static string deconnect_msg
        {
            get { return ResourceManager.GetString("deconnect_msg", resourceCulture); }
        }
        internal static string fileHospVFilter
        {
            get { return ResourceManager.GetString("fileHospVFilter", resourceCulture); }
        }
        internal static string fileHospFilter
        {
            get { return ResourceManager.GetString("fileHospFilter", resourceCulture); }
        }
    }
}
