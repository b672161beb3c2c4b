/*
 * Runs the generated SQL and PHP against live PostgreSQL and MySQL servers. For each server it
 * rebuilds the test tables from the generated script and generates the PHP. It rewrites
 * connection.php to point at that server, then posts requests to the managers through the PHP
 * command line and checks the JSON they answer. The steps run in order and each depends on rows
 * left by the ones before it, beginning with the first saved row getting id 1.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Quatevik.DTB;
using Quatevik.JsPhp.DTB;
using Xunit;

namespace Quatevik.JsPhp.Tests
{
    /// <summary>
    /// The generated PHP on the servers that .ci/servers starts (login quatevik / quatevik)
    /// </summary>
    public class PhpServerTests
    {
        private static void runSql(bool bPostgre, string sSql)
        {
            // psql reads its password from this variable; mysql gets its password in the -p
            // argument instead.
            Environment.SetEnvironmentVariable("PGPASSWORD", "quatevik");
            if (bPostgre)
                TestSchema.run("psql", "-h localhost -U quatevik -d quatevik -q -v ON_ERROR_STOP=1", null, sSql);
            else
                TestSchema.run("mysql", "-u quatevik -pquatevik", null, sSql);
        }

        /// <summary>
        /// Method to post to a manager as the JavaScript classes do
        /// </summary>
        private static string post(string sPhp, string sManager, string sBody)
        {
            // The php -r code turns the piped body into $_POST before including the manager, so
            // the manager sees a form post like the one the JavaScript classes send. The relative
            // include needs sPhp as the place the manager is found.
            return TestSchema.run("php", "-r \"parse_str(stream_get_contents(STDIN), $_POST); include '" + sManager + "';\"", sPhp, sBody);
        }

        [Theory]
        [InlineData("PGSQL")]
        [InlineData("MYSQL")]
        public void Php_ManagersSaveListGetAndDeleteOnTheServer(string sServerType)
        {
            bool bPostgre = sServerType == "PGSQL";
            Quatevik_DTB_CODE_MAKER oSql = bPostgre ? (Quatevik_DTB_CODE_MAKER)new Quatevik_DTB_CODE_MAKER_SQL_POSTGRE() : new Quatevik_DTB_CODE_MAKER_SQL_MySql();
            string sScript = File.ReadAllText(Path.Combine(TestSchema.generate(oSql), bPostgre ? "SHOP_POSTGRE.sql" : "SHOP_MySql.sql"));
            // Dropping first lets each run start on empty tables, so the first insert gets id 1
            // again. PostgreSQL keeps the tables in the shoptest schema of the quatevik database,
            // while MySQL uses a shoptest database.
            runSql(bPostgre, (bPostgre ? "DROP SCHEMA IF EXISTS shoptest CASCADE;\n" : "DROP DATABASE IF EXISTS shoptest;\n") + sScript);

            string sPhp = Path.Combine(TestSchema.generate(new Quatevik_DTB_CODE_MAKER_PHP_Default()), "php");
            string sConnection = File.ReadAllText(Path.Combine(sPhp, "connection.php"));
            sConnection = Regex.Replace(sConnection, "\\$sServerType = \"[^\"]*\"", "$sServerType = \"" + sServerType + "\"");
            sConnection = Regex.Replace(sConnection, "\\$sServerDatabase = \"[^\"]*\"", "$sServerDatabase = \"" + (bPostgre ? "quatevik" : "shoptest") + "\"");
            // $1 keeps User or Password in the variable name, so both settings get the same value.
            sConnection = Regex.Replace(sConnection, "\\$sServer(User|Password) = \"[^\"]*\"", "$sServer$1 = \"quatevik\"");
            File.WriteAllText(Path.Combine(sPhp, "connection.php"), sConnection);
            // The stored flag comes back as true from PostgreSQL and as 1 from MySQL.
            string sTrue = bPostgre ? "true" : "1";

            // With id 0, SAVE inserts a new row, which the following LIST shows as id 1.
            post(sPhp, "Task_manager.php", "Id=0&Session=s&Action=SAVE&Data={\"id\":0,\"title\":\"first\",\"done\":false}");
            Assert.StartsWith("[{\"id\":1,\"title\":\"first\",", post(sPhp, "Task_manager.php", "Id=0&Session=s&Action=LIST"));
            // With id 1, SAVE updates that row and answers the stored row as JSON.
            Assert.Equal("{\"id\":1,\"title\":\"changed\",\"done\":" + sTrue + "}", post(sPhp, "Task_manager.php", "Id=0&Session=s&Action=SAVE&Data={\"id\":1,\"title\":\"changed\",\"done\":true}"));
            Assert.Equal("{\"id\":1,\"title\":\"changed\",\"done\":" + sTrue + "}", post(sPhp, "Task_manager.php", "Id=1&Session=s&Action=GET"));
            Assert.Equal("1", post(sPhp, "Task_manager.php", "Id=1&Session=s&Action=DELETE"));
            Assert.Equal("[]", post(sPhp, "Task_manager.php", "Id=0&Session=s&Action=LIST"));

            // A Tag row is inserted through the generated class's insert query on the global
            // connection, without going through a manager, and Tag_manager's LIST must then show
            // it.
            TestSchema.run("php", "", sPhp, "<?php include 'SHOP_Tag.php'; $o = new Tag(); $o->setCode('AB'); $o->setLabel('tag');\n"
                + "$GLOBALS['oConnection']->open(); $GLOBALS['oConnection']->updateRequest($o->getInsertQuery(), null);");
            Assert.Equal("[{\"code\":\"AB\",\"label\":\"tag\"}]", post(sPhp, "Tag_manager.php", "Id=0&Session=s&Action=LIST"));

            runSql(bPostgre, "INSERT INTO shoptest.T_Person(Name) VALUES('Ann');\nINSERT INTO shoptest.T_Employee(PersonId, Active) VALUES(1, TRUE);");
            // The Employee list combines the id and name from T_Person with active from
            // T_Employee, linked by PersonId 1.
            Assert.Equal("[{\"id\":1,\"name\":\"Ann\",\"active\":" + sTrue + "}]", post(sPhp, "Employee_manager.php", "Id=0&Session=s&Action=LIST"));
        }
    }
}
