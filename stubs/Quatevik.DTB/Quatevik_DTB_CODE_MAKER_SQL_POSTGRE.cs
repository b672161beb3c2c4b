// Replaces the missing Quatevik.DTB base library: the PostgreSQL script generator.
namespace Quatevik.DTB
{
    /// <summary>
    /// Generator of the CREATE TABLE script of each module, for PostgreSQL
    /// </summary>
    public class Quatevik_DTB_CODE_MAKER_SQL_POSTGRE : Quatevik_DTB_CODE_MAKER_SQL_SqlServer
    {
        public override string ToString()
        {
            return "SQL script for PostgreSQL";
        }

        public override string getDialect()
        {
            return "POSTGRE";
        }

        public override string getSqlType(string sValueType)
        {
            switch (sValueType)
            {
                case "b": return "BOOLEAN";
                case "n": return "INTEGER";
                case "l": return "BIGINT";
                case "x": return "DOUBLE PRECISION";
                case "dt": return "DATE";
                case "s": return "TEXT";
            }
            return getSizedType(sValueType, "VARCHAR");
        }

        public override string getAutoNumberType(string sValueType)
        {
            return sValueType == "l" ? "BIGSERIAL" : "SERIAL";
        }

        public override string writePrefixCreation(string sPrefixe)
        {
            return "CREATE SCHEMA IF NOT EXISTS " + sPrefixe + ";\r\n";
        }
    }
}
