/*
 * Lets the user pick pages from a connection alias and, once those pages have arrived, raises an
 * event that hands their instruments, the chosen template's topics and posting options to a
 * subscriber. When the form is shown it subscribes to page updates from ConnectMgr, fills the
 * alias list and page tree, and loads templates from the user's application data folder. Pressing
 * Post collects the checked pages, requests each one from the connection and starts timer1, while
 * FrmPageView_OnPageUpdate caches incoming pages in m_clsPageMgr. Each tick checks that cache, and
 * when every page is present or ten seconds have passed, it builds the instrument list and raises
 * PostMessagePagedelegateEvent. Status lines are queued to listBox1 through BeginInvoke.
 */
namespace QuadaLio
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Reflection;
    using System.IO.Pipes;
    using Microsoft.Win32; 

    public partial class FrmPageView : Form
    {
        /// <summary>
        /// Added to m_lTicksElapsed on every tick, so it must match timer1.Interval, which the
        /// designer also sets to 1000 ms.
        /// </summary>
        const long TIMER1_TICK = 1000;  // 1 second
        /// <summary>
        /// Upper limit on the wait: at 1000 per tick the tenth tick reaches 10000, and the post
        /// goes ahead even if some pages never arrived.
        /// </summary>
        const long WAITFORPAGES = 10000; // 10 seconds

        /// <summary>
        /// Matches the signature of DelegateMethod, so WriteToListBox can queue that method with
        /// BeginInvoke.
        /// </summary>
        public delegate void MyStatusBarDelegate(ListBox myControl, string myArg2);
        /// <summary>
        /// Carries the instruments built in timer1_Tick, the alias, the template topics, the post
        /// type, the Post Source checkbox state and the exchange of the alias.
        /// </summary>
        public delegate void PostMessagePagedelegate(List<clsExcelInstrument> mlstPage, string Alias, List<clsTopic> mlsttop, string PostType, bool bPostSource, eExchange eid);
        public event PostMessagePagedelegate PostMessagePagedelegateEvent;

        #region Variables definitions...
        /// <summary>
        /// Instruments for the current post; GetSelectedPages clears it on each Post click and
        /// timer1_Tick fills it.
        /// </summary>
        private List<clsExcelInstrument> m_lstInstumentList = new List<clsExcelInstrument>();
        /// <summary>
        /// Page names the user checked, gathered by GetSelectedPages; they drive the requests, the
        /// arrival check and the post.
        /// </summary>
        private List<String> m_lstSelectedPages = new List<string>();
        public clsTemplateHelper m_clsTemplate = new clsTemplateHelper();
        /// <summary>
        /// Cache of received pages, keyed by the page number as text for GTN updates and by the
        /// requested page name for OM updates.
        /// </summary>
        private clsPageMgr m_clsPageMgr = new clsPageMgr();
        /// <summary>
        /// Pages offered by the selected alias's login, shown as the children of the tree root.
        /// </summary>
        private List<string> m_lstPages = new List<string>();

        /// <summary>
        /// Milliseconds waited since the timer started; it is reset to zero only when the wait
        /// ends.
        /// </summary>
        private long m_lTicksElapsed;
        /// <summary>
        /// Position in m_lstPagePost of the next OM page expected; OM updates are matched to
        /// requests purely by arrival order.
        /// </summary>
        private int m_iPostIndex;
        /// <summary>
        /// Pages requested by the current Post click, in request order; for OM these are
        /// placeholders that hold only the name.
        /// </summary>
        private List<clsPage> m_lstPagePost = new List<clsPage>();
        #endregion

        #region Constructor ...
        public FrmPageView()
        {
            InitializeComponent();
            m_lTicksElapsed = 0;
            m_iPostIndex = 0;
        }
        #endregion

        #region FrmPageViewShown ...
        // FrmPageView_Shown: trigger event on page update received when Excel is launched
        private void FrmPageView_Shown(object sender, EventArgs e)
        {
            // Setup runs inside one try, so any exception is logged as a warning and the rest of
            // the setup is skipped.
            try
            {
                // subscribe to the message reciever... 
                ConnectMgr.GetConnectManager().OnPageUpdateReceived += new ConnectMgr.OnPageUpdateDelgate(FrmPageView_OnPageUpdate);
                // by default populate page tree with the first alias information  
                Dictionary<string, LoginConnection> lstLogin = ConnectMgr.GetConnectManager().LoginList() ;
                // With no logins the tree keeps the designer's root node, whose Tag is
                // "PagesRoot".
                if( lstLogin.Count > 0 )
                {
                    // First() and the first pair of the foreach below come from the same
                    // dictionary enumeration, so these pages belong to the alias placed at index
                    // 0.
                    LoginConnection login = lstLogin.First().Value;
                    for (int i = 0; i < login.GetLogin().PageList().Count; i++)
                    {
                        m_lstPages.Add(login.GetLogin().PageList().ElementAt(i));
                    }
                    // populate the alias back to the alias listbox...
                    foreach (var pair in lstLogin)
                    {
                        listBoxAlias.Items.Add(pair.Key);
                    }
                    if (listBoxAlias.Items.Count > 0)
                    {
                        // Setting the index raises listBoxAlias_SelectedIndexChanged, which clears
                        // and refills m_lstPages for this alias and builds the tree; the lines
                        // after then clear the selection and build the tree again from the same
                        // list.
                        listBoxAlias.SelectedIndex = 0;
                    }
                  
                    m_lstSelectedPages.Clear();
                    string strAlias = (string)listBoxAlias.SelectedItem;
                    
                    eExchange exch;
                    // The return value is ignored; an alias missing from the login list gives
                    // UNKNOWN_Exchange.
                    GetExchangeType(strAlias, out exch);

                    BuildPageTreeView((Int32)exch);
                }

                // Get the template folder from the application data path
                 string strTemplatefolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ICAPXL" +"\\Templates";

                // The folder is created if absent, and Load below is called whether or not
                // Template.xml exists.
                if (!System.IO.Directory.Exists(strTemplatefolder))
                {
                    System.IO.Directory.CreateDirectory(strTemplatefolder);
                }
                // load the template file from that folder
                string strTemplateFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ICAPXL" + "\\Templates\\Template.xml";
                int iret = m_clsTemplate.Load(strTemplateFile);
                // Templates are bound only when Load returns 0; otherwise listBoxTemplate stays
                // empty and timer1_Tick will never post.
                if (iret == 0)
                {
                    // bind data and template to the form
                    List<clsTemplate> templatelist = m_clsTemplate.getConfig().Templates;
                    // Because both members are bound to Name, SelectedValue is the template name,
                    // which timer1_Tick passes to getTopics.
                    listBoxTemplate.DataSource = templatelist;
                    listBoxTemplate.DisplayMember = "Name";
                    listBoxTemplate.ValueMember = "Name";
                    if (listBoxTemplate.SelectedItems.Count > 0)
                    {
                        listBoxTemplate.SelectedIndex = 0;
                    }
                }

            }

            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Warning, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region FrmPageView_OnPageUpdate ...
        // this gets fired when new page updates are received from the connect. Usually this gets fired on excel launch. 
        public void FrmPageView_OnPageUpdate(int PageNumber, String PageXML, String bstrSessionName, int Reserved)
        {
            // WriteToListBox marshals every write to listBox1 through BeginInvoke, so this handler
            // never touches the list box directly.
            try {

                eExchange exch;
                // The session name is looked up as an alias, so an update from a session that is
                // not in the login list resolves to UNKNOWN_Exchange and is dropped after parsing.
                GetExchangeType(bstrSessionName , out exch );

                clsPage page = new clsPage();
                page.Initialize(PageXML);
                // received from updates from GTN connection..
                if (exch == eExchange.GTN_Exchange) 
                {
                    // GTN pages are cached under their page number as text, the same text the tree
                    // shows, so CheckPagesReceived finds them by the selected node's name.
                    m_clsPageMgr.AddPage(page, PageNumber.ToString() );
               
                    string strlog = "Page " + PageNumber.ToString() + " Received";
                    WriteToListBox(strlog);
                }
                // received updates from OM connection...
                else if ( exch == eExchange.OM_Exchange && m_iPostIndex < m_lstPagePost.Count) 
                {
                    // if the message we received were are expecting...
                    clsPage item = m_lstPagePost[m_iPostIndex];
                    // For OM the PageNumber argument is not used; the page takes the name and
                    // position of the next outstanding request. Example: after requesting A then
                    // B, the first OM update becomes A with PageNumber 0 and the second becomes B
                    // with PageNumber 1; any later update is ignored until the next Post click.
                    page.PageName = item.PageName;
                    page.PageNumber = m_iPostIndex;

                    m_iPostIndex = m_iPostIndex + 1;
                    m_clsPageMgr.AddPage(page, page.PageName);

                    string strlog = "Page " + page.PageName + " Received";
                    WriteToListBox(strlog);
                }
            }
            catch(Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Warning, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        // adds the string to the list box, scroll to the top when index reaches the bottom...
        public void DelegateMethod(ListBox myControl, string myText)
        {
            // Runs on the UI thread, queued by WriteToListBox.
            myControl.Items.Add(myText);
            // scroll to the end of the list. we only show the last entry and the index needs to be reset.
            myControl.TopIndex = myControl.Items.Count-1;
            // Invalidate followed by Update repaints at once instead of waiting for the message
            // loop.
            myControl.Invalidate();
            myControl.Update();
        }
        #endregion

        #region BuildPageTreeView ...
        /// <summary>
        /// Replaces the whole tree with one root tagged "PAGE_ROOT" and one child per entry of
        /// m_lstPages. GetSelectedPages depends on these tags and on the node text being the page
        /// name; both branches for iFeedtype add the same node.
        /// </summary>
        private void BuildPageTreeView(int iFeedtype)
        {
            try
            {
                treeViewPage.BeginUpdate();
                // Clearing also removes the designer's root, whose Tag "PagesRoot" would not match
                // the "PAGE_ROOT" check.
                treeViewPage.Nodes.Clear();

                string strPages = "Pages";
                string strkey = "R1";
               TreeNode pagetop = this.treeViewPage.Nodes.Add(strkey, strPages);
                pagetop.Tag = "PAGE_ROOT";

                foreach (string strPageNumber in m_lstPages)
                {
                    // Example: page "12" gets key and Tag "K12" and text "12".
                    string strK = "K" + strPageNumber;
                    
                    TreeNode child;
                    if (iFeedtype == ((Int32)eExchange.GTN_Exchange))
                    {
                        child = pagetop.Nodes.Add(strK, strPageNumber);
                    }
                    else
                    {
                        child = pagetop.Nodes.Add(strK, strPageNumber);
                    }
                    child.Tag = strK;
                }

                treeViewPage.EndUpdate();
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Warning, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion 

        #region listBoxAlias_SelectedIndexChanged ...
        private void listBoxAlias_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when the list is cleared or nothing is selected.
                if (listBoxAlias.SelectedIndex == -1)
                    return;

                // clear existing pages...
                string strAlias = listBoxAlias.SelectedItem.ToString();

                Dictionary<string, LoginConnection> lstLogin = ConnectMgr.GetConnectManager().LoginList() ;
               
                // An alias missing from the login list leaves the previous pages and tree as they
                // were.
                if (lstLogin.Count > 0 && lstLogin.ContainsKey(strAlias))
                {
                    LoginConnection login = lstLogin[strAlias];
                    m_lstPages.Clear();
                    for (int i = 0; i < login.GetLogin().PageList().Count; i++)
                    {
                        m_lstPages.Add(login.GetLogin().PageList().ElementAt(i));
                    }
                    
                    // Earlier checks are discarded because the rebuilt tree starts unchecked.
                    m_lstSelectedPages.Clear();

                    eExchange exch = login.eExchangeID;
                    BuildPageTreeView((Int32)exch);
                }

            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Warning, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }

        }
        #endregion

        #region btnPostExcel_Click ...
        private void btnPostExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // clear all pages... from last session...
                m_lstPagePost.Clear();
                // Resetting the index together with the post list restarts OM matching at the
                // first request of this click.
                m_iPostIndex = 0;

                m_lstSelectedPages.Clear();
                // GetSelectedPages also clears m_lstInstumentList, so the instruments of the
                // previous post are dropped here.
                GetSelectedPages();
                string strAlias = (string)listBoxAlias.SelectedItem;

                eExchange exch;
                GetExchangeType(strAlias, out exch);

                // request the selected pages for the feedtype
                foreach (string strPage in m_lstSelectedPages)
                {
                    if (exch == eExchange.GTN_Exchange)
                    {
                        int iEntry = 0;
                        // Only numeric page names are requested from GTN; for example "12" becomes
                        // 12, and any other name is skipped without a log line.
                        bool bRet = Int32.TryParse(strPage, out iEntry);
                        if (bRet)
                        {
                            clsPage newpage = new clsPage();
                            // A page already cached from an earlier update goes straight into the
                            // post list; the request below still asks for it again.
                            bool bFound = m_clsPageMgr.getPage(ref newpage, strPage);
                            if (bFound)
                            {
                                m_lstPagePost.Add(newpage);
                            }

                            // request is either immediate or after update... 
                            ConnectMgr.GetConnectManager().RequestPage(strAlias , iEntry);

                            string strlog = "Page " + strPage + " Requested";
                            WriteToListBox(strlog);
                        }
                    }
                    else if (exch == eExchange.OM_Exchange)
                    {
                        // temorary page object that just has the page name...
                        clsPage tmpPage = new clsPage();
                        tmpPage.PageName = strPage;
                        // The placeholders follow the request order, which
                        // FrmPageView_OnPageUpdate uses to name the OM pages as they arrive.
                        m_lstPagePost.Add(tmpPage);

                        // request the page from the connection..
                        ConnectMgr.GetConnectManager().RequestPageOM(strAlias, strPage);

                        string strlog = "Page " + strPage + " Requested";
                        WriteToListBox(strlog);
                    }
                }
                
                // If nothing is selected no timer starts, so nothing is posted.
                if (m_lstSelectedPages.Count > 0)
                {
                    // start a wait timer to make sure we have received all pages ...before posting RTD
                    timer1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Warning, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region GetSelectedPages ...
        /// <summary>
        /// Appends to m_lstSelectedPages from the tree, scanning only the top-level nodes and their
        /// direct children, so the caller clears the list first. A checked root tagged "PAGE_ROOT"
        /// selects all of its children whether or not each is checked; otherwise only checked
        /// children whose Tag contains "K" count. The page name is the node text.
        /// </summary>
        private void GetSelectedPages()
        {
            m_lstInstumentList.Clear();
            int cntNodes = treeViewPage.Nodes.Count;
            int cntChildNodes = 0;
            int j = 0;
            int i = 0;
            try
            {
                WriteToListBox("Get Selected Pages");

                for (; i < cntNodes; ++i)
                {
                    string strItem = (string) treeViewPage.Nodes[i].Tag ;
                    if (treeViewPage.Nodes[i].Checked && strItem.Contains("PAGE_ROOT") )
                    {
                        if (treeViewPage.Nodes[i].Nodes.Count > 0)
                        {
                            j = 0;
                            // Loop all the child nodes and see which are checked.....
                            cntChildNodes = treeViewPage.Nodes[i].Nodes.Count;
                            for (; j < cntChildNodes; j++)
                            {
                                // we don't post for selected page ....it will default to everything on the page...
                                string strPagename = treeViewPage.Nodes[i].Nodes[j].Text;
                                m_lstSelectedPages.Add(strPagename);
                            }
                        }
                    }
                    else if (treeViewPage.Nodes[i].Nodes.Count > 0)
                    {
                        j = 0;
                        // Loop all the child nodes and see which are checked.....
                        cntChildNodes = treeViewPage.Nodes[i].Nodes.Count;
                        for (; j < cntChildNodes; j++)
                        {
                            // we don't post for selected page ....it will default to everything on the page...

                            if (treeViewPage.Nodes[i].Nodes[j].Checked)
                            {
                                // we don't post for selected page ....it will default to everything on the page...
                                strItem = (string)treeViewPage.Nodes[i].Nodes[j].Tag;
                                // The tags written by BuildPageTreeView begin with "K", so every
                                // checked page child passes this test.
                                if (strItem.Contains("K"))
                                {
                                    string strPagename = treeViewPage.Nodes[i].Nodes[j].Text;
                                    m_lstSelectedPages.Add(strPagename);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Warning, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region timer1_Tick ...
        // Wait for Pages to be populated before posting the RTD to excel ...
        private void timer1_Tick(object sender, EventArgs e)
        {
            //increment the counter
            m_lTicksElapsed += TIMER1_TICK;


            // Each tick checks every selected page against the cache; the wait ends as soon as all
            // are present or the elapsed total reaches WAITFORPAGES.
            bool bAllExists = CheckPagesReceived();
            if (bAllExists  || m_lTicksElapsed >= WAITFORPAGES)
            {
                // The timer stops before the template and alias checks, so a missing template or
                // alias ends the wait without posting.
                timer1.Enabled = false;
                m_lTicksElapsed = 0;

                // as requested now check for teh pages.....
                if (listBoxTemplate.Items.Count > 0 && listBoxTemplate.SelectedIndex != -1)
                {
                    // SelectedValue is the template Name through the ValueMember binding.
                    string strTemplate = (string)listBoxTemplate.SelectedValue;
                    List<clsTopic> lsttopics = m_clsTemplate.getTopics(strTemplate);
                    // and it contains all the pages...
                    if (listBoxAlias.Items.Count > 0 && listBoxAlias.SelectedIndex != -1)
                    {
                        string strAlias = (string)listBoxAlias.SelectedItem;
                     
                        eExchange  exch ;
                        GetExchangeType(strAlias, out exch);

                        // With no subscriber nothing is built, and the gathered pages are not
                        // posted.
                        if (PostMessagePagedelegateEvent != null)
                        {
                            // Declared outside the page loop, so GTN cell positions carry on from
                            // one page to the next.
                            int index = 1;
                            foreach (string strpage in m_lstSelectedPages)
                            {
                                clsPage page = new clsPage();
                                // Pages still missing after the timeout are skipped, so the post
                                // can cover fewer pages than the count shown in the log line
                                // below.
                                bool bFoundpage = m_clsPageMgr.getPage(ref page, strpage);
                                if (bFoundpage)
                                {
                                    int i = 0;
                                    // construct the RTD function for the page
                                    string strPagename = "";
                                    if (exch == eExchange.GTN_Exchange)
                                    {
                                        strPagename = page.PageNumber.ToString();
                                    }
                                    else if (exch == eExchange.OM_Exchange)
                                    {
                                        strPagename = page.PageName;
                                    }

                                    List<clsPageInstrument> pagelist = page._lstPagesInstruments;
                                    foreach (clsPageInstrument data in pagelist)
                                    {
                                        if (exch == eExchange.GTN_Exchange)
                                        {
                                            clsExcelInstrument item = new clsExcelInstrument(strPagename, pagelist[i].InstrumentID.ToString(), true, "", strPagename, index);
                                            m_lstInstumentList.Add(item);

                                            index = index + 1;
                                            // Example: on a 2 by 3 page, positions run 1 to 6 and
                                            // then wrap to 1; a second page starts where the first
                                            // left off.
                                            if (index > page.PageRows * page.PageColumns)
                                            {
                                                index = 1;
                                            }
                                        }
                                        // OM_Exchange ... this is different, we attach to the page level, no concept of page rows or columns...
                                        else if (exch == eExchange.OM_Exchange)
                                        {
                                            // index changes only in the GTN branch, so every OM
                                            // instrument gets 1.
                                            clsExcelInstrument item = new clsExcelInstrument(strPagename, pagelist[i].InstrumentName, true, "", strPagename, index);
                                            m_lstInstumentList.Add(item);
                                        }
                                        // i follows the position of data in pagelist, so
                                        // pagelist[i] is the same item as data.
                                        ++i;
                                    }

                                }
                            }
                            // Invoke the event
                            string strlog = "Building RTD function for " + m_lstInstumentList.Count.ToString() + " Instruments for " + m_lstSelectedPages.Count.ToString() + " pages";
                            WriteToListBox(strlog);

                            bool bSourcePosting = false;
                            if(checkBox1.Checked)
                            {
                                bSourcePosting = true;
                            }

                            // The exchange is looked up again from the selected alias and matches
                            // exch for that same alias.
                            Dictionary<string, LoginConnection> lstLogin = ConnectMgr.GetConnectManager().LoginList();
                            string strLoginAlias = (string)(listBoxAlias.Items[listBoxAlias.SelectedIndex]);
                            eExchange exchangeType = eExchange.UNKNOWN_Exchange;
                            if (lstLogin.ContainsKey(strLoginAlias))
                            {
                                exchangeType = lstLogin[strLoginAlias].eExchangeID;
                            }

                            // The subscriber receives m_lstInstumentList itself, and the next Post
                            // click clears that same list.
                            PostMessagePagedelegateEvent(m_lstInstumentList, strAlias, lsttopics, "Page", bSourcePosting, exchangeType);

                        }
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// Returns true for an empty list; btnPostExcel_Click starts the timer only when at least
        /// one page is selected.
        /// </summary>
        private bool CheckPagesReceived()
        {
            foreach (var item in m_lstSelectedPages)
            {
                if (!m_clsPageMgr.IfExists(item))
                {
                    return false;
                }
            }
            return true;
        }

        #region WriteToListBox
        private void WriteToListBox(string stext)
        {
            try
            {
                // BeginInvoke queues DelegateMethod on the thread that owns listBox1 and returns
                // without waiting; it throws if the handle is not yet created, and that exception
                // is logged.
                this.listBox1.BeginInvoke(new MyStatusBarDelegate(DelegateMethod), new object[] { this.listBox1, stext });
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Warning, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion
        
        #region listBox1_SelectedIndexChanged
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region GetExchangeType
        /// <summary>
        /// Callers use only the out value; the bool tells whether strAlias was found in the login
        /// list.
        /// </summary>
        private bool GetExchangeType(string strAlias, out eExchange exch )
        {
            Dictionary<string,LoginConnection> lstLogin= ConnectMgr.GetConnectManager().LoginList() ;
            if (lstLogin.Count > 0 && lstLogin.ContainsKey(strAlias))
            {
                LoginConnection currentlogin = lstLogin[strAlias];
                exch = currentlogin.eExchangeID; 
                return true;
            }

            exch = eExchange.UNKNOWN_Exchange;
            return false;
        }
        #endregion

        private void FrmPageView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a new delegate instance works because delegates with the same target and
            // method compare equal; without the removal the manager's event keeps this closed form
            // alive and keeps calling FrmPageView_OnPageUpdate.
            try
            {
                // when the page view form is closed, remove the message handler ...
                ConnectMgr.GetConnectManager().OnPageUpdateReceived -= new ConnectMgr.OnPageUpdateDelgate(FrmPageView_OnPageUpdate);

                m_lstInstumentList.Clear();
                m_lstSelectedPages.Clear();
                m_lstPages.Clear();
                m_lstPagePost.Clear();
            }
            catch(Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Warning, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
