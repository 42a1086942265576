namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Points at one file under the output's config folder.
    /// </summary>
    public class ConfigurationLocator
    {
        internal ConfigurationLocator(string path)
        {
            Path = path;
        }

        /// <summary>Full path of the located file.</summary>
        internal string Path { get; private set; }
    }
}
