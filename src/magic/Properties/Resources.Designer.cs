namespace magic.Properties
{
    using System.Runtime.CompilerServices;
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources()
        {
        }
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    var temp = new global::System.Resources.ResourceManager("magic.Properties.Resources",
                                                                            typeof (Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return resourceCulture; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { resourceCulture = value; }
        }
        internal static string lastExecDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("lastExecDate", resourceCulture); }
        }
        internal static string ramOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("ramOn", resourceCulture); }
        }
        internal static string ramOff
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("ramOff", resourceCulture); }
        }
        internal static string console_mess
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("console_mess", resourceCulture); }
        }
        internal static string magicTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("magicTitle", resourceCulture); }
        }
        internal static string alert_appname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("alert_appname", resourceCulture); }
        }
        internal static string reporter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("reporter", resourceCulture); }
        }
        internal static string procFinish
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("procFinish", resourceCulture); }
        }
        internal static string procResult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("procResult", resourceCulture); }
        }
        internal static string errorfound
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("errorfound", resourceCulture); }
        }
    }
}
