/*
 * Drives the WinForms windows directly instead of calling generators. The first test opens the
 * generator window from the main window, picks it out of Application.OpenForms and checks the
 * runtime types of its list items in order. The second builds the generator window itself with one
 * generator, points it at a fresh folder and clicks Generate with no schema loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quatevik.DTB;
using Quatevik.JsPhp.DTB;
using Xunit;

namespace Quatevik.JsPhp.Tests
{
    public class WindowTests
    {
        [Fact]
        public void MainWindow_ShowsItsVersion_AndOpensTheGeneratorsInOrder()
        {
            using (WIN_Main oMain = new WIN_Main())
            {
                Assert.EndsWith(" Version " + Quatevik_JsPhp.QUATEVIK_JSPHP_VERSION, oMain.Text);
                Assert.True(oMain.doCodeGenerator());
                // Last() takes the most recently opened instance in OpenForms.
                WIN_QUATEVIK_DTB_Code_Maker oWindow = Application.OpenForms.OfType<WIN_QUATEVIK_DTB_Code_Maker>().Last();
                Type[] ary_Expected = { typeof(Quatevik_DTB_CODE_MAKER_SQL_SqlServer), typeof(Quatevik_DTB_CODE_MAKER_SQL_SqlServerCE),
                    typeof(Quatevik_DTB_CODE_MAKER_SQL_MySql), typeof(Quatevik_DTB_CODE_MAKER_SQL_POSTGRE), typeof(Quatevik_DTB_CODE_MAKER_VB_NET_QUATEVIK),
                    typeof(Quatevik_DTB_CODE_MAKER_JS_Default), typeof(Quatevik_DTB_CODE_MAKER_PHP_Default) };
                // Only the item types are compared, so both which generators appear and their
                // order matter.
                Assert.Equal(ary_Expected, TestSchema.find<ListBox>(oWindow, "LST_Generators").Items.Cast<object>().Select(o => o.GetType()));
                oWindow.Close();
            }
        }

        [Fact]
        public void GeneratorWindow_WithoutSchemaFile_WritesNothingAndSaysSo()
        {
            System.Collections.Generic.List<Quatevik_DTB_CODE_MAKER> lst_Codes = new System.Collections.Generic.List<Quatevik_DTB_CODE_MAKER> { new Quatevik_DTB_CODE_MAKER_JS_Default() };
            string sPath = TestSchema.newFolder();
            using (WIN_QUATEVIK_DTB_Code_Maker oWindow = new WIN_QUATEVIK_DTB_Code_Maker(ref lst_Codes))
            {
                // Show comes first because PerformClick does nothing on a button that cannot be
                // selected, such as one on a hidden window.
                oWindow.Show();
                TestSchema.find<TextBox>(oWindow, "TXT_Folder").Text = sPath;
                TestSchema.find<Button>(oWindow, "BTN_Generate").PerformClick();
                Assert.Equal("No schema file: nothing generated", TestSchema.find<Label>(oWindow, "LAB_Modules").Text);
                // The folder came empty from newFolder, so any entry means something was written.
                Assert.Empty(Directory.GetFileSystemEntries(sPath));
            }
        }
    }
}
