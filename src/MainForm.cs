/*
 * Builds per-bridge packages of structures standard PDFs from a pay item XML file and a standards
 * mapping workbook chosen by year. At startup the form reads year-to-URI pairs from settings,
 * loads the workbook for the last year and creates the tri-state tree. After that, the month and
 * year combo boxes pick the fiscal-year base URI and decide whether Process is allowed. Loading a
 * pay item file attaches standards to pay items, groups them by bridge into bridgeList and builds
 * a three-level tree of bridge, pay item and standard nodes, which the user can extend with custom
 * bridges and standards. Process downloads each checked standard once into the temp folder, writes
 * one merged PDF and one text list per bridge into the output folder, and deletes the downloaded
 * files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using iTextSharp.text;
using iTextSharp.text.pdf;
using RikTheVeggie;
using System.Xml;

namespace StructuresPayItemStandardBuilder
{
    public partial class MainForm : Form
    {
        private bool validData;
        /// <summary>
        /// Rebuilt on each Process run by BuildBridgePDFList: bridge node text, prefix included,
        /// mapped to the distinct checked standard node texts under that bridge.
        /// </summary>
        Dictionary<string, List<string>> bridgePDFList;
        Dictionary<string, List<string>> bridgeTextList;
        /// <summary>
        /// Pay items from the last loaded file, after standards are merged in and the
        /// RemovePayItemsWithoutStandards filter is applied.
        /// </summary>
        List<PayItem> payItemList = new List<PayItem>();
        /// <summary>
        /// Pay items grouped by bridge number and sorted by key. The tree is built from it, custom
        /// bridges and standards are added to it, and the empty-payitem toggle rebuilds the tree
        /// from it, so it has to stay in step with the tree nodes.
        /// </summary>
        SortedDictionary<string, List<PayItem>> bridgeList = new SortedDictionary<string, List<PayItem>>();
        /// <summary>
        /// Standards read from the year's mapping workbook at startup. They are used to attach
        /// standards to pay items and to look up legacy numbers for the text lists.
        /// </summary>
        internal List<StructuresStandard> standardsList = new List<StructuresStandard>();
        /// <summary>
        /// Distinct standard numbers, goes-with standards included, found on the kept pay items of
        /// the last loaded file; sorted after loading.
        /// </summary>
        List<string> usedStandards = new List<string>();
        List<string> payitems = new List<string>();
        /// <summary>
        /// Bridge nodes are recognised by this text prefix. Output file names are made by removing
        /// it from the node text.
        /// </summary>
        private const string bridgeNodePrefix = "BRIDGE: ";
        /// <summary>
        /// Base address for standard PDFs, always ending in '/' so a file name can be appended
        /// directly; recomputed whenever the year or month selection changes.
        /// </summary>
        private string currentUri = "";
        /// <summary>
        /// Year key to base URI, read from the uri setting; the year combo box lists these keys in
        /// the same order, so its indexes line up with this dictionary's order.
        /// </summary>
        Dictionary<string, string> yearURIList = new Dictionary<string, string>();

        /// <summary>
        /// Created in code rather than in the designer. It holds bridge nodes at the top, pay item
        /// nodes below them and standard nodes at the third level.
        /// </summary>
        private TriStateTreeView triStateTreeView;

        /// <summary>
        /// Serves as the payitem number of custom pay items and as the text prefix of their tree
        /// nodes; AddStandardToBridgeList and InsertCustomStandardNode find the custom entry by
        /// this value.
        /// </summary>
        string CustomPayitemString = "User Added Standards";
        string CustomPayitemDescription = "";
        string CustomStandardDescription = "User added standard";
        string structuresPayItemFilename = "";

        /// <summary>
        /// False when the selected letting date falls in a fiscal year marked not released;
        /// validateData keeps Process disabled while it is false.
        /// </summary>
        bool validURI;
        /// <summary>
        /// Set by loadYearURI to the last year key it reads, which picks the mapping workbook.
        /// </summary>
        string year = string.Empty;
        /// <summary>
        /// Writer shared by exportToXml and the recursive saveNode; it is only open while
        /// exportToXml runs.
        /// </summary>
        StreamWriter sr;
        
        /// <summary>
        /// Filled while the standards workbook is read, then sorted, and handed to FormAddStandard
        /// as its choices.
        /// </summary>
        internal List<string> standardNumberDescriptionList = new List<string>();
        string frontPDFFilename = string.Empty;
        string backPDFFilename = string.Empty;
        /// <summary>
        /// Address downloaded as the crosswalk PDF; it holds the whole autoIncludeFrontPDFFilename
        /// setting, not one piece of it.
        /// </summary>
        string crosswalkPath = string.Empty;


        /// <summary>
        /// Order matters: loadYearURI sets year, which picks the mapping workbook, and the
        /// standards are read before any control exists. Setting the two combo box indexes fires
        /// their change handlers, so currentUri is set once more at the end from the final year and
        /// month.
        /// </summary>
        public MainForm(string mappingFileName)
        {
            yearURIList = loadYearURI(ref year);
            helpFilePath = Properties.Settings.Default.HelpFilePath;
            crosswalkPath = Properties.Settings.Default.autoIncludeFrontPDFFilename;
            
            structuresPayItemFilename = returnYearMappingFile(year);

            // The description list is passed in to be filled while the workbook is read; sorting
            // it afterwards gives the add standard dialog an ordered list.
            standardsList = StructuresStandard.readStandardsFile(structuresPayItemFilename, standardNumberDescriptionList);
            standardNumberDescriptionList.Sort();
            InitializeComponent();
            triStateTreeView = new TriStateTreeView();
            // Family and size come from settings; buildTreeview and the add handlers derive their
            // bold node fonts from this font.
            triStateTreeView.Font = new System.Drawing.Font(Properties.Settings.Default.fontfamily, Properties.Settings.Default.fontsize);
           
            triStateTreeView.AutoSize = true;
            triStateTreeView.Location = new Point(12, 95);
            triStateTreeView.Name = "triStateTreeView";
            triStateTreeView.Size = new System.Drawing.Size(755, 330);
            // Anchored on all four sides, so resizing the form resizes the tree.
            triStateTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            triStateTreeView.TabIndex = 0;
            this.Controls.Add(triStateTreeView);

            // Replaces the placeholder items set in the designer with the year keys from settings.
            comboBoxYear.Items.Clear();
            foreach (var kvp in yearURIList)
            {
                comboBoxYear.Items.Add(kvp.Key);
            }
            // Picks the second year key, so the uri setting must yield at least two years or this
            // throws ArgumentOutOfRangeException. Each of these two assignments fires its
            // SelectedIndexChanged handler.
            comboBoxYear.SelectedIndex = 1;
            // Index 6 is July in the month list, the first month that setCurrentUri keeps in the
            // selected year instead of the year before.
            comboBoxMonth.SelectedIndex = 6;
            currentUri = setCurrentUri(yearURIList);
            // Starts disabled; validateData enables it once an existing output folder has been
            // chosen.
            buttonProcess.Enabled = false;
            lblStatus.Visible = false;

            // Right clicks on bridge nodes open the add standard menu through this handler.
            triStateTreeView.NodeMouseClick+=new TreeNodeMouseClickEventHandler(triStateTreeView_MouseDown);
        }

        /// <summary>
        /// Also stores the path in structuresPayItemFilename. For year "2020" the result is the
        /// executable's folder followed by "\2020StructuresPayItemToStandardReferences.xlsx".
        /// </summary>
        private string returnYearMappingFile(string year)
        {
            structuresPayItemFilename = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            structuresPayItemFilename = structuresPayItemFilename + @"\" + year + "StructuresPayItemToStandardReferences.xlsx";
            return structuresPayItemFilename;
        }


        /// <summary>
        /// Maps the letting date to a fiscal year key: January to June belong to the fiscal year
        /// that began the July before. For 2020 and March the key is "2019" and the label reads FY
        /// 2019-20; for 2020 and July the key is "2020" and the label reads FY 2020-21. Returns
        /// that key's URI with a trailing '/', or just "/" when the key is not in the list.
        /// </summary>
        private string setCurrentUri(Dictionary<string, string> uriList)
        {
            string baseURI = string.Empty;
           
            string monthYear = this.comboBoxYear.Text;
                
            int monthYearInt = 0;
            // SelectedIndex is -1 before any month is picked, and that also takes this branch.
            if (comboBoxMonth.SelectedIndex <= 5)
            {
                int.TryParse(comboBoxYear.Text, out monthYearInt);
                monthYearInt--;
                monthYear = monthYearInt.ToString();
            }

            int lastYearInt;
            int.TryParse(monthYear, out lastYearInt);
            int nextYear = lastYearInt + 1;
            // Only the last two digits of the following year are kept, so 2019 gives "20".
            string nextYearString = nextYear.ToString().Substring(2);

            // When no key matches, baseURI stays empty and the label keeps its previous text.
            foreach (var kvp in uriList) 
            {
                if (kvp.Key == monthYear)
                {
                    this.labelStandardsYear.Text = "Applicable standards year: FY " + monthYear + "-" + nextYearString;
                    baseURI = kvp.Value;
                }
            }

            // The first year key combined with a July to December date names a fiscal year with no
            // released standards, so Process is blocked.
            if (this.comboBoxMonth.SelectedIndex >= 6 && this.comboBoxYear.SelectedIndex == 0)
            {
                this.labelStandardsYear.Text = "Applicable standards year: FY " + monthYear + "-" + nextYearString + " not released yet";
                validURI = false;
            }
            else
            {
                validURI = true;
            }

            // Runs after validURI is set, so the Process button reflects this selection.
            validateData();

            // currentUri is joined to bare file names in downloadPDFFiles, so it needs the
            // trailing separator.
            if (!baseURI.EndsWith("/"))
            {
                baseURI = baseURI + "/";
            }

            return baseURI;
        }

        /// <summary>
        /// Splits the uri setting on ';' into year?URI pairs. The piece after the last ';' is not
        /// read, so "2019?U1;2020?U2;" yields 2019 and 2020 and leaves year as "2020", while
        /// "2019?U1;2020?U2" yields only 2019. A piece without '?' throws IndexOutOfRangeException
        /// and a repeated year throws ArgumentException.
        /// </summary>
        private Dictionary<string, string> loadYearURI(ref string year)
        {
            Dictionary<string, string> result = new Dictionary<string,string>();
            string[] yearURIs = Properties.Settings.Default.uri.Split(";".ToCharArray());
            if (yearURIs.Count() > 0)
            {
                for (int i = 0; i < yearURIs.Count() - 1; i++)
                {
                    string[] sets = yearURIs[i].Split("?".ToCharArray());
                    year = sets[0];
                    result.Add(sets[0], sets[1]);
                }
            }
            return result;
        }

        /// <summary>
        /// Reloading replaces every bridge, pay item and custom standard, so the user has to
        /// confirm first when the tree already has nodes.
        /// </summary>
        private void buttonPayItemFile_Click(object sender, EventArgs e)
        {
            bool proceed = true;
            if (triStateTreeView.Nodes.Count > 0)
            {
                if (MessageBox.Show("Loading a new data file will clear current Bridge & Standards selections \r\nDo you want to continue?", "Reset Selections", MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                {
                    proceed = false;
                }
            }

            if (proceed)
            {
                FileDialog fd = new OpenFileDialog();
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The tree is cleared only after a file is picked; cancelling the dialog keeps
                    // the current tree.
                    triStateTreeView.Nodes.Clear();

                    Cursor.Current = Cursors.WaitCursor;
                    string filename = fd.FileName;
                    textBoxPayItemFile.Text = filename;
                    string projectID = "";

                    // A fresh list is needed because RemovePayItemsWithoutStandards adds to the
                    // usedStandards field, which would otherwise keep numbers from the previous
                    // file.
                    usedStandards = new List<string>();

                    payItemList = PayItem.readPayItemFile(filename, ref projectID);
                    // Standards have to be attached before the filter below, which keeps a pay
                    // item when it has standards or when its bridge number does not start with
                    // "No".
                    payItemList = PayItem.mergeStandardsIntoPayItems(payItemList, standardsList);
                    payItemList = RemovePayItemsWithoutStandards(payItemList, usedStandards);

                    usedStandards.Sort();

                    // Groups the kept pay items by bridge number; the tree, the add dialogs and
                    // the empty-payitem toggle all work from this dictionary.
                    bridgeList = PayItem.CreateBridgePayItemList(payItemList);

                    lblActiveProject.Text = "Project ID: " + projectID;
                    buildTreeview(triStateTreeView.Nodes, bridgeList);

                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Does nothing for a null or empty list. Otherwise it adds one bridge node per key, one
        /// node per shown pay item under it, and each pay item's standards and their goes-with
        /// standards under the pay item.
        /// </summary>
        private void buildTreeview(TreeNodeCollection parentNodes, SortedDictionary<string, List<PayItem>> bridgeList)
        {
            if (bridgeList != null)
            {
                if (bridgeList.Count > 0)
                {
                    foreach (var outvp in bridgeList)
                    {
                        TreeNode bridgeNode = new TreeNode(bridgeNodePrefix + outvp.Key);                        
                        bridgeNode.StateImageIndex = 1;
                        bridgeNode.NodeFont = new System.Drawing.Font(triStateTreeView.Font, FontStyle.Bold | FontStyle.Underline);
                        parentNodes.Add(bridgeNode);
                        // Reassigning the same text after the bold font is set makes the tree
                        // measure the label again, so the wider bold text is not clipped.
                        bridgeNode.Text = bridgeNode.Text;

                        foreach (var vp in outvp.Value)
                        {
                            // For number "400-1-12" and description "Deck  " the text is " 400-
                            // 1- 12: Deck".
                            TreeNode payItemNode = new TreeNode(FormatPayItemNumber(vp.payItemNumber) + ": " + vp.payItemDescription.TrimEnd());

                            // A pay item without standards is shown only when
                            // checkBoxShowEmptyPayitems is checked, and then as a plain node with
                            // no children. With the box unchecked it is left out of the tree but
                            // stays in bridgeList.
                            if (checkBoxShowEmptyPayitems.Checked && vp.standardsList.Count == 0)
                            {
                                bridgeNode.Nodes.Add(payItemNode);                                
                            }
                            else if (vp.standardsList.Count > 0)
                            {
                                bridgeNode.Nodes.Add(payItemNode);
                                payItemNode.NodeFont = new System.Drawing.Font(triStateTreeView.Font, FontStyle.Bold);
                                // Replaced with DarkGreen by the standards loop below, which
                                // always runs at least once in this branch.
                                payItemNode.ForeColor = System.Drawing.Color.DarkSeaGreen;

                                if (vp.standardsList.Count > 0)
                                {
                                    foreach (StructuresStandard s in vp.standardsList)
                                    {
                                        TreeNode treeNode = new TreeNode(s.standardNumber + ": " + s.standardDescription);
                                        // Name holds the bare standard number, while Text adds the
                                        // description.
                                        treeNode.Name = s.standardNumber;
                                        payItemNode.Nodes.Add(treeNode);
                                        // Goes-with standards are placed beside their standard
                                        // rather than under it, so getPDFDownloadList and
                                        // RecurseTreeView, which read only the third level, pick
                                        // them up. A standard listed by two entries gets two
                                        // nodes.
                                        foreach (StructuresStandard std in s.goesWithStandards)
                                        {
                                            TreeNode treeNodeGWS = new TreeNode(std.standardNumber + ": " + std.standardDescription);
                                            treeNodeGWS.Name = std.standardNumber;
                                            payItemNode.Nodes.Add(treeNodeGWS);
                                        }

                                        payItemNode.ForeColor = System.Drawing.Color.DarkGreen;
                                    }
                                }
                            }

                        }
                    }

                    // Runs over all top-level nodes, not only the ones just added, so every bridge
                    // starts unchecked and fully expanded.
                    foreach (TreeNode outerTreeNode in triStateTreeView.Nodes)
                    {
                        outerTreeNode.Checked = false;
                        outerTreeNode.ExpandAll();
                    }

                    // At least one node exists here because bridgeList has a key; this scrolls the
                    // view back to the top.
                    triStateTreeView.Nodes[0].EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Writes the tree as nested tags named by node text. A node with children becomes an
        /// opening and a closing tag around its children, and a leaf becomes a bare text line. Text
        /// is written as it is, and an existing file is overwritten.
        /// </summary>
        public void exportToXml(TreeView tv, string filename)
        {
            // Kept in the sr field because saveNode writes through it.
            sr = new StreamWriter(filename, false, Encoding.UTF8);

            sr.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");

            foreach (TreeNode tn in tv.Nodes)
            {
                sr.WriteLine("<" + tn.Text + ">");
                saveNode(tn.Nodes);
                sr.WriteLine("</" + tn.Text + ">");
            }

            sr.Close();
        }


        // this is a recursive function //
        private void saveNode(TreeNodeCollection tnc)
        {
            foreach (TreeNode tn in tnc)
            {
                // For bridge B holding pay item P with standard S, the output lines are <B>, <P>,
                // S, </P>, </B>.
                if (tn.Nodes.Count > 0)
                {
                    sr.WriteLine("<" + tn.Text + ">");
                    saveNode(tn.Nodes);
                    sr.WriteLine("</" + tn.Text + ">");
                }
                else
                {
                    sr.WriteLine(tn.Text);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from an XML file. The document element becomes the single root, each
        /// child becomes a node under its parent, and each leaf shows its text. Load and parse
        /// errors are shown in a message box, and the cursor is restored either way.
        /// </summary>
        private void populateTreeview()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Open XML Document";
            ofd.Filter = "XML Files (*.xml)|*.xml";
            ofd.FileName = Application.StartupPath + @"c:\temp\tree.xml";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Create an XML object and load the file
                    XmlDocument xml = new XmlDocument();
                    // With no resolver, external DTDs and entities that the file refers to are not
                    // fetched.
                    xml.XmlResolver = null;
                    xml.Load(ofd.FileName);

                    // Add the document element to the treeview
                    triStateTreeView.Nodes.Clear();
                    // Runs only after the file has loaded, so a file that fails to parse leaves
                    // the current tree in place; bridgeList is not changed here.
                    triStateTreeView.Nodes.Add(new TreeNode(xml.DocumentElement.Name));

                    // Initialize a tree node and set it equal 
                    // to the treeview's first node
                    TreeNode tNode = new TreeNode();
                    tNode = triStateTreeView.Nodes[0];

                    // Call the procedure that loads the tree recursively
                    addTreeNode(xml.DocumentElement, tNode);

                    // Expand all the nodes
                    triStateTreeView.ExpandAll();
                }

                catch (XmlException xmlEx)
                {
                    MessageBox.Show(xmlEx.Message);
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Adds one tree node per XML child, named by the child's node name, and recurses into it.
        /// A node without children takes its trimmed OuterXml as text instead: for
        /// &lt;P&gt;abc&lt;/P&gt;, the text child first becomes a "#text" node and then gets "abc".
        /// An empty element shows its own markup.
        /// </summary>
        private void addTreeNode(XmlNode xmlNode, TreeNode treeNode)
        {
            // Test for child nodes
            if (xmlNode.HasChildNodes)
            {
                XmlNode xNode;
                TreeNode tNode;
                XmlNodeList xNodeList;

                // There are child nodes, set the nodeList
                // equal to the list of child nodes
                xNodeList = xmlNode.ChildNodes;

                // Loop through the nodeList and add nodes recursively
                for (int x = 0; x <= xNodeList.Count - 1; x++)
                {
                    xNode = xmlNode.ChildNodes[x];
                    
                    treeNode.Nodes.Add(new TreeNode(xNode.Name));

                    // Index x is the node just added, because treeNode had no children before this
                    // loop.
                    tNode = treeNode.Nodes[x];
                    addTreeNode(xNode, tNode);
                }

                return;
            }
            else
            {
                // Get the node's text value
                treeNode.Text = xmlNode.OuterXml.Trim();
            }
        }

        /// <summary>
        /// Right-aligns the three dash-separated parts with spaces in widths 4, 3 and 3. Any other
        /// shape comes back unchanged, so "User Added Standards" keeps its text.
        /// </summary>
        private string FormatPayItemNumber(string payItemIn)
        {
            string num1 = "";
            string num2 = "";
            string num3 = "";

            string[] split = payItemIn.Split("-".ToCharArray());
            if (split.Count() == 3)
            {

                num1 = split[0].PadLeft(4);
                num2 = split[1].PadLeft(3);
                num3 = split[2].PadLeft(3);
                return num1 + "-" + num2 + "-" + num3;
            }

            return payItemIn;
        }

        /// <summary>
        /// Keeps a pay item when it has standards or when its bridge number does not start with
        /// "No", so only items without standards under a "No..." bridge number are dropped. For
        /// kept items it adds each new standard number to the usedStandards field, which is the
        /// list the caller passes in.
        /// </summary>
        private List<PayItem> RemovePayItemsWithoutStandards(List<PayItem> payItemList, List<string> standardsNumber)
        {
            List<PayItem> foundPayItemList = new List<PayItem>();
            foreach (PayItem pl in payItemList)
            {
                if (pl.standardsList.Count > 0 || !pl.payItemBridgeNumber.StartsWith("No"))
                {
                    foreach (StructuresStandard subStandard in pl.standardsList)
                    {
                        // Goes-with standards are collected only when their main standard's number
                        // is first seen.
                        if (!usedStandards.Contains(subStandard.standardNumber))
                        {
                            usedStandards.Add(subStandard.standardNumber);
                            foreach (StructuresStandard goesWithStd in subStandard.goesWithStandards)
                            {
                                if (!usedStandards.Contains(goesWithStd.standardNumber))
                                {
                                    usedStandards.Add(goesWithStd.standardNumber);
                                }
                            }
                        }
                    }
                    foundPayItemList.Add(pl);
                }
            }
            return foundPayItemList;
        }

        /// <summary>
        /// Runs the whole Process step on the UI thread. It builds the download list from checked
        /// standard nodes plus the back PDF setting and downloads each file once into the temp
        /// folder. It then merges per bridge into the output folder, reports failed downloads and
        /// opens the folder. The downloaded standards are deleted at the end, whether or not an
        /// error occurred.
        /// </summary>
        private void downloadPDFFiles(string outputPdfFileName, bool IncludeCrosswalk = false)
        {
            // Temp paths of every attempted download, failed ones included. The list is used to
            // skip repeats, to find files for the merge and to delete them at the end.
            List<string> filenames = new List<string>();
            try
            {
                string[] frontPDFFilenames = Properties.Settings.Default.autoIncludeFrontPDFFilename.Split(";".ToCharArray());
                List<string> prependPDFFilenames = new List<string>();
                string[] backPDFFilenames = Properties.Settings.Default.autoIncludeBackPDFFilename.Split(";".ToCharArray());
                List<string> appendPDFFilenames = new List<string>();

                // Front file names are gathered only when the crosswalk box is checked.
                if (checkBoxIncludeCrosswalk.Checked)
                {
                    foreach (string pdf in frontPDFFilenames)
                    {
                        if (pdf != null)
                        {
                            if (pdf != string.Empty)
                            {
                                prependPDFFilenames.Add(pdf);
                            }
                        }
                    }
                }

                List<string> downloadStandardsList = new List<string>();                
                // Checked standard texts from all bridges, repeats included; the filenames check
                // below downloads each file only once.
                downloadStandardsList.AddRange(getPDFDownloadList());

                foreach (string pdf in backPDFFilenames)
                {
                    if (pdf != null)
                    {
                        if (pdf != string.Empty)
                        {
                            appendPDFFilenames.Add(pdf);
                        }
                    }
                }
                
                // Back PDFs go through the same loop and are saved under the last segment of their
                // address.
                downloadStandardsList.AddRange(appendPDFFilenames);

                List<string> brokenStandardsList = new List<string>();

                progressBar1.Minimum = 1;
                // Maximum equals the number of entries, and each entry steps the bar once before
                // its download.
                progressBar1.Maximum = downloadStandardsList.Count;
                progressBar1.Value = 1;
                progressBar1.Step = 1;
                progressBar1.Visible = true;

                lblStatus.Text = "Preparing to download standards";
                lblStatus.Visible = true;

                Cursor.Current = Cursors.WaitCursor;
                bool includeCrosswalk = false;

                foreach (string stdNo in downloadStandardsList) 
                {
                    using (WebClient wc = new WebClient())
                    {
                        // For "01234: Deck joint", stdNoIso becomes "01234".
                        int index = stdNo.IndexOf(':');
                        string stdNoIso = stdNo;
                        string pdfFilename = string.Empty;
                        string pdfURI = string.Empty;

                        if (index >= 0)
                        {
                            stdNoIso = stdNo.Substring(0, index);
                        }

                        // Entries starting with http, in any letter case, are used as full
                        // addresses; all others are standard texts turned into file names.
                        if (stdNo.ToLower().StartsWith("http"))
                        {
                            pdfFilename = Path.GetFileName(stdNo);
                            pdfURI = stdNo;
                        }
                        else
                        {
                            pdfFilename = stdNoIso + ".pdf";
                            // Pads to nine characters with leading zeros: "1234: X" gives
                            // "1234.pdf" and then "01234.pdf"; names already nine or more
                            // characters long are unchanged.
                            pdfFilename = pdfFilename.PadLeft(9, '0');
                            pdfURI = currentUri + pdfFilename;
                        }

                        lblStatus.Text = "Downloading: " + pdfURI;
                        progressBar1.PerformStep();
                        // Downloads are synchronous on the UI thread, so this lets the label and
                        // progress bar repaint between files.
                        Application.DoEvents();

                        wc.DownloadProgressChanged += WcOnDownloadProgressChanged;
                        wc.DownloadFileCompleted += Wc_DownloadFileCompleted;

                        // The crosswalk is tried along with the first entry. If it fails,
                        // includeCrosswalk stays false and the next entry tries again, adding the
                        // setting to the broken list each time.
                        if (checkBoxIncludeCrosswalk.Checked && !includeCrosswalk)
                        {
                            try
                            {
                                // Saved as crosswalk.pdf in the temp folder, the path that
                                // CreateBridgePDF reads.
                                wc.DownloadFile(new Uri(crosswalkPath), Path.GetTempPath() + @"crosswalk.pdf");
                                includeCrosswalk = true;
                            }
                            catch
                            {
                                brokenStandardsList.Add(Properties.Settings.Default.autoIncludeFrontPDFFilename);
                                includeCrosswalk = false;
                            }
                        }

                        string stdFilename = Path.GetTempPath() + pdfFilename;
                        // The path is recorded before the download, so a failed file is not tried
                        // again; GetStandardPDFFilename checks that the file exists before it is
                        // merged.
                        if (!filenames.Contains(stdFilename))
                        {
                            filenames.Add(stdFilename);
                            try
                            {
                                wc.DownloadFile(pdfURI, stdFilename);
                            }
                            catch
                            {
                                brokenStandardsList.Add(pdfURI);
                            }
                        }
                    }
                }

                Cursor.Current = Cursors.Default;
                lblStatus.Text = "PDF Download Complete";

                lblStatus.Text = "Generating Bridge PDF files";

                // Reads the check states again at this point, giving each bridge its own list of
                // checked standards.
                BuildBridgePDFList(triStateTreeView);
                // Output goes to the folder named in textBoxPDFFilename, as one PDF and one list
                // file per bridge. The crosswalk goes in only when it was downloaded.
                MergePDFs(bridgePDFList, this.standardsList, textBoxPDFFilename.Text, filenames, prependPDFFilenames, appendPDFFilenames, crosswalkPath, includeCrosswalk);

                lblStatus.Text = "PDF Generation complete";

                // Failed downloads do not stop the merge; they are listed only after it.
                if (brokenStandardsList.Count > 0)
                {
                    string message = "The following files could not be downloaded: \n";

                    foreach (string fn in brokenStandardsList)
                    {
                        message += fn + "\n";
                    }

                    MessageBox.Show(message);
                }
                try
                {
                    string folder = textBoxPDFFilename.Text + @"\";
                    // Opens the output folder in Explorer; any error starting it is ignored.
                    System.Diagnostics.Process.Start("explorer", folder);
                }
                catch (Exception ex) { }
            }
            finally
            {
                // Runs after MergePDFs, because the merge reads these files. On an error this runs
                // before buttonProcess_Click shows it.
                DeleteTemporaryPDFFiles(filenames);
                progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Collects the text of every checked third-level node, bridge by bridge, in tree order and
        /// with repeats.
        /// </summary>
        private List<string> getPDFDownloadList()
        {
            List<string> stringList = new List<string>();
            foreach (TreeNode bridgeNode in this.triStateTreeView.Nodes)
            {
                foreach (TreeNode payItemNode in bridgeNode.Nodes)
                {
                    foreach (TreeNode standardNode in payItemNode.Nodes)
                    {
                        if (standardNode.Checked)
                        {
                            stringList.Add(standardNode.Text);
                        }
                    }
                }
            }
            return stringList;
        }

        /// <summary>
        /// File.Delete does not throw for a missing file, so failed downloads pass through. The
        /// first real error stops the loop and leaves the later files in place.
        /// </summary>
        private void DeleteTemporaryPDFFiles(List<string> pdfFilenameList)
        {
            try
            {
                foreach (string filename in pdfFilenameList)
                {
                    File.Delete(filename);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to delete temporary standards pdf files located at: " + Path.GetTempPath() + "\n" + ex.Message);
            }
        }

        private void Wc_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            lblStatus.Text = "Download complete";
        }

        private void WcOnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs downloadProgressChangedEventArgs)
        {
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keys are bridge node texts including the "BRIDGE: " prefix, which the file writers strip
        /// to name their outputs. Two bridge nodes with the same text would make Add throw.
        /// </summary>
        private void BuildBridgePDFList(TriStateTreeView triStateTreeView)
        {
            bridgePDFList = new Dictionary<string, List<string>>();
            foreach (TreeNode treeViewParentNode in triStateTreeView.Nodes)
            {

                // KeyValuePair is a struct, but its List is a reference, so the standards
                // RecurseTreeView adds end up in the list stored below.
                KeyValuePair<string, List<string>> kvp = new KeyValuePair<string, List<string>>(treeViewParentNode.Text, new List<string>());

                RecurseTreeView(treeViewParentNode, kvp);

                bridgePDFList.Add(kvp.Key, kvp.Value);

            }
        }

        /// <summary>
        /// Looks only at standard nodes two levels below the bridge and adds each checked text
        /// once, so the same standard under two pay items of one bridge appears once.
        /// </summary>
        private void RecurseTreeView(TreeNode bridgeNode, KeyValuePair<string, List<string>> kvp)
        {
            foreach (TreeNode payitem in bridgeNode.Nodes)
            {
                foreach (TreeNode standardNode in payitem.Nodes)
                {
                    if (standardNode.Checked)
                    {
                        if (!kvp.Value.Contains(standardNode.Text))
                        {
                            kvp.Value.Add(standardNode.Text);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Bridges with no checked standards get no files. Each other bridge gets a merged PDF and
        /// then a text list in targetPdfFolder. The return value is always true.
        /// </summary>
        public static bool MergePDFs(Dictionary<string, List<string>> bridgePDFList, List<StructuresStandard> standardsList, string targetPdfFolder, IEnumerable<string> fileNames, List<string> prependPDFFilenames, List<string> appendPDFFilenames, string crosswalkPath, bool IncludeCrosswalk = false)
        {
            foreach(var kvp in bridgePDFList)
            {
                if(kvp.Value.Count != 0)
                {
                    CreateBridgePDF(kvp, targetPdfFolder, fileNames, prependPDFFilenames, appendPDFFilenames, crosswalkPath, IncludeCrosswalk);
                    CreateStandardNumberTextFile(kvp, standardsList, targetPdfFolder, fileNames, IncludeCrosswalk);
                }
            }
            return true;
        }

        /// <summary>
        /// Writes "&lt;folder&gt;\&lt;bridge number&gt;.pdf", with the crosswalk first when
        /// requested, then each standard in sorted text order, then the back PDFs. Standards whose
        /// temp file is missing are skipped. Any exception stops the merge and returns false.
        /// </summary>
        public static bool CreateBridgePDF(KeyValuePair<string, List<string>> kvp, string pdfFolderName, IEnumerable<string> fileNames, List<string> prependPDFFilenames, List<string> appendPDFFilenames, string crosswalkPath, bool includeCrossWalk = false)
        {
            bool result = true;
            string targetPdfName = pdfFolderName + "\\" + kvp.Key + ".pdf";
            // The prefix is removed from the whole path, so folder F and key "BRIDGE: 12345" give
            // "F\12345.pdf".
            targetPdfName = targetPdfName.Replace(bridgeNodePrefix, "");
            // Sorts the shared list in place; CreateStandardNumberTextFile sorts the same list
            // again, so both outputs use one order.
            kvp.Value.Sort();
            // FileMode.Create replaces an existing PDF of the same name.
            using (FileStream stream = new FileStream(targetPdfName, FileMode.Create))
            {
                Document pdfDoc = new Document();
                // PdfCopy appends every page of each document whose reader is passed to
                // AddDocument.
                PdfCopy pdf = new PdfCopy(pdfDoc, stream);
                PdfReader reader = null;
                List<string> temporaryCopyList = new List<string>();
                temporaryCopyList.AddRange(kvp.Value);
                try
                {
                    pdfDoc.Open();

                    //// Prepend crosswalk
                    if (prependPDFFilenames.Count >= 0 & includeCrossWalk)
                    {
                        reader = new PdfReader(Path.GetTempPath() + @"crosswalk.pdf");
                        pdf.AddDocument(reader);
                        reader.Close();
                    }


                    foreach (string stdNumber in temporaryCopyList)
                    {
                        // Maps the node text to its downloaded temp file, or to "" when that
                        // download failed.
                        string stdFilename = GetStandardPDFFilename(stdNumber, fileNames);

                        if (stdFilename != "")
                        {
                            reader = new PdfReader(stdFilename);
                            pdf.AddDocument(reader);
                            reader.Close();
                        }
                    }

                    // Back PDFs are web addresses, downloaded under their own file names.
                    foreach (string appendPDF in appendPDFFilenames)
                    {
                        reader = new PdfReader(Path.GetTempPath() + Path.GetFileName(appendPDF));
                        pdf.AddDocument(reader);
                        reader.Close();
                    }

                }
                catch (Exception ex)
                {
                    result = false;
                    // Closes a reader left open by the step that failed.
                    if (reader != null) { reader.Close(); }
                }
                finally
                {
                    if (pdfDoc != null)
                    {
                        // A document that got no pages, as when every download failed, throws on Close.
                        try { pdfDoc.Close(); } catch (IOException) { result = false; }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes "&lt;folder&gt;\&lt;bridge number&gt;.txt" with one line per standard in sorted
        /// order, replacing any existing file. With the crosswalk, a fixed crosswalk line comes
        /// first and each standard is rewritten by getLegacyStandardNumber to show its legacy
        /// number; without it, the node texts are written as they are.
        /// </summary>
        public static void CreateStandardNumberTextFile(KeyValuePair<string, List<string>> kvp, List<StructuresStandard> standardslist, string pdfFolderName, IEnumerable<string> fileNames, bool IncludeCrosswalk = false)
        {
            string textFilename = pdfFolderName + "\\" + kvp.Key + ".txt";
            textFilename = textFilename.Replace(bridgeNodePrefix, "");
            kvp.Value.Sort();
            List<string> copyList = new List<string>();
            if (IncludeCrosswalk)
            {
                copyList.Add("Crosswalk:         Standard Number Index Crosswalk");
            }
            foreach (string stdNumber in kvp.Value)
            {
                if (!copyList.Contains(stdNumber))
                {
                    if (IncludeCrosswalk)
                    {
                        copyList.Add(getLegacyStandardNumber(standardslist,stdNumber));
                    }
                    else
                    {
                        copyList.Add(stdNumber);
                    }
                }
            }

            using (var outputFile = new StreamWriter(textFilename, false))
            {
                foreach (string member in copyList)
                {
                    outputFile.WriteLine(member);
                }
            }
        }

        /// <summary>
        /// Takes the first seven characters as the number, so a text shorter than seven characters
        /// throws ArgumentOutOfRangeException. Each standard is checked, then its goes-with
        /// standards. The first match with number N and legacy number L returns "N: (L)
        /// description"; when nothing matches, the text comes back unchanged.
        /// </summary>
        public static string getLegacyStandardNumber(List<StructuresStandard> standardslist, string incomingStandardNumber)
        {
            string stdNum = incomingStandardNumber.Substring(0, 7);
            foreach (StructuresStandard standard in standardslist)
            {
                if (standard.standardNumber == stdNum)
                {
                    return stdNum + ": (" + standard.legacyStandardNumber + ") " + standard.standardDescription;
                }
                else
                {
                    foreach (StructuresStandard standard2 in standard.goesWithStandards)
                    {
                        if (standard2.standardNumber == stdNum)
                        {
                            return stdNum + ": (" + standard2.legacyStandardNumber + ") " + standard2.standardDescription;
                        }
                    }
                }
            }
            return incomingStandardNumber;
        }

        /// <summary>
        /// Returns the first downloaded file named as the download names the standard's file, which
        /// exists on disk. Returns "" when none does or the check throws.
        /// </summary>
        public static string GetStandardPDFFilename(string stdNumber, IEnumerable<string> fileNames)
        {
            stdNumber = GetStandardNumber(stdNumber);
            foreach (string fileName in fileNames)
            {
                // Uses the same nine-character zero padding as downloadPDFFiles, so "1234: X"
                // looks for "01234.pdf".
                if (Path.GetFileName(fileName) == (stdNumber + ".pdf").PadLeft(9, '0'))
                {
                    try
                    {
                        var f = new FileInfo(fileName);
                        if (f.Exists)
                        {
                            return fileName;
                        }
                    }
                    catch
                    {
                        return "";
                    }
                }
            }
            //// Standard filename not found 
            return "";
        }

        /// <summary>
        /// Returns the text before the first colon, so "01234: Deck" gives "01234". With no colon,
        /// or with the colon first, it returns an empty string.
        /// </summary>
        public static string GetStandardNumber(string strNumber)
        {
            int pos1 = strNumber.IndexOf(":");
            if (pos1 > 0)
            {
                return strNumber.Substring(0, pos1);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Concatenates every file in fileNames, in order, into targetPdf, replacing that file; any
        /// read error stops the loop and returns false.
        /// </summary>
        public static bool MergePDFs(Dictionary<string, List<PayItem>> bridgeList, IEnumerable<string> fileNames, string targetPdf)
        {
            bool result = true;
            using (FileStream stream = new FileStream(targetPdf, FileMode.Create))
            {
                Document pdfDoc = new Document();
                PdfCopy pdf = new PdfCopy(pdfDoc, stream);
                PdfReader reader = null;
                try
                {
                    pdfDoc.Open();

                    foreach (string file in fileNames)
                    {
                        reader = new PdfReader(file);
                        pdf.AddDocument(reader);
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                    if (reader != null) { reader.Close(); }
                }
                finally
                {
                    if (pdfDoc != null)
                    {
                        pdfDoc.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Any change to either path text reruns the Process check.
        /// </summary>
        private void textBoxPayItemFile_TextChanged(object sender, EventArgs e)
        {
            validateData();
        }

        private void textBoxPDFFilename_TextChanged(object sender, EventArgs e)
        {
            validateData();
        }

        /// <summary>
        /// Enables Process only when the output folder text names an existing folder and validURI
        /// is true. A path that DirectoryInfo rejects throws and is caught, which leaves the button
        /// disabled by the first line.
        /// </summary>
        private void validateData()
        {
            this.buttonProcess.Enabled = false;

            if (this.textBoxPDFFilename.Text == "")
            {
                return;
            }
            try
            {
                var selectedDirPath = new DirectoryInfo(this.textBoxPDFFilename.Text);
                if (selectedDirPath.Exists && validURI)
                {
                    this.buttonProcess.Enabled = true;
                }
                else
                {
                    this.buttonProcess.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Checks, in order, that a network is available and that some bridge is selected before
        /// downloading. Errors from the download and merge are shown as an output error.
        /// </summary>
        private void buttonProcess_Click(object sender, EventArgs e)
        {
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                if (treeViewNodesSelected())
                {
                    try
                    {
                        FileInfo fileInfo = new FileInfo(textBoxPDFFilename.Text);
                        downloadPDFFiles(fileInfo.FullName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Output pdf file error: \n" + ex.Message);
                    }
                }
                else
                {
                    MessageBox.Show("No standards are selected to be included in project");
                }
            }
            else
            {
                MessageBox.Show("No network detected, please check your network connection and try again");
            }
        }

        /// <summary>
        /// True when any bridge node has state image 1 or 2; only top-level nodes are examined.
        /// </summary>
        private bool treeViewNodesSelected()
        {
            bool result = false;
            foreach (TreeNode bridgeTN in this.triStateTreeView.Nodes)
            {
                if (bridgeTN.StateImageIndex == 1 || bridgeTN.StateImageIndex == 2)
                {
                    result = true;
                }
            }
            return result;
        }


        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Setting the text fires TextChanged, which reruns validateData.
            var fbDialog = new FolderBrowserDialog();
            if (fbDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxPDFFilename.Text = fbDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Sets Checked on bridge nodes only.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tn in triStateTreeView.Nodes)
            {
                tn.Checked = true;
            }
        }

        /// <summary>
        /// Sets Checked on bridge nodes only.
        /// </summary>
        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tn in triStateTreeView.Nodes)
            {
                tn.Checked = false;
            }
        }
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            if (triStateTreeView.Nodes.Count > 0)
            {
                triStateTreeView.ExpandAll();
                triStateTreeView.Nodes[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Collapses everything, then reopens bridges one level, leaving pay items visible and
        /// standards hidden.
        /// </summary>
        private void btnShrinkAll_Click(object sender, EventArgs e)
        {
            if (triStateTreeView.Nodes.Count > 0)
            {
                triStateTreeView.CollapseAll();
                foreach (TreeNode tn in triStateTreeView.Nodes)
                {
                    tn.Expand();
                }
                triStateTreeView.Nodes[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Needs at least one bridge, either from a loaded file or from Add Bridge. When a bridge
        /// node is selected, its number is filled into the dialog, and standards are added only
        /// when the dialog returns OK.
        /// </summary>
        private void btnAddStandard_Click(object sender, EventArgs e)
        {
            if (this.bridgeList.Count > 0)
            {
                FormAddStandard frm = new FormAddStandard(bridgeList, standardNumberDescriptionList);
                TreeNode currentNode = triStateTreeView.SelectedNode;
                string currentBridgeNumber = "";
                if (currentNode != null)
                {
                    // Matches "BRIDGE:" without the space and then trims, which gives the same
                    // number as removing bridgeNodePrefix.
                    if (currentNode.Text.StartsWith("BRIDGE:"))
                    {
                        currentBridgeNumber = currentNode.Text.Replace("BRIDGE:", "").Trim();
                        frm.comboBoxBridge.Text = currentBridgeNumber;
                    }
                }



                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    AddStandardToBridgeList(frm.comboBoxBridge.Text, frm.listBoxAddStandard, bridgeList);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from bridgeList, so custom bridges and standards stay, but every
        /// bridge is unchecked again and custom standard nodes come back in buildTreeview's style.
        /// </summary>
        private void checkBoxShowEmptyPayitems_CheckStateChanged(object sender, EventArgs e)
        {
            triStateTreeView.Nodes.Clear();
            buildTreeview(triStateTreeView.Nodes, bridgeList);
        }

        /// <summary>
        /// Selecting the node before showing the menu is what lets
        /// addStandardToolStripMenuItem_Click read the bridge from SelectedNode.
        /// </summary>
        private void triStateTreeView_MouseDown(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.Node != null && e.Node.Text.StartsWith(bridgeNodePrefix))
                {
                    triStateTreeView.SelectedNode = e.Node;
                    contextMenuStripAddStandard.Show(triStateTreeView, e.Location);
                }
            }

        }

        private void addStandardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string bridgeText = "";
            TreeNode tn = triStateTreeView.SelectedNode;
            FormAddStandard frm = new FormAddStandard(bridgeList, standardNumberDescriptionList);
            // SelectedNode is the bridge set by the right-click handler, the only place this menu
            // is shown from.
            bridgeText = tn.Text.Replace(bridgeNodePrefix, "").Trim();
            frm.comboBoxBridge.Text = bridgeText;
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                AddStandardToBridgeList(frm.comboBoxBridge.Text, frm.listBoxAddStandard, bridgeList);
            }
        }

        /// <summary>
        /// Finds the bridge by exact key, then its custom pay item whose number is
        /// CustomPayitemString. Each selected list item becomes a StructuresStandard on that pay
        /// item and a checked node in the tree. A missing custom pay item is created and added to
        /// the bridge, even when nothing is selected. An unknown bridge number changes nothing.
        /// </summary>
        private void AddStandardToBridgeList(string bridgeNumber, ListBox listBoxCustomStandards, SortedDictionary<string, List<PayItem>> bridgeList)
        {
            foreach (KeyValuePair<string, List<PayItem>> outvp in bridgeList)
            {
                if (outvp.Key == bridgeNumber)
                {
                    List<PayItem> bridgePayItems = outvp.Value;

                    bool foundCustomPayitem = false;
                    PayItem customPayItem = null;
                    foreach (PayItem payitemIter in bridgePayItems)
                    {
                        if (payitemIter.payItemNumber == this.CustomPayitemString)
                        {
                            foundCustomPayitem = true;
                            customPayItem = payitemIter;
                            break;

                        }
                    }
                    if (foundCustomPayitem)
                    {
                        if (listBoxCustomStandards.SelectedItems.Count > 0)
                        {
                            foreach (var item in listBoxCustomStandards.SelectedItems)
                            {
                                StructuresStandard stdrd = new StructuresStandard(this.CustomPayitemString, item.ToString(), string.Empty, CustomStandardDescription);
                                customPayItem.standardsList.Add(stdrd);
                                InsertCustomStandardNode(bridgeNumber, item.ToString());
                            }
                        }
                    }
                    else
                    {
                        PayItem p = new PayItem();
                        p.payItemBridgeNumber = bridgeNumber;
                        p.payItemDescription = CustomPayitemDescription;
                        p.payItemNumber = this.CustomPayitemString;
                        p.standardsList = new List<StructuresStandard>();
                        foreach (var item in listBoxCustomStandards.SelectedItems)
                        {
                            StructuresStandard stdrd = new StructuresStandard(p.payItemNumber, item.ToString(), string.Empty, CustomStandardDescription);
                            p.standardsList.Add(stdrd);
                            InsertCustomStandardNode(bridgeNumber, item.ToString());
                        }                        
                        bridgePayItems.Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// Left-pads each number with zeros to five characters, so "123" gives "00123"; longer
        /// numbers are unchanged.
        /// </summary>
        private string[] FormatStandardNumberText(string[] incomingStandNumbers)
        {
            string[] outgoing = new string[incomingStandNumbers.Length];
            for (int i = 0; i < incomingStandNumbers.Length; i++)
            {
                outgoing[i] = incomingStandNumbers[i].PadLeft(5, '0');
            }
            return outgoing;
        }

        /// <summary>
        /// Finds the bridge node by its full text and creates the custom pay item node when the
        /// bridge lacks one. It then adds a checked standard node reading "number: User added
        /// standard", unless a node starting with that number is already there.
        /// </summary>
        private void InsertCustomStandardNode(string bridgeNumber, string standardNumber)
        {
            foreach (TreeNode bridgeNode in triStateTreeView.Nodes)
            {
                if (bridgeNode.Text == bridgeNodePrefix + bridgeNumber)
                {
                    TreeNode payItemSubnode = new TreeNode();
                    TreeNode standardNumberSubnode = new TreeNode();
                    bool foundCustomPayitemsNode = false;
                    bool foundStandardNode = false;
                    foreach (TreeNode payItemNodeIN in bridgeNode.Nodes)
                    {
                        if (payItemNodeIN.Text.StartsWith(CustomPayitemString))
                        {
                            foundCustomPayitemsNode = true;
                            payItemSubnode = payItemNodeIN;
                            foreach (TreeNode standardNodeIN in payItemNodeIN.Nodes)
                            {
                                if (standardNodeIN.Text.StartsWith(standardNumber))
                                {
                                    foundStandardNode = true;
                                    standardNumberSubnode = standardNodeIN;
                                }
                            }
                        }
                    }

                    if (!foundCustomPayitemsNode)
                    {
                        payItemSubnode.Text = CustomPayitemString + ": " + CustomPayitemDescription;
                        payItemSubnode.Name = payItemSubnode.Text;
                        bridgeNode.Nodes.Add(payItemSubnode);
                        payItemSubnode.NodeFont = new System.Drawing.Font(triStateTreeView.Font, FontStyle.Bold);
                        payItemSubnode.ForeColor = System.Drawing.Color.DarkSeaGreen;
                        payItemSubnode.Checked = true;
                        triStateTreeView.UpdateParentState(payItemSubnode);
                        triStateTreeView.Update();
                    }
                    if (!foundStandardNode)
                    {
                        standardNumberSubnode.Text = standardNumber + ": " + CustomStandardDescription;
                        standardNumberSubnode.Name = standardNumberSubnode.Text;
                        payItemSubnode.Nodes.Add(standardNumberSubnode);
                        standardNumberSubnode.Checked = true;
                    }
                    triStateTreeView.Update();
                }
            }
        }

        private void buttonLegend_Click(object sender, System.EventArgs e)
        {
            ShowLegend();

        }

        /// <summary>
        /// Shown modeless with this form as owner, so it stays in front of the main form and closes
        /// with it.
        /// </summary>
        private void ShowLegend()
        {
            var frm = new formLegend();
            frm.Show(this);
        }

        /// <summary>
        /// Recomputes the base URI and the Process check for the new year.
        /// </summary>
        private void comboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentUri = setCurrentUri(yearURIList);
        }

        /// <summary>
        /// Adds an empty bridge node at the end of the tree and an empty pay item list to
        /// bridgeList; a number already in bridgeList is ignored. Rebuilding the tree later places
        /// it in key order, since bridgeList is sorted.
        /// </summary>
        private void buttonAddBridge_Click(object sender, EventArgs e)
        {
            FormAddBridge frm = new FormAddBridge();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string bridgeNumber;
                bridgeNumber = frm.textBoxBridgeNumber.Text;
                TreeNode bridgeNode = new TreeNode(bridgeNodePrefix + bridgeNumber);
                if (!bridgeList.ContainsKey(bridgeNumber))
                {
                    bridgeNode.StateImageIndex = 1;
                    bridgeNode.NodeFont = new System.Drawing.Font(triStateTreeView.Font, FontStyle.Bold | FontStyle.Underline);
                    triStateTreeView.Nodes.Add(bridgeNode);

                    // Same remeasure step as in buildTreeview, so the bold label is not clipped.
                    bridgeNode.Text = bridgeNode.Text;

                    List<PayItem> custompayitemList = new List<PayItem>();
                    bridgeList.Add(bridgeNumber, custompayitemList);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SerializeTreeView();
        }

        private void SerializeTreeView()
        { 
            TreeViewXML treeViewXML = new TreeViewXML();

            foreach (TreeNode tn in triStateTreeView.Nodes)
            {
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            populateTreeview();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void legendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowLegend();
        }

        /// <summary>
        /// Set from settings in the constructor.
        /// </summary>
        string helpFilePath = string.Empty;
        private void viewHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new frmHelp();
            // The help window is modeless, and each click opens another one.
            frm.webBrowser1.Navigate(helpFilePath);
            frm.Show();
        }

        /// <summary>
        /// Recomputes the base URI and the Process check for the new month.
        /// </summary>
        private void comboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentUri = setCurrentUri(yearURIList);
        }
    }
}
