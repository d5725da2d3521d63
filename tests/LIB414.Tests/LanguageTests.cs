/*
 * Checks the language button: one click switches the toolbar texts and, once the input table is
 * rebuilt, its labels to English, and a second click brings back Russian. The UI culture is read
 * and restored on the UI thread, because it belongs to that thread, so later tests see the start
 * state.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LIB414.Tests
{
    // The language button, with the English texts from the en-US resources.
    [Collection("Library state")]
    public class LanguageTests
    {
        private readonly MainWindow w;

        public LanguageTests(MainWindow window)
        {
            w = window;
        }

        /// <summary>
        /// Column 0 of the main input table holds the row labels; Convert.ToString turns a null
        /// cell into an empty string.
        /// </summary>
        private string Label(int row) => w.On(() => Convert.ToString(w.Get<DataGridView>("dataGridView1").Rows[row].Cells[0].Value));

        [Fact]
        public void LangButton_SwitchesToolbarAndInputTableToEnglish()
        {
            CultureInfo ui = w.On(() => Thread.CurrentThread.CurrentUICulture);
            try
            {
                w.Click("toolStripButton_lang_Click");
                Assert.Equal("Settings", w.On(() => w.Get<ToolStripButton>("toolStripButton_settings").Text));
                Assert.Equal("Port settings", w.On(() => w.Get<ToolStripButton>("toolStripButton_settings").ToolTipText));
                // The language button keeps the text apply_lang gives it.
                Assert.Equal("Русский", w.On(() => w.Get<ToolStripButton>("toolStripButton_lang").Text));
                // The table labels change only when the table is built again.
                w.On(() => { w.Form.CreateInputTable(); return 0; });
                Assert.Equal("Factory number", Label(0));
            }
            finally
            {
                w.Click("toolStripButton_lang_Click");
                // The culture is set back before the rebuild, so the labels come from the original
                // resources.
                w.On(() => { Thread.CurrentThread.CurrentUICulture = ui; w.Form.CreateInputTable(); return 0; });
            }
            Assert.False(w.Form.Lang);
            Assert.Equal("English", w.On(() => w.Get<ToolStripButton>("toolStripButton_lang").Text));
            Assert.Equal("Настройки", w.On(() => w.Get<ToolStripButton>("toolStripButton_settings").Text));
            Assert.Equal("Заводской номер", Label(0));
        }
    }
}
