// Replaces the missing Quatevik.DTB base library: the SQL Server Compact script generator.
namespace Quatevik.DTB
{
    /// <summary>
    /// Generator of the CREATE TABLE script of each module, for SQL Server Compact (no schemas)
    /// </summary>
    public class Quatevik_DTB_CODE_MAKER_SQL_SqlServerCE : Quatevik_DTB_CODE_MAKER_SQL_SqlServer
    {
        public override string ToString()
        {
            return "SQL script for SQL Server Compact";
        }

        public override string getDialect()
        {
            return "SqlServerCE";
        }

        public override string getSqlType(string sValueType)
        {
            return sValueType == "s" ? "NTEXT" : base.getSqlType(sValueType);
        }

        public override string writePrefixCreation(string sPrefixe)
        {
            return "";
        }

        public override string getSqlTableName(Quatevik_DTB_Table oTable)
        {
            return oTable.getName();
        }
    }
}
