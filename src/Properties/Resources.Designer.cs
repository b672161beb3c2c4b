namespace Quatevik.JsPhp.Properties
{
    /// <summary>
    /// The resources of the JavaScript and PHP generators (src/Resources, through Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Our resource manager
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Quatevik.JsPhp.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Elnevik_Legacy.js
        /// </summary>
        internal static string Legacy
        {
            get { return ResourceManager.GetString(Quatevik_JsPhp.QUATEVIK_JSPHP_RESOURCES_LEGACY); }
        }

        /// <summary>
        /// connection.php
        /// </summary>
        internal static byte[] PHP_connection
        {
            get { return (byte[])ResourceManager.GetObject(Quatevik_JsPhp.QUATEVIK_JSPHP_RESOURCES_PHP_CONNECTION); }
        }

        /// <summary>
        /// Elnevik_Connection.php
        /// </summary>
        internal static byte[] PHP_Elnevik_Connection
        {
            get { return (byte[])ResourceManager.GetObject(Quatevik_JsPhp.QUATEVIK_JSPHP_RESOURCES_PHP_ELNEVIK_CONNECTION); }
        }

        /// <summary>
        /// Elnevik_Connection_PGSQL.php
        /// </summary>
        internal static byte[] PHP_Elnevik_Connection_PGSQL
        {
            get { return (byte[])ResourceManager.GetObject(Quatevik_JsPhp.QUATEVIK_JSPHP_RESOURCES_PHP_ELNEVIK_CONNECTION_PGSQL); }
        }
    }
}
