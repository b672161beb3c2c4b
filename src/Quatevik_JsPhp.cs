namespace Quatevik.JsPhp
{
    /// <summary>
    /// Shared names for the JavaScript and PHP generators: the RESOURCES constants name resource
    /// groups on a web server, the FILENAME constants name the files written for them.
    /// </summary>
    public static class Quatevik_JsPhp
    {

        /// <summary>
        /// The version that WIN_Main appends to its title.
        /// </summary>
        public const string QUATEVIK_JSPHP_VERSION = "0.3.4";

        /// <summary>
        /// Constant of resources on a web Server Legacy
        /// </summary>
        public const string QUATEVIK_JSPHP_RESOURCES_LEGACY = "Legacy";

        /// <summary>
        /// Constant of resources on a web Server PHP connection
        /// </summary>
        public const string QUATEVIK_JSPHP_RESOURCES_PHP_CONNECTION = "PHP_connection";


        /// <summary>
        /// Constant of resources on a web Server PHP connection Elnevik
        /// </summary>
        public const string QUATEVIK_JSPHP_RESOURCES_PHP_ELNEVIK_CONNECTION = "PHP_Elnevik_Connection";


        /// <summary>
        /// Constant of resources on a web Server PHP connection Elnevik using Postgre
        /// </summary>
        public const string QUATEVIK_JSPHP_RESOURCES_PHP_ELNEVIK_CONNECTION_PGSQL = "PHP_Elnevik_Connection_PGSQL";


        /// <summary>
        /// Constant de la Legacy Js name of file
        /// </summary>
        public const string QUATEVIK_JSPHP_FILENAME_LEGACY = "Elnevik_Legacy.js";


        /// <summary>
        /// Constant of the php connection name of file
        /// </summary>
        public const string QUATEVIK_JSPHP_FILENAME_PHP_CONNECTION = "connection.php";


        /// <summary>
        /// Constant of the php Elnevik_connection name of file
        /// </summary>
        public const string QUATEVIK_JSPHP_FILENAME_PHP_ELNEVIK_CONNECTION = "Elnevik_Connection.php";

        /// <summary>
        /// Constant of the php Elnevik_Connection_PGSQL name of file
        /// </summary>
        public const string QUATEVIK_JSPHP_FILENAME_PHP_ELNEVIK_CONNECTION_PGSQL = "Elnevik_Connection_PGSQL.php";

    }
}
