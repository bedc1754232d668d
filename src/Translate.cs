/*
 * Translates user-interface text in two ways and also edits an INI file. TranslateString looks up
 * a text as a key in the POP section of the INI file named by FileName. TranslateForm and
 * TranslateControls walk a Windows Forms control tree and replace each caption they reach with
 * that lookup. Separately, the XmlDocument constructor keeps a document and finds its Message
 * form, SetForm then selects a Form element by name, and NetTranslateString reads captions from
 * that form's UIElement children. SetForm needs the XmlDocument constructor and must run before
 * NetTranslateString on the same instance.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;


using System.Runtime.InteropServices;

namespace MELDADEX.RMSPOP.Common
{
    public class Translate
    {


        // Constructor
        public Translate()
        {

        }


        /// <summary>
        /// Stays 0 with the parameterless constructor and is set to 1 by the XmlDocument
        /// constructor.
        /// </summary>
        public int intTest = 0;

        // Constants
        private const string GnFormXPath = "//Form[@Name=";
        /// <summary>
        /// Absolute path to the Form element named Message, which the XmlDocument constructor
        /// resolves once into objMessageNode.
        /// </summary>
        private const string GnMessageFormXPath = "//Form[@Name='Message']";
        private const string GnUIElementCaptionXPath = "UIElement[@Caption";
        /// <summary>
        /// The INI section that TranslateString searches: each key is an untranslated text and its
        /// value is the translation.
        /// </summary>
        private const string GnPOPSection = "POP";


        /// <summary>
        /// Win32 profile write: it returns nonzero on success, a null value deletes the key, and a
        /// null key deletes the whole section.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int WritePrivateProfileString(string section,
            string key, string val, string filePath);
        /// <summary>
        /// Copies the value into retVal, or the default when the key is missing, truncated to size
        /// minus one characters, and returns the number of characters copied; key matching ignores
        /// case.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        /// <summary>
        /// Path of the INI file used by every profile read and write; setting it redirects only
        /// later calls.
        /// </summary>
        public string FileName
        {
            get { return strFileName; }
            set { strFileName = value; }
        }
        /// <summary>
        /// Set only by the XmlDocument constructor; with the parameterless constructor it stays
        /// null, and SetForm then cannot run.
        /// </summary>
        XmlDocument objXmlDocument = null;
        /// <summary>
        /// Form chosen by SetForm; while it is null, NetTranslateString returns its input
        /// unchanged.
        /// </summary>
        XmlNode objFormNode = null;
        /// <summary>
        /// Message form found at construction and used by TranslateMessage; it is null if the
        /// document has no such form.
        /// </summary>
        XmlNode objMessageNode = null;


        /// <summary>
        /// Defaults to an INI file in the application's base directory.
        /// </summary>
        private string strFileName = AppDomain.CurrentDomain.BaseDirectory + @"RRRMSUtilities-Store.ini";




        /// <summary>
        /// 寫INI
        /// </summary>
        public bool WriteItemValue(string SectionName, string KeyName, string ItemValue)
        {
            bool blnReturn = true;
            // A nonzero result from the API means the write succeeded, so this returns true then
            // and false otherwise.
            long iRet = WritePrivateProfileString(SectionName, KeyName, ItemValue, FileName);
            if (iRet != 0)
            {
                blnReturn = true;
            }
            else
            {
                blnReturn = false;
            }
            return blnReturn;
        }
        /// <summary>
        /// 刪除KEY
        /// </summary>
        public bool DeleteKey(string SectionName, string KeyName)
        {
            bool blnReturn = true;
            // Passing null as the value removes KeyName from the section instead of writing an
            // empty value.
            long iRet = WritePrivateProfileString(SectionName, KeyName, null, FileName);
            if (iRet != 0)
            {
                blnReturn = true;
            }
            else
            {
                blnReturn = false;
            }
            return blnReturn;
        }
        /// <summary>
        /// 刪除SESSION
        /// </summary>
        public bool DeleteSection(string SectionName)
        {
            bool blnReturn = true;
            // A null key removes SectionName together with all of its keys.
            long iRet = WritePrivateProfileString(SectionName, null, null, FileName);
            if (iRet != 0)
            {
                blnReturn = true;
            }
            else
            {
                blnReturn = false;
            }
            return blnReturn;
        }



        /// <summary>
        /// Reads a raw value from any section and key. An empty key returns an empty string without
        /// touching the file, and a missing key yields defaultValue. keyName must not be null.
        /// </summary>
        private string ReadItemValue(string sectionName, string keyName, string defaultValue)
        {
            int intLength = 0;
            int intSize = 0;
            string strReturn = "";
            if (keyName.Length == 0)
            {
                strReturn = "";
            }
            else
            {
                intSize = 0;
                StringBuilder retVal = null;
                intSize = 2048;
                retVal = new StringBuilder(intSize);
                intLength = GetPrivateProfileString(sectionName, keyName, defaultValue, retVal, intSize, FileName);
                if (intLength > 0)
                {
                    // The API returns the copied length, so Substring trims the buffer to it; for
                    // example, a stored value of abc gives 3 and returns abc.
                    strReturn = retVal.ToString().Substring(0, intLength);

                }
                else
                {
                    // Zero length covers a key stored with an empty value, as well as a missing
                    // key whose defaultValue is empty.
                    strReturn = "";
                }
            }

            return strReturn;
        }
        /// <summary>
        /// The input is passed as its own default, so a text with no key in POP comes back
        /// unchanged. For example, Save with no entry returns Save, while an entry Save=Guardar
        /// returns Guardar. strInput must not be null.
        /// </summary>
        public string TranslateString(string strInput)
        {
            int intLength = 0;
            int intSize = 0;
            string strReturn = "";
            if (strInput.Length == 0)
            {
                // Empty text returns empty without calling the API, so blank captions stay blank.
                strReturn = "";
            }
            else
            {
                intSize = 0;
                StringBuilder retVal = null;
                intSize = 2048;
                retVal = new StringBuilder(intSize);
                intLength = GetPrivateProfileString(GnPOPSection, strInput, strInput, retVal, intSize, FileName);
                if (intLength > 0)
                {
                    strReturn = retVal.ToString();

                }
                else
                {
                    // Reached when the key exists with an empty value, since the default is used
                    // only for a missing key, so such an entry blanks the caption.
                    strReturn = "";
                }
            }

            return strReturn;
        }



        /// <summary>
        /// Keeps a reference to the document and resolves the Message form once, so later SetForm
        /// and TranslateMessage calls reuse it.
        /// </summary>
        public Translate(XmlDocument objXmlDoc)
        {
            intTest = 1;
            objXmlDocument = objXmlDoc;
            // Find the Message Form Node

            objMessageNode = objXmlDocument.SelectSingleNode(GnMessageFormXPath);
        }

        public void SetForm(string strFormName)
        {
            // Builds //Form[@Name='name']; for example, SetForm("Main") selects the first Form
            // element anywhere in the document named Main, or stores null when none matches.
            string strXPath = GnFormXPath + "'" + strFormName + "']";
            objFormNode = objXmlDocument.SelectSingleNode(strXPath);
        }
        public string NetTranslateString(string strText)
        {
            XmlNode objNode;
            string strTemp = "";
            if (objFormNode == null)
            {
                strTemp = strText;
            }
            else
            {
                // Takes the InnerText of the first UIElement child whose Caption equals the text;
                // if none matches, the text passes through unchanged.
                objNode = objFormNode.SelectSingleNode(GnUIElementCaptionXPath + "=" + XPathLiteral(strText) + "]");
                if (objNode != null)
                {
                    strTemp = objNode.InnerText;
                }
                else
                {
                    strTemp = strText;
                }
            }
            return strTemp;
        }

        /// <summary>
        /// Quotes a caption as an XPath string literal. XPath has no escape, so a caption with an
        /// apostrophe is put in double quotes, and one with both quote marks is joined by concat.
        /// </summary>
        private static string XPathLiteral(string strText)
        {
            if (strText == null || !strText.Contains("'"))
                return "'" + strText + "'";
            if (!strText.Contains("\""))
                return "\"" + strText + "\"";
            // For a'b"c the Replace gives a', "'", 'b"c, so the result is concat('a', "'", 'b"c').
            return "concat('" + strText.Replace("'", "', \"'\", '") + "')";
        }

        /// <summary>
        /// Same lookup as NetTranslateString, but against the Message form found at construction,
        /// so it does not depend on SetForm.
        /// </summary>
        private string TranslateMessage(string strText)
        {
            XmlNode objNode;
            string strTemp = "";
            if (objMessageNode == null)
            {
                strTemp = strText;
            }
            else
            {
                objNode = objMessageNode.SelectSingleNode(GnUIElementCaptionXPath + "=" + XPathLiteral(strText) + "]");
                if (objNode != null)
                {
                    strTemp = objNode.InnerText;
                }
                else
                {
                    strTemp = strText;
                }
            }
            return strTemp;
        }

        
        public void TranslateForm(Form objfrm)
        {

            // Only the form's child controls are walked; the form's own title text is left as it
            // is.
            this.TranslateControls(objfrm.Controls);
        }
 


        /// <summary>
        /// Dispatches on the exact runtime type of each control, so a control of a class derived
        /// from one of these types, or of any other container type, is skipped along with its
        /// children. Captions go through TranslateString, so running this twice changes a text
        /// again only if its translated value is itself a key in POP.
        /// </summary>
        public void TranslateControls(Control.ControlCollection objControlCollection)
        {
            Type objType;
            foreach (Control objControl in objControlCollection)
            {
                objType = objControl.GetType();
                // For these types the Text property itself is translated, which for TextBox,
                // ComboBox and DateTimePicker means their current contents.
                if ((objType == typeof(Button)) || (objType == typeof(RadioButton)) || (objType == typeof(Label)) || (objType == typeof(CheckBox))
                || (objType == typeof(TextBox))
                || (objType == typeof(ComboBox)) || (objType == typeof(DateTimePicker))
                || (objType == typeof(Infragistics.Win.Misc.UltraLabel))
                || (objType == typeof(Infragistics.Win.Misc.UltraButton))
                || (objType == typeof(UltraCheckEditor))
                )

                {
                    objControl.Text = this.TranslateString(objControl.Text);
                }
                else if (objType == typeof(UltraComboEditor))
                {
                    UltraComboEditor objComboEditor = (UltraComboEditor)objControl;
                    // Each list item's display text is translated; the editor's own Text is not.
                    foreach (ValueListItem vl in objComboEditor.Items)
                    {

                        vl.DisplayText = this.TranslateString(vl.DisplayText);
                    }
                }
                else if (objType == typeof(TabControl))
                {
                    TabControl objTabControl;
                    objTabControl = (TabControl)objControl;
                    // Each tab title is translated, then the controls on its page are walked
                    // recursively.
                    foreach (TabPage tp in objTabControl.TabPages)
                    {
                        tp.Text = this.TranslateString(tp.Text);
                        this.TranslateControls(tp.Controls);
                    }
                }
                else if (objType == typeof(Panel))
                {
                    Panel objPanel = (Panel)objControl;
                    this.TranslateControls(objPanel.Controls);
                }
                else if (objType == typeof(UltraOptionSet))
                {
                    UltraOptionSet objOptSet = (UltraOptionSet)objControl;
                    ValueList objValueList = objOptSet.ValueList;
                    foreach (ValueListItem vli in objValueList.ValueListItems)
                    {
                        // The text shown now is saved before the reset, and that saved text is
                        // what gets looked up.
                        string strOldDisplayText = vli.DisplayText;

                        // Reset the display text first
                        vli.ResetDisplayText();

                        vli.DisplayText = this.TranslateString(strOldDisplayText);
                        

                    }
                }
                else if (objType == typeof(UltraGrid))
                {
                    UltraGrid objGrid = (UltraGrid)objControl;
                    // Grid columns are not child controls, so their headers are handled by a
                    // separate walk.
                    this.TranslateGridHeader(objGrid);
                }
                else if (objType == typeof(UltraExplorerBar))
                {
                    UltraExplorerBar objExp = (UltraExplorerBar)objControl;
                    foreach (UltraExplorerBarGroup objExpGrp in objExp.Groups)
                    {

                        objExpGrp.Text = this.TranslateString(objExpGrp.Text);

                        foreach (UltraExplorerBarItem objExpItm in objExpGrp.Items)
                        {

                            objExpItm.Text = this.TranslateString(objExpItm.Text);
                        }

                    }
                    // After the groups and items, the bar's child controls are walked as well,
                    // which reaches its container controls.
                    this.TranslateControls(objExp.Controls);
                }
                else if (objType == typeof(UltraExplorerBarContainerControl))
                {
                    UltraExplorerBarContainerControl objExp = (UltraExplorerBarContainerControl)objControl;
                    this.TranslateControls(objExp.Controls);
                }
                else if (objType == typeof(Infragistics.Win.UltraWinTree.UltraTree))
                {
                    Infragistics.Win.UltraWinTree.UltraTree objTree = (Infragistics.Win.UltraWinTree.UltraTree)objControl;

                    this.TranslateTreeNode(objTree.Nodes);

                }
                else if (objType == typeof(UltraToolbarsDockArea))
                {
                    UltraToolbarsDockArea objUTD = (UltraToolbarsDockArea)objControl;

                    // Every tool in the manager is translated, so a form with several dock areas
                    // bound to one manager translates the same tools once per area; the repeat
                    // lookups leave the text unchanged unless a translation is itself a POP key.
                    UltraToolbarsManager objUTM = objUTD.ToolbarsManager;

                    foreach (ToolBase objTB in objUTM.Tools)
                    {
                        objTB.SharedProps.Caption = this.TranslateString(objTB.SharedProps.Caption);
                    }
                }
                else if (objType == typeof(Infragistics.Win.UltraWinTabControl.UltraTabControl))
                {
                    


                    Infragistics.Win.UltraWinTabControl.UltraTabControl uta = (Infragistics.Win.UltraWinTabControl.UltraTabControl)objControl;
                    foreach (Infragistics.Win.UltraWinTabControl.UltraTab ut in uta.Tabs)
                    {
                        ut.Text = this.TranslateString(ut.Text);
                        // Each tab's caption is translated, then the controls on its page are
                        // walked.
                        this.TranslateControls(ut.TabPage.Controls);

                    }


                }
                else if (objType == typeof(GroupBox))
                {
                    GroupBox gb = (GroupBox)objControl;
                    this.TranslateControls(gb.Controls);

                }
                else if (objType == typeof(Infragistics.Win.Misc.UltraGroupBox))
                {
                    Infragistics.Win.Misc.UltraGroupBox ugb = (Infragistics.Win.Misc.UltraGroupBox)objControl;
                    // Unlike the GroupBox branch, this group box's caption is translated as well
                    // as its children.
                    ugb.Text = this.TranslateString(ugb.Text);
                    this.TranslateControls(ugb.Controls);

                }
                else if (objType == typeof(System.Windows.Forms.SplitContainer))
                {

                    // A split container's children are its two panels; the controls on each panel
                    // are walked, but the panels themselves get no translated text.
                    foreach (Control control in objControl.Controls)
                    {
                        this.TranslateControls(control.Controls);

                    }

                }
                
            }
        }

        private void TranslateGridHeader(UltraGrid objGrid)
        {
            // Covers the header caption of every column in every band of the layout.
            foreach (UltraGridBand ugb in objGrid.DisplayLayout.Bands)
            {
                foreach (UltraGridColumn ugc in ugb.Columns)
                {
                    ugc.Header.Caption = this.TranslateString(ugc.Header.Caption);
                }

            }

        }

        private void TranslateTreeNode(Infragistics.Win.UltraWinTree.TreeNodesCollection objNodes)
        {
            // Depth-first: each node is translated before its child nodes.
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode ut in objNodes)
            {
                ut.Text = this.TranslateString(ut.Text);
                if (ut.HasNodes)
                {
                    this.TranslateTreeNode(ut.Nodes);
                }

            }
        }
    }
}
