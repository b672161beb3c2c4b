/*
 * Runs each SQL dialect generator on the test schema and checks that its script holds the expected
 * statements. It also checks that a foreign path leading to no column becomes an error comment,
 * and that the VB.NET generator makes Employee inherit from Person.
 */
using System;
using System.IO;
using Quatevik.DTB;
using Xunit;

namespace Quatevik.JsPhp.Tests
{
    public class SqlVbGeneratorTests
    {
        /// <summary>
        /// Each case gives the generator type, the script file it writes, then the fragments that
        /// must appear: the 40-character name, the unique PersonId with its foreign key, and each
        /// dialect's boolean and unbounded text types.
        /// </summary>
        [Theory]
        [InlineData(typeof(Quatevik_DTB_CODE_MAKER_SQL_SqlServer), "SHOP_SqlServer.sql", "GO\r\nCREATE SCHEMA shoptest;\r\nGO", "CREATE TABLE shoptest.T_Person (",
            "Id INT IDENTITY(1,1) PRIMARY KEY, -- Key", "Name NVARCHAR(40)", "PersonId INT UNIQUE", "FOREIGN KEY (PersonId) REFERENCES shoptest.T_Person(Id)", "Active BIT", "Title NVARCHAR(MAX)", "-- A person")]
        [InlineData(typeof(Quatevik_DTB_CODE_MAKER_SQL_SqlServerCE), "SHOP_SqlServerCE.sql", "CREATE TABLE T_Person (",
            "Id INT IDENTITY(1,1) PRIMARY KEY", "Name NVARCHAR(40)", "FOREIGN KEY (PersonId) REFERENCES T_Person(Id)", "Title NTEXT")]
        [InlineData(typeof(Quatevik_DTB_CODE_MAKER_SQL_MySql), "SHOP_MySql.sql", "CREATE DATABASE IF NOT EXISTS shoptest;", "CREATE TABLE shoptest.T_Person (",
            "Id INT AUTO_INCREMENT PRIMARY KEY", "Name VARCHAR(40)", "PersonId INT UNIQUE", "FOREIGN KEY (PersonId) REFERENCES shoptest.T_Person(Id)", "Active BOOLEAN", "Title TEXT")]
        [InlineData(typeof(Quatevik_DTB_CODE_MAKER_SQL_POSTGRE), "SHOP_POSTGRE.sql", "CREATE SCHEMA IF NOT EXISTS shoptest;", "CREATE TABLE shoptest.T_Person (",
            "Id SERIAL PRIMARY KEY", "Name VARCHAR(40)", "PersonId INTEGER UNIQUE", "FOREIGN KEY (PersonId) REFERENCES shoptest.T_Person(Id)", "Active BOOLEAN", "Title TEXT")]
        public void Sql_WritesTheScriptOfItsDialect(Type tCode, string sFile, params string[] ary_sExpected)
        {
            // Activator.CreateInstance needs a public parameterless constructor on each generator
            // type.
            string sScript = File.ReadAllText(Path.Combine(TestSchema.generate((Quatevik_DTB_CODE_MAKER)Activator.CreateInstance(tCode)), sFile));
            foreach (string sExpected in ary_sExpected) Assert.Contains(sExpected, sScript);
            // The SqlServerCE script names its tables without the schema, so shoptest must not
            // appear anywhere in it.
            if (tCode == typeof(Quatevik_DTB_CODE_MAKER_SQL_SqlServerCE)) Assert.DoesNotContain("shoptest", sScript);
        }

        [Fact]
        public void Sql_ForeignPathLeadingNowhere_IsAnErrorComment()
        {
            // Only the Employee column's foreign path is changed, to a table that does not exist.
            string sXml = TestSchema.SHOP.Replace("foreignpath=\"shop.Person.id\"", "foreignpath=\"shop.Nobody.id\"");
            string sScript = File.ReadAllText(Path.Combine(TestSchema.generate(new Quatevik_DTB_CODE_MAKER_SQL_POSTGRE(), sXml), "SHOP_POSTGRE.sql"));
            Assert.Contains("PersonId INTEGER UNIQUE, -- [ERROR]The column shop.Employee.personId has a foreign path : shop.Nobody.id WITHOUT any linked Column !!!", sScript);
            // The column is still written with the error comment, and no foreign key is emitted in
            // the whole script.
            Assert.DoesNotContain("REFERENCES", sScript);
        }

        [Fact]
        public void VbNet_ChildClassInheritsAndDelegatesItsKey()
        {
            string sPath = TestSchema.generate(new Quatevik_DTB_CODE_MAKER_VB_NET_QUATEVIK());
            string sPerson = File.ReadAllText(Path.Combine(sPath, "SHOP_Person.vb"));
            string sEmployee = File.ReadAllText(Path.Combine(sPath, "SHOP_Employee.vb"));
            Assert.Contains("Private m_name As String = \"\"", sPerson);
            // The setter truncates to the 40 characters of the name column.
            Assert.Contains("If sValue.Length > 40 Then sValue = sValue.Substring(0, 40)", sPerson);
            Assert.Contains("Public Class Employee\r\n\tInherits Person\r\n", sEmployee);
            Assert.Contains("Public Function getPersonId() As Integer\r\n\t\tReturn MyBase.getId()", sEmployee);
            Assert.Contains("Public Function setPersonId(ByVal nValue As Integer) As Boolean\r\n\t\tReturn MyBase.setId(nValue)", sEmployee);
            // Employee stores no key of its own, since its PersonId accessors go through the
            // Person id.
            Assert.DoesNotContain("Private m_personId", sEmployee);
            Assert.Contains("Private m_active As Boolean = False", sEmployee);
        }
    }
}
