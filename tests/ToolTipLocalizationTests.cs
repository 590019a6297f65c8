/*
 * Tests ToolTipLocalization. Each test gets a form with a ribbon holding Paste (whose menu has a
 * Paste as Text item), Cut and Copy, each with an English tooltip. It also gets a temporary XML
 * file of German strings keyed by each widget's Guid. Under de-DE, SetToolTips replaces the
 * FeatureName and Description values the file gives and keeps the rest; under en-US it changes
 * nothing. The file path is built from the UI culture. Dispose restores the culture, deletes the
 * file and disposes the form.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Application = System.Windows.Forms.Application;
using Form = System.Windows.Forms.Form;
using Divelements.SandRibbon;
using Xunit;

namespace CalroVex.RibbonSupport.Tests
{
    public class ToolTipLocalizationTests : IDisposable
    {
        /// <summary>
        /// The thread's UI culture is captured at construction so Dispose can restore it, since the
        /// tests change it and the change would otherwise carry into later tests on the same
        /// thread.
        /// </summary>
        private readonly CultureInfo _uiCulture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// GetTempFileName creates an empty file, which the constructor then overwrites with the
        /// XML.
        /// </summary>
        private readonly string _file = Path.GetTempFileName();
        private readonly Button _paste;
        private readonly MenuItem _pasteText = new MenuItem { ToolTip = new SuperToolTip("Paste as Text", "Pastes text.", null, false) };
        private readonly Button _cut = new Button { ToolTip = new SuperToolTip("Cut", "Cuts.", null, false) };
        private readonly Button _copy = new Button { ToolTip = new SuperToolTip("Copy", "Copies.", null, false) };
        private readonly Form _form = new Form();

        public ToolTipLocalizationTests()
        {
            _paste = Build.ButtonWithMenu("Paste", _pasteText);
            _paste.ToolTip = new SuperToolTip("Paste", "Pastes.", null, false);
            // The ribbon is added to the form because SetToolTips takes the form and has to find
            // the widgets through it.
            _form.Controls.Add(Build.Ribbon("Home", Build.Chunk("Clipboard", _paste, _cut, _copy)));
            // Cut has no entry and Copy has only a FeatureName, so the file covers a full entry, a
            // partial entry and a missing one.
            File.WriteAllText(_file, "<ToolTips>" +
                Entry(_paste, "<FeatureName>Einfügen</FeatureName><Description>Fügt ein.</Description>") +
                Entry(_pasteText, "<FeatureName>Als Text einfügen</FeatureName><Description>Fügt Text ein.</Description>") +
                Entry(_copy, "<FeatureName>Kopieren</FeatureName>") + "</ToolTips>");
        }

        /// <summary>
        /// Wraps the given child elements in a GUID element whose value attribute is the widget's
        /// Guid, which is the key the lookup matches on.
        /// </summary>
        private static string Entry(WidgetBase widget, string strings)
        {
            return "<GUID value=\"" + widget.Guid + "\">" + strings + "</GUID>";
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
            File.Delete(_file);
            _form.Dispose();
        }

        [Fact]
        public void GermanTooltipsReplaceThoseInTheFile()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            new ToolTipLocalization().SetToolTips(_form, _file);
            Assert.Equal("Einfügen", _paste.ToolTip.FeatureName);
            Assert.Equal("Fügt ein.", _paste.ToolTip.Description);
            // Paste as Text is also localized, even though it sits inside the Paste button's popup
            // menu rather than directly in the chunk.
            Assert.Equal("Als Text einfügen", _pasteText.ToolTip.FeatureName);
            Assert.Equal("Fügt Text ein.", _pasteText.ToolTip.Description);
            // Cut has no entry, so it keeps its English name, and Copy keeps its English
            // description because its entry has no Description.
            Assert.Equal("Cut", _cut.ToolTip.FeatureName);
            Assert.Equal("Copy", _copy.ToolTip.FeatureName);
            Assert.Equal("Copies.", _copy.ToolTip.Description);
        }

        [Fact]
        public void AmericanEnglishKeepsTheTooltips()
        {
            // Under en-US the German strings in the file are not applied, and the English tooltips
            // stay as they were.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            new ToolTipLocalization().SetToolTips(_form, _file);
            Assert.Equal("Paste", _paste.ToolTip.FeatureName);
            Assert.Equal("Pastes text.", _pasteText.ToolTip.Description);
        }

        [Fact]
        public void FileNameFollowsTheUICulture()
        {
            ToolTipLocalization localization = new ToolTipLocalization();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            // The path is the startup path, then a folder named for the culture, then
            // SandRibbonToolTips, then the base name, "_", the culture and ".xml". For example,
            // "Main" gives "\en\...\Main_en.xml" under en-US but "\de-DE\...\Main_de-DE.xml" under
            // de-DE.
            Assert.Equal(Application.StartupPath + @"\en\SandRibbonToolTips\Main_en.xml", localization.ConstructToolTipFullPathFileName("Main"));
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            Assert.Equal(Application.StartupPath + @"\de-DE\SandRibbonToolTips\Main_de-DE.xml", localization.ConstructToolTipFullPathFileName("Main"));
        }
    }
}
