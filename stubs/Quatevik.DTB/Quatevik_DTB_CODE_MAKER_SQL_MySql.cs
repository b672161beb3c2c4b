// Replaces the missing Quatevik.DTB base library: the MySQL script generator.
namespace Quatevik.DTB
{
    /// <summary>
    /// Generator of the CREATE TABLE script of each module, for MySQL and MariaDB
    /// </summary>
    public class Quatevik_DTB_CODE_MAKER_SQL_MySql : Quatevik_DTB_CODE_MAKER_SQL_SqlServer
    {
        public override string ToString()
        {
            return "SQL script for MySQL";
        }

        public override string getDialect()
        {
            return "MySql";
        }

        public override string getSqlType(string sValueType)
        {
            switch (sValueType)
            {
                case "b": return "BOOLEAN";
                case "x": return "DOUBLE";
                case "dt": return "DATE";
                case "s": return "TEXT";
            }
            return sValueType == "n" || sValueType == "l" ? base.getSqlType(sValueType) : getSizedType(sValueType, "VARCHAR");
        }

        public override string getAutoNumberType(string sValueType)
        {
            return getSqlType(sValueType) + " AUTO_INCREMENT";
        }

        public override string writePrefixCreation(string sPrefixe)
        {
            return "CREATE DATABASE IF NOT EXISTS " + sPrefixe + ";\r\n";
        }
    }
}
