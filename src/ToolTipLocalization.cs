/*
 * Replaces Sand Ribbon tooltip text with translated strings read from an XML file keyed by widget
 * GUID. SetToolTips loads the file into a dictionary, then walks each ribbon directly inside the
 * given control, descending through tabs, chunks, child items, popups and dropdown items. It
 * overwrites the FeatureName and Description of each tooltip whose widget GUID has an entry.
 * ConstructToolTipFullPathFileName builds the culture-specific path for such a file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Divelements.SandRibbon;

namespace CalroVex.RibbonSupport
{
    public class ToolTipLocalization
    {
        Dictionary<string, ToolTipStrings> _toolTipDictionary;

        /// <summary>
        /// Initialized tool tip strings for a winform with one or more sand ribbon controls
        /// that have tool tips
        /// </summary>
        /// <param name="control">winform contaiing one or more sand ribbon controls</param>
        /// <param name="fileOfTranslatedStrings">xml file containing strings to assing to
        /// the tool tips</param>
        public void SetToolTips(Control control, string fileOfTranslatedStrings)
        {
            // Translation is skipped for UI cultures whose tag starts with "en-", unless a
            // debugger is attached; a missing file is also skipped without error.
            if (!CultureInfo.CurrentUICulture.IetfLanguageTag.StartsWith("en-") || Debugger.IsAttached)
            {
                if (File.Exists(fileOfTranslatedStrings))
                {
                    LoadToolTipDictionary(fileOfTranslatedStrings);
                    // Only the control's direct children are checked for ribbons; a ribbon nested
                    // deeper inside another container is not visited.
                    foreach (object cont in control.Controls)
                    {
                        Ribbon rib = cont as Ribbon;
                        if (null != rib)
                        {
                            foreach (RibbonTab tab in rib.Tabs)
                            {
                                foreach (RibbonChunk chunk in tab.Chunks)
                                {
                                    foreach (WidgetBase wb in chunk.Items)
                                    {
                                        ProcessWidgitBaseObject(wb);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ProcessWidgitBaseObject(WidgetBase wb)
        {
            ParentWidgetBase pwb = wb as ParentWidgetBase;
            // Children are handled before the widget itself, and the type checks are not
            // exclusive, so a widget reached through more than one branch is simply assigned the
            // same strings again.
            if (pwb != null)
                ProcessItemsCollection(pwb);
            Divelements.SandRibbon.Button b = wb as Divelements.SandRibbon.Button;
            if (null != b && b.PopupWidget != null)
                ProcessItemsCollection(b.PopupWidget);
            RibbonGallery rg = wb as RibbonGallery;
            if (null != rg && rg.PopupWidget != null)
                    ProcessItemsCollection(rg.PopupWidget);
            Divelements.SandRibbon.MenuItem mi = wb as Divelements.SandRibbon.MenuItem;
            if (null != mi && mi.Items != null)
                foreach (WidgetBase w in mi.Items)
                    ProcessWidgitBaseObject(w);
            WindowsComboBox wcb = wb as WindowsComboBox;
            if (null != wcb && wcb.Items != null)
                foreach (WidgetBase w in wcb.Items)
                    ProcessWidgitBaseObject(w);
            Divelements.SandRibbon.ComboBox cb = wb as Divelements.SandRibbon.ComboBox;
            if (null != cb && cb.Items != null)
                foreach (WidgetBase w in cb.Items)
                    ProcessWidgitBaseObject(w);
            AssignToolTip(wb);
        }

        private void ProcessItemsCollection(ParentWidgetBase pwb)
        {
            foreach (WidgetBase wb in pwb.Items)
                ProcessWidgitBaseObject(wb);
        }

        private void AssignToolTip(WidgetBase wb)
        {
            // Only widgets that already have a tooltip are changed; no tooltip is created for
            // others. The lookup key is the widget's Guid in its default string form.
            if (wb != null && wb.ToolTip != null)
            {
                string guidString = wb.Guid.ToString();
                if (_toolTipDictionary.ContainsKey(guidString))
                {
                    ToolTipStrings tts = _toolTipDictionary[guidString];
                    wb.ToolTip.FeatureName = tts.FeatureName;
                    wb.ToolTip.Description = tts.Description;
                }
            }
        }

        /// <summary>
        /// Loads the xml containing the tool tip strings for a given ribbon
        /// </summary>
        /// <param name="xmlResourceFile">path and filename of the xml file
        /// containing the ribbon wdiget tool tip strings</param>
        public void LoadToolTipDictionary(String xmlResourceFile)
        {
            // Each load starts a fresh dictionary, so entries from an earlier file do not survive.
            _toolTipDictionary = new Dictionary<string, ToolTipStrings>();
            XmlDocument xd = new XmlDocument();
            // A null resolver stops the loader from fetching external resources, such as DTDs,
            // referenced by the file.
            xd.XmlResolver = null;
            xd.Load(xmlResourceFile);

            XmlNodeList xmlNodeList = xd.GetElementsByTagName("GUID");
            foreach (XmlNode nodeGUID in xmlNodeList)
            {
                // A GUID element contributes an entry only when it has a value attribute and both
                // FeatureName and Description children; others are ignored. A repeated value makes
                // Dictionary.Add throw.
                XmlNode guidString = nodeGUID.SelectSingleNode("./@value");
                if (guidString != null)
                {
                    string guidKey = guidString.InnerText;
                    XmlNode featureName = nodeGUID.SelectSingleNode("./FeatureName ");
                    XmlNode descriptionString = nodeGUID.SelectSingleNode("./Description");

                    if (featureName != null && descriptionString != null)
                    {
                        _toolTipDictionary.Add(guidKey, new ToolTipStrings(featureName.InnerText, descriptionString.InnerText));
                    }
                }
            }
        }

        public string ConstructToolTipFullPathFileName(string filenameBase)
        {
            string currentCulture = CultureInfo.CurrentUICulture.IetfLanguageTag;
            // Example: en-US maps to "en", giving StartupPath\en\SandRibbonToolTips\Tips_en.xml
            // for base "Tips", while fr-FR gives
            // StartupPath\fr-FR\SandRibbonToolTips\Tips_fr-FR.xml.
            if (currentCulture.Equals("en-US")) currentCulture = "en";
            return Application.StartupPath + "\\" + currentCulture + "\\SandRibbonToolTips\\" + filenameBase + "_" + currentCulture + ".xml";
        }
    }

    /// <summary>
    /// Immutable pair of translated tooltip strings held per GUID in the dictionary.
    /// </summary>
    internal class ToolTipStrings
    {
        public ToolTipStrings(string title, string value)
        {
            FeatureName = title;
            Description = value;
        }
        public String FeatureName { get; private set; }
        public String Description { get; private set; }
    }
}
