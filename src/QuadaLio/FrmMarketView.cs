/*
 * Lets the user pick a login alias and one of its markets, ask the connection manager for that
 * market's issue list, and post checked instruments onward. The request button starts a 5-second
 * one-shot timer, and the tick then draws a check-box tree of the market's divisions and
 * instruments from whatever the market manager holds for the requested id. The market-complete
 * handlers, subscribed on Shown and removed on FormClosing, are what fill the market manager in
 * between. Post walks that tree, rebuilds m_lstInstumentList and raises PostMessagedelegateEvent
 * with the selected template's topics. LastRequestedMarket and the tree carry state from request
 * to tick to Post, so that order must hold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.IO;


namespace QuadaLio
{
    public partial class FrmMarketView : Form
    {
        /// <summary>
        /// Rebuilt from the tree on every Post and cleared on close. The list itself, not a copy,
        /// is handed to event subscribers, so the next Post clears what they received.
        /// </summary>
        private List<clsExcelInstrument> m_lstInstumentList = new List<clsExcelInstrument>();   
        /// <summary>
        /// Loaded from the user's Template.xml in the Shown handler. Post reads topics from it by
        /// template name.
        /// </summary>
        public clsTemplateHelper m_clsTemplate = new clsTemplateHelper();
        /// <summary>
        /// Signature of the event raised by Post. PostType is always "Market" from this form, and
        /// bPostSource mirrors the "Post Source" check box.
        /// </summary>
        public delegate void PostMessagedelegate(List<clsExcelInstrument> mlst, string Alias, List<clsTopic> mlsttop, string PostType, bool bPostSource, eExchange eid);
        /// <summary>
        /// Used by WriteToListBox to queue DelegateMethod onto listBox1's thread.
        /// </summary>
        public delegate void MyStatusBarDelegate(ListBox myControl, String myArg2);
        /// <summary>
        /// Raised only from Post, and only when at least one handler is attached.
        /// </summary>
        public event PostMessagedelegate PostMessagedelegateEvent;
        
        public FrmMarketView()
        {
            // Builds the controls and wires the Shown, FormClosing, click, tree and timer handlers
            // that drive the rest of the form.
            InitializeComponent();

        }

        /// <summary>
        /// Runs when the form first appears: it subscribes to market data, fills the alias and
        /// market boxes, and loads templates. Any exception is logged, and the steps after it are
        /// skipped.
        /// </summary>
        private void FrmMarketView_Shown(object sender, EventArgs e)
        {
            try
            {
                // These subscriptions are removed in FrmMarketView_FormClosing. Without that, the
                // connection manager would keep calling into a closed form.
                ConnectMgr.GetConnectManager().OnMarketCompleteReceived += new ConnectMgr.OnMarketCompleteDelegate(FrmMarketView_OnMarketComplete);
                ConnectMgr.GetConnectManager().OnMarketCompleteUpdateReceived += new ConnectMgr.OnMarketCompleteUpdateDelegate(FrmMarketView_OnMarketCompleteUpdate);

                //Fill market
                Dictionary<String, LoginConnection> alias = ConnectMgr.GetConnectManager().LoginList();

                
                // With no logins, the alias and market boxes stay empty, so the request and Post
                // buttons find nothing selected.
                if (alias.Count > 0)
                {
                    // The first login only seeds the market box. Selecting index 0 in listBoxAlias
                    // below fires listBoxAlias_SelectedIndexChanged, which rebinds the markets for
                    // that alias.
                    LoginConnection login = alias.First().Value;
                    List<clsLoginMarket> markets = login.GetLogin().MarketList();

                    listBoxMarkets.DataSource = markets;
                    listBoxMarkets.DisplayMember = "MarketName";
                    listBoxMarkets.ValueMember = "MarketID";
                    // The reset to index 0 runs only when binding left an item selected, so an
                    // empty market list is never indexed.
                    if (listBoxMarkets.SelectedItems.Count > 0)
                    {
                        listBoxMarkets.SelectedIndex = 0;
                    }
                    
                    foreach (KeyValuePair<string, LoginConnection> pair in alias)
                    {
                        listBoxAlias.Items.Add(pair.Key);                       //populate alias list box
                    }
                    if (listBoxAlias.Items.Count > 0)
                    {
                        listBoxAlias.SelectedIndex = 0;
                    }
                   
                }

               
                //Load template
                string appPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ICAPXL\Templates";
                // The folder must exist before File.Copy below can write into it.
                if (!Directory.Exists(appPath))
                {
                    Directory.CreateDirectory(appPath);
                }
                
                string templateURL = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ICAPXL\Templates\Template.xml";
                // The installed default is copied only when the user has no Template.xml, so a
                // user's edited copy is kept. If the installed file is missing, File.Copy throws,
                // the catch logs it, and the template box stays empty.
                if (!File.Exists(templateURL))
                {
                    // An 8-byte IntPtr means a 64-bit process, which reads the default from
                    // ProgramFiles. A 32-bit process reads it from ProgramFilesX86.
                    if (IntPtr.Size == 8)
                    {
                        string template64 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\EVVIFEN\ICAPXLDNET\Template.xml";
                        File.Copy(template64, templateURL);
                    }
                    else
                    {
                        string template32 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\EVVIFEN\ICAPXLDNET\Template.xml";
                        File.Copy(template32, templateURL);
                    }
                }


                int rc;
                // Only a return of 0 fills the template box. Any other code leaves it empty, and
                // then Post builds the list but never raises the event.
                rc = m_clsTemplate.Load(templateURL);
                if (rc == 0)
                {
                    List<clsTemplate> templates = m_clsTemplate.getConfig().Templates;

                    listBoxTemplate.DataSource = templates;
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
                // Every handler here logs the message, source and method name instead of
                // rethrowing, so a failure leaves the form partly filled rather than closing it.
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        //Helper function to get market name
        private string GetMarketName(string salias, long marketid)
        {
            // Returns "" when the alias is unknown or no market matches. For OM_Exchange logins it
            // compares only the low byte of each MarketID, so MarketID 515 matches a requested 3
            // (515 & 255 = 3). The first such market in the list wins.
            Dictionary<String, LoginConnection> alias = ConnectMgr.GetConnectManager().LoginList();

            if (alias.Count > 0 && alias.ContainsKey(salias))
            {
                LoginConnection login;
                if (alias.TryGetValue(salias, out login))
                {
                    List<clsLoginMarket> markets = login.cLogin.MarketList();

                    foreach (clsLoginMarket mkt in markets)
                    {
                        if (login.cLogin.Exchange == (long)eExchange.OM_Exchange)       //BGC Chi
                        {
                            long mkid = mkt.MarketID & 0xFF;
                            if (mkid == marketid)
                            {
                                return mkt.MarketName;
                            }
                        }
                        else
                        {
                            if (mkt.MarketID == marketid)
                            {
                                return mkt.MarketName;
                            }
                        }
                    }
                }
                
                
            }
            
            return "";
        }

        private void FrmMarketView_Activated(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Set only by the request button and read by the timer tick. The timer is enabled only in
        /// that button, so every tick sees a value set by a request.
        /// </summary>
        long LastRequestedMarket;
        private void btnRequestMarket_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBoxMarkets.Items.Count > 0)
                {
                    // The selection is forced to the top visible row. The box is 21 pixels high
                    // with 17-pixel items, so it shows one row, and the request uses the row the
                    // user sees rather than a selection scrolled out of view.
                    int ind = listBoxMarkets.TopIndex;
                        
                    if (listBoxMarkets.SelectedIndex != ind)
                    {
                        listBoxMarkets.SetSelected(ind, true);
                    }
                    
                    // The cast unboxes, so it succeeds only if MarketID is stored as a long.
                    // Otherwise the exception is logged and nothing is requested.
                    long marketid = (long) listBoxMarkets.SelectedValue;

                    string strAlias = (string)listBoxAlias.SelectedItem;
                   
                    // The request goes out with the full id before it is masked; for exchange 2 only
                    // the log text and LastRequestedMarket use the low byte, e.g. 515 & 255 = 3.
                    ConnectMgr.GetConnectManager().RequestIssueList(strAlias, (int) marketid);
                    LoginConnection login;
                    // Ids up to 255 already equal their low byte. The alias lookup also makes sure
                    // only OM_Exchange logins are masked.
                    if(marketid > 255 && ConnectMgr.GetConnectManager().LoginList().TryGetValue(strAlias, out login) && login.cLogin.Exchange == (long)eExchange.OM_Exchange)          //bgc chi
                        marketid &= 255;
                       

                    string sMessage = "Market " + marketid.ToString() + " Requested";
                    WriteToListBox(sMessage);
                    LastRequestedMarket = marketid;
                    // timer1 fires once after 5000 ms. Its tick turns itself off, then builds the
                    // tree from what has arrived for LastRequestedMarket by then.
                    timer1.Enabled = true;
                }
                
            }
            catch (Exception ex)
            {
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Runs on listBox1's thread through WriteToListBox. It appends, scrolls so the newest line
        /// is the top visible row, and repaints at once. Lines are never removed.
        /// </summary>
        public void DelegateMethod(ListBox myControl, String myText)
        {
            try
            {
                myControl.Items.Add(myText);
                myControl.TopIndex = myControl.Items.Count - 1;
                myControl.Invalidate();
                myControl.Update();
            }
            catch (Exception ex)
            {
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Status text goes through WriteToListBox, whose BeginInvoke lets this handler be called
        /// from a thread other than the form's. The market string is parsed into a clsMarket and
        /// stored under MarketId for BuildMarketTreeView.
        /// </summary>
        public void FrmMarketView_OnMarketComplete(int MarketId, string MarketString, string bstrSessionName, int Reserved)
        {
            try
            {
                
                String sMessage = "Market " + MarketId.ToString() + " Received";
                WriteToListBox(sMessage);
               
                clsMarket market = new clsMarket(MarketString);
                // BuildMarketTreeView later looks the market up by the requested id (its low byte
                // for exchange 2), so it finds this entry only when the feed reports that same id.
                clsMarketMgr.GetMarketManager().UpdateMarket(MarketId, market);
            }
            catch (Exception ex)
            {
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// Follows the same path as FrmMarketView_OnMarketComplete, storing the parsed market under
        /// MarketId; only the status text differs.
        /// </summary>
        public void FrmMarketView_OnMarketCompleteUpdate(int MarketId, string MarketString, string bstrSessionName, int Reserved)
        {
            
            try
            {
                String sMessage = "Market " + MarketId.ToString() + " Update Received";
                WriteToListBox(sMessage);
                
                clsMarket market = new clsMarket(MarketString);
                clsMarketMgr.GetMarketManager().UpdateMarket(MarketId, market);
            }
            catch (Exception ex)
            {
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        private void FrmMarketView_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            try
            {
                // Stopping the timer keeps a pending tick from rebuilding the tree while the form
                // closes.
                timer1.Enabled = false;
                // This removes every node, including the designer's "Markets" root.
                treeViewMarket.Nodes.Clear();
                ConnectMgr.GetConnectManager().OnMarketCompleteReceived -= FrmMarketView_OnMarketComplete;
                ConnectMgr.GetConnectManager().OnMarketCompleteUpdateReceived -= FrmMarketView_OnMarketCompleteUpdate;
                
                m_lstInstumentList.Clear();
                

            }
            catch (Exception ex)
            { 
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }     
        }

        /// <summary>
        /// Clears the whole tree and adds one root node keyed and tagged "MARKET,&lt;id&gt;". Post
        /// splits that tag on the comma to get the short code, so id 3 gives "MARKET,3" and short
        /// code "3". depth stays 0, so every division is keyed "K,0" and every instrument
        /// "K0,&lt;instrumentID&gt;". Post uses only the part after the comma.
        /// </summary>
        void BuildMarketTreeView(long lmarketID, int iFeedtype, string sMarketName)
        { 
            try
            {
                treeViewMarket.BeginUpdate();
                treeViewMarket.Nodes.Clear();
                
                clsMarket market = new clsMarket();

                clsMarketMgr mm = clsMarketMgr.GetMarketManager();
                mm.getMarket(ref market, lmarketID);
              
                long depth = 0;

                string str_market = "MARKET," + lmarketID.ToString();
                

                TreeNode nd = this.treeViewMarket.Nodes.Add(str_market, sMarketName);
                nd.Tag = str_market;
                foreach (KeyValuePair<string, clsDivision> div in market.getDivisions())
                {
                    string str_div = div.Key.Trim();
                    string str_tr = "K," + depth.ToString();
                    TreeNode nd2 = nd.Nodes.Add(str_tr,str_div);
                    // Post recognises division nodes by this tag.
                    nd2.Tag = "ISSUE_DIVISION";
                    
                    foreach (KeyValuePair<long, clsInstrument> idv in div.Value.getInstruments())
                    {
                        clsInstrument instr = idv.Value;
                        
                        string inst_name = instr.m_strDescription.Trim();
                        string str_inst = instr.m_lngInstrumentID.ToString();
                        string inst_key = "K" + depth.ToString() + "," + str_inst;

                        TreeNode nd3;
                        // For GTN_Exchange the id is shown in brackets, e.g. "Name(1234)". Other
                        // feeds show only the description, and Post then uses that text as the
                        // instrument key.
                        if (iFeedtype == (int)eExchange.GTN_Exchange)
                        {
                            nd3 = nd2.Nodes.Add(inst_key, inst_name + "(" + str_inst + ")");
                        }
                        else
                        {
                            nd3 = nd2.Nodes.Add(inst_key, inst_name);
                        }
                        nd3.Tag = inst_key;
                        
                    }
                }

                treeViewMarket.EndUpdate();
            }

            catch (Exception ex)
            {
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// One-shot: it turns itself off before building. The exchange and market name come from
        /// the alias selected now, not at request time. An unknown alias gives UNKNOWN_Exchange and
        /// an empty root node text.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            string sAlias = (string)listBoxAlias.SelectedItem;
            // The bool result is ignored. exch is UNKNOWN_Exchange when the alias is not found.
            GetExchangeType(sAlias, out eExchange exch);

            var marketName = GetMarketName(sAlias,LastRequestedMarket);
            
            BuildMarketTreeView(LastRequestedMarket, (int)exch, marketName);
            
        }

        /// <summary>
        /// Type 1: "ABC(1234)" gives descr "ABC" and val "1234", and "AB (C)(1234)" gives "AB (C)"
        /// and "1234"; false with both outputs empty when the text has no '('. Any other type
        /// returns the whole text as both outputs.
        /// </summary>
        bool SplitKey(string key, int iType, out string descr, out string val)
        {
           
           
              
            try
            {
                // iType=1 Fidessa
                if (iType == (int)eExchange.GTN_Exchange)
                {
                    // The id is in the last parentheses, as the description may hold some too.
                    int ind = key.LastIndexOf('(');
                    if (ind >= 0)
                    {
                        // For "AB (C)(1234)", the split gives "AB ", "C)" and "1234)". The text
                        // after the last '(' is cut at its ')' to give "1234". If that piece has
                        // no ')', Remove(-1) throws, and the catch returns false with empty
                        // outputs.
                        string[] sSplit = key.Split('(');
                        if (sSplit.Count() > 0)
                        {
                            descr = key.Substring(0, ind).Trim();
                            val = sSplit[sSplit.Length - 1].Remove(sSplit[sSplit.Length - 1].IndexOf(")"));
                            return true;
                        }
                    }
                }
                else
                {
                    descr = key;
                    val = key;
                    return true;
                }

                val = "";
                descr = "";
                return false;               
            }
            catch (Exception ex)
            {
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
                val = "";
                descr = "";
                return false;
            }

           
        }

        /// <summary>
        /// Reads the first root node of the tree. Before any tree is built, that is the designer
        /// root tagged "MarketsRoot". It holds no "MARKET" text, so the short code stays "" and no
        /// instruments are collected.
        /// </summary>
        private void btnPostExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string shortcode = "";
                //build the Instrument list ...               
                int count = this.treeViewMarket.Nodes.Count;
                
                if (count > 0)
                {
                    WriteToListBox("Building Instrument List");
                }

                string strAlias = (string)listBoxAlias.SelectedItem;
                GetExchangeType(strAlias,out eExchange exch);
                
                m_lstInstumentList.Clear();
                int icount = 0;
                int jind = 0;
                // mdepth is the 1-based position of an instrument within its division. In an
                // unchecked division it still advances past unchecked children. With A, B and C
                // where only C is checked, C gets depth 3.
                int mdepth = 1;
               

                TreeNode ndx = this.treeViewMarket.Nodes[0]; 
                string str_key = (string) ndx.Tag;

                //check if MARKET node
                if (str_key.Contains("MARKET"))
                {
                    // The tag "MARKET,515" gives the short code "515".
                    var splitarr = str_key.Split(',');
                    if (splitarr.Count() > 0)
                        shortcode = splitarr[1];
                    
                }
                while (icount <= (ndx.Nodes.Count-1))
                {
                    TreeNode nd = ndx.Nodes[icount];
                    string nkey = (string)nd.Tag;
                    string descr = nd.Text;
                   
                    // A checked division takes all of its instruments whatever their own boxes
                    // show. Checking a node does not check its children here.
                    if (nd.Checked && nkey.Contains("ISSUE_DIVISION"))
                    {
                            if (nd.Nodes.Count > 0)
                            {
                                jind = 0;
                                count = nd.Nodes.Count;
                                string ndescr;
                                for (; jind < count; jind++)
                                {
                                    
                                    string nxtdesc = nd.Nodes[jind].Text;
                                    string strNodeKey = (string) nd.Nodes[jind].Tag;

                                    if (exch == eExchange.GTN_Exchange)
                                    {
                                        // The tag "K0,1234" gives the key "1234".
                                        var srary = strNodeKey.Split(',');
                                        if (srary.Count() > 0)
                                        {
                                            strNodeKey = srary[1].Trim();
                                        }
                                       
                                    }                                   
                                    else
                                    {

                                        // For non-GTN feeds SplitKey returns the node text
                                        // unchanged, so the key becomes the instrument's
                                        // description.
                                        SplitKey(nxtdesc, (int)exch, out ndescr, out strNodeKey);
                                    }
                                    // descr is the division's text from the outer loop, not the
                                    // instrument's.
                                    clsExcelInstrument mExcelinstr = new clsExcelInstrument(descr, strNodeKey, false, shortcode, "", mdepth);
                                    m_lstInstumentList.Add(mExcelinstr);
                                    mdepth++;
                                }
                                mdepth = 1;

                            }
                    }
                    else if (nkey.Contains("ISSUE_DIVISION"))
                    {
                            jind = 0;
                            count = nd.Nodes.Count;

                            while (jind < count)
                            {
                                if (nd.Nodes[jind].Checked)
                                {
                                    string nxtdesc = nd.Nodes[jind].Text;
                                    string strNodeKey = (string)nd.Nodes[jind].Tag;

                                    string ndescr;
                                    if (exch == eExchange.GTN_Exchange)
                                    {
                                        var srary = strNodeKey.Split(',');
                                        if (srary.Count() > 0)
                                        {
                                            strNodeKey = srary[1].Trim();
                                        }
                                       
                                    }                                   
                                    else
                                    {
                                        
                                        SplitKey(nxtdesc, (int)exch, out ndescr, out strNodeKey);
                                    }
                                   
                                   
                                    
                                    clsExcelInstrument mExcelinstr = new clsExcelInstrument(descr, strNodeKey,false,shortcode,"", mdepth);
                                    m_lstInstumentList.Add(mExcelinstr);
                                    
                                }
                                jind++;
                                mdepth++;
                            }
                            mdepth = 1;
                    }
                    icount++;
                }


                //check templates
                if (listBoxTemplate.Items.Count > 0 && listBoxTemplate.SelectedIndex != -1)
                {
                    String tempName = (string)listBoxTemplate.SelectedValue;
                    List<clsTopic> topics = m_clsTemplate.getTopics(tempName);

                    //check alias
                    if (listBoxAlias.Items.Count > 0 && listBoxAlias.SelectedIndex != -1 && PostMessagedelegateEvent != null)
                    {
                        if (m_lstInstumentList.Count > 0)
                        {
                            string str = "Building RTD function for " + m_lstInstumentList.Count.ToString() + " Instruments";
                            WriteToListBox(str);
                        }

                        bool bpostsource = false;
                        if (checkBox1.Checked)
                        {
                            bpostsource = true;
                        }

                        Dictionary<string, LoginConnection> alias = ConnectMgr.GetConnectManager().LoginList();
                        eExchange eid = eExchange.UNKNOWN_Exchange;
                        string stralias = (string)listBoxAlias.Items[listBoxAlias.SelectedIndex];
                        if (alias.ContainsKey(stralias))
                        {
                            // eid comes from the login. It stays UNKNOWN_Exchange when the alias
                            // is no longer in the login list.
                            eid = alias[stralias].eExchangeID;
                        }

                        // Subscribers receive m_lstInstumentList itself, which the next Post or
                        // closing the form clears.
                        this.PostMessagedelegateEvent(m_lstInstumentList, strAlias, topics, "Market", bpostsource, eid);
                    }
                }
                
            }
            catch (Exception ex)
            {
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        private void treeViewMarket_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            int iCount = this.treeViewMarket.Nodes.Count;
            if (iCount > 0)
            {
               
                // A click on the designer's "Markets" root returns early. No other node click does
                // anything further either.
                if (e.Node.Tag.ToString() == "MarketsRoot")
                {
                    return;
                }
               

            }                              
        }

        /// <summary>
        /// BeginInvoke queues DelegateMethod on listBox1's thread and returns without waiting, so
        /// any thread can call this. Queued lines appear in call order.
        /// </summary>
        private void WriteToListBox(string stext)
        {
            try
            {
                object[] paramArr = new object[] { listBox1, stext };
                listBox1.BeginInvoke(new MyStatusBarDelegate(DelegateMethod), paramArr);
            }
            catch (Exception ex)
            {
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Returns false with UNKNOWN_Exchange when there are no logins or the alias is not among
        /// them.
        /// </summary>
        bool GetExchangeType(string strAlias, out eExchange exch)
        {
            Dictionary<String, LoginConnection> alias = ConnectMgr.GetConnectManager().LoginList();

            if (alias.Count > 0 && alias.ContainsKey(strAlias))
            {
                LoginConnection login = alias[strAlias];
                exch = login.eExchangeID;
                return true;
            }
            exch = eExchange.UNKNOWN_Exchange;
            return false;
        }

        /// <summary>
        /// Rebinds the market box to the chosen alias's markets. Index -1 returns early, because
        /// clearing or resetting the selection also raises this event.
        /// </summary>
        private void listBoxAlias_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //Fill market
                if (listBoxAlias.SelectedIndex == -1)
                    return;
                
                    string strAlias = listBoxAlias.SelectedItem.ToString();
                    Dictionary<String, LoginConnection> alias = ConnectMgr.GetConnectManager().LoginList();

                    if (alias.Count > 0 && alias.ContainsKey(strAlias))
                    {
                        LoginConnection login = alias[strAlias];
                        List<clsLoginMarket> markets = login.GetLogin().MarketList();

                        // Dropping the old DataSource before the repaint ensures the box is fully
                        // rebound to the new list rather than keeping items from the previous
                        // alias.
                        listBoxMarkets.DataSource = null;
                        listBoxMarkets.Update();
                        listBoxMarkets.Refresh();
                    
                        listBoxMarkets.DataSource = markets;
                        listBoxMarkets.DisplayMember = "MarketName";
                        listBoxMarkets.ValueMember = "MarketID";
                        if (listBoxMarkets.SelectedItems.Count > 0)
                        {
                            listBoxMarkets.SelectedIndex = 0;
                        }
                    }
            }
            catch (Exception ex)
            {
                clsApplicationLog log = clsApplicationLog.GetApplicationLogManager();
                log.LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        private void listBoxAlias_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }

        

    }
}
