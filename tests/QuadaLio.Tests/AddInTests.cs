/*
 * Drives the add-in end to end through the shared harness. Each test starts a host form, presses
 * ribbon buttons or opens their windows, and fills controls found by their field names. It then
 * checks what lands in the host's grid, the saved connections file or the connection manager. The
 * manager is reached through GetConnectManager, so a session made by one step is visible to the
 * next, and every test closes its host before ending. PostPages gathers the steps the page tests
 * share: pick the target cell, tick pages, choose a template and wait for the posted formulas.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ExcelHost;
using Xunit;
using static QuadaLio.Tests.Harness;

namespace QuadaLio.Tests
{
    /// <summary>The ribbon's buttons and their windows, through the add-in as the host starts it.</summary>
    public class AddInTests
    {
        /// <summary>
        /// Every posted cell begins with this prefix. The tests append the session alias, the feed
        /// kind, the market or page, the instrument, the slot and the topic. The two adjacent
        /// commas leave the RTD server argument empty.
        /// </summary>
        const string Rtd = "=RTD(\"ZalleVik.EvvifenRtd\",,";

        [Fact]
        public void RibbonShowsFiveButtonsWhoseActionsAreRibbon1Methods()
        {
            XmlDocument ui = new XmlDocument();
            ui.LoadXml(new Ribbon1().GetCustomUI("Microsoft.Excel.Workbook"));
            // Both onAction and onLoad attributes are collected, so the six names are five button
            // actions plus one load callback. GetMethod without binding flags finds only public
            // methods, so each callback must be public on Ribbon1.
            string[] callbacks = ui.SelectNodes("//@onAction|//@onLoad").Cast<XmlNode>().Select(a => a.Value).ToArray();
            Assert.Equal(6, callbacks.Length);
            Assert.All(callbacks, name => Assert.NotNull(typeof(Ribbon1).GetMethod(name)));

            HostForm host = StartHost();
            // Order matters here: the buttons are expected in exactly this sequence on the host's
            // ribbon panel.
            Assert.Equal(new[] { "Connections", "Market", "Page", "Refresh", "About" }, host.Ribbon.Controls.Cast<Button>().Select(b => b.Text));
            host.Close();
        }

        [Fact]
        public void SavedAutoLoginConnectionIsConnectedAtStart()
        {
            // The two saved connections differ only in AutoLogin. Only the one marked true is
            // connected at start-up, and the other is absent from the login list.
            HostForm host = StartHost(Connection("auto", "1", true) + Connection("manual", "1", false));
            var logins = ConnectMgr.GetConnectManager().LoginList();
            Assert.Equal(1, logins["auto"].iConnected);
            Assert.False(logins.ContainsKey("manual"));

            host.Close();
            // A Connect made after the host has closed is expected to return -2 from the same
            // shared manager.
            Assert.Equal(-2, ConnectMgr.GetConnectManager().Connect("late", "trader", "pw", "localhost", "7001", eExchange.GTN_Exchange));
        }

        [Fact]
        public void AboutShowsTheAddInsNameAndVersion()
        {
            HostForm host = StartHost();
            string shown = null;
            // A message box blocks until it is dismissed. This timer fires on the UI loop while it
            // is open, finds the box by its title, reads its text and closes it.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.StartsWith("About"));
                // On early ticks the box may not be open yet, so the timer keeps running until it
                // appears.
                if (box == null)
                    return;
                timer.Stop();
                // Mono's message box keeps its text in this field.
                shown = box.Text + " " + box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            Press(host, "About");
            // The expected text is the title followed by the body, with the version read from the
            // assembly at run time.
            Assert.Equal("About QuadaLio QuadaLio " + typeof(ThisAddIn).Assembly.GetName().Version, shown);
            host.Close();
        }

        [Fact]
        public void ConnectionsWindowAddsRefusesDuplicateUpdatesAndRemoves()
        {
            HostForm host = StartHost();
            // Open is given the ribbon button's text and returns the window typed as
            // FrmConnections. Controls are found by their designer field names, so renaming one
            // breaks these lines.
            FrmConnections window = Open<FrmConnections>(host, "Connections");
            Field<TextBox>(window, "textBoxAlias").Text = "ny";
            Field<TextBox>(window, "textBoxUser").Text = "trader";
            Field<TextBox>(window, "textBoxHost").Text = "localhost";
            Field<TextBox>(window, "textBoxPort").Text = "7001";
            Field<TextBox>(window, "textBoxPassword").Text = "s3cret";
            Click(window, "btnAdd");
            Assert.Contains("<host>localhost</host>", File.ReadAllText(ConnectionsFile));
            // The password never appears in the file as typed, yet reading the file back through
            // clsConfigConnectionMgr returns it. It is therefore stored in a form that is turned
            // back on load.
            Assert.DoesNotContain("s3cret", File.ReadAllText(ConnectionsFile));
            Assert.Equal("s3cret", new clsConfigConnectionMgr(ConnectionsFile).getConfig().Connections.Single().Password);

            Field<TextBox>(window, "textBoxHost").Text = "otherhost";
            // A second add under the same alias is refused. The list box's last line reports this,
            // and the file keeps the first host.
            Click(window, "btnAdd");
            Assert.Contains("'ny' exists already", Field<ListBox>(window, "listBox1").Items.Cast<string>().Last());
            Assert.Contains("<host>localhost</host>", File.ReadAllText(ConnectionsFile));

            // btnUpdate writes the edited host into the existing alias. btnRemove then deletes
            // that entry, leaving no alias element in the file.
            Click(window, "btnUpdate");
            Assert.Contains("<host>otherhost</host>", File.ReadAllText(ConnectionsFile));

            Click(window, "btnRemove");
            Assert.DoesNotContain("<alias>", File.ReadAllText(ConnectionsFile));
            host.Close();
        }

        [Fact]
        public void ConnectionsWindowShowsEachConnectionsStateFromTheService()
        {
            // The second connection has an empty user name, which is refused at login.
            HostForm host = StartHost(Connection("ldn", "1", false) + Connection("nouser", "1", false, user: ""));
            FrmConnections window = Open<FrmConnections>(host, "Connections");
            DataGridView grid = Field<DataGridView>(window, "dataGridViewConnections");
            // The state is read from the grid's last column, and rows follow the order of the
            // saved connections.
            System.Func<int, string> state = row => (string)grid[grid.Columns.Count - 1, row].Value;

            // Connect and Disconnect act on the row of the current cell, so each click is preceded
            // by selecting a row.
            grid.CurrentCell = grid[0, 0];
            Click(window, "btnConnect");
            Assert.Equal("Connected", state(0));
            Assert.Equal(1, ConnectMgr.GetConnectManager().LoginList()["ldn"].iConnected);

            grid.CurrentCell = grid[0, 1];
            Click(window, "btnConnect");
            // A refusal appears as text in the state column rather than as a thrown error.
            Assert.StartsWith("Login refused", state(1));

            grid.CurrentCell = grid[0, 0];
            Click(window, "btnDisconnect");
            Assert.Equal("Not Connected", state(0));
            host.Close();
        }

        [Fact]
        public void MarketPostWritesHeadingAndOneRtdFormulaPerInstrumentAndTopic()
        {
            HostForm host = StartHost(Connection("ldn", "1", true));
            FrmMarketView market = Open<FrmMarketView>(host, "Market");
            Click(market, "btnRequestMarket");
            TreeView tree = Field<TreeView>(market, "treeViewMarket");
            // The market tree is filled in reply to the request, so the test waits until its first
            // node shows the market's name.
            Assert.True(Pump(() => tree.Nodes[0].Text == "Rates", 7000));
            tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Swaps").Checked = true;
            Field<CheckBox>(market, "checkBox1").Checked = true;
            Field<ListBox>(market, "listBoxTemplate").SelectedIndex = 0;
            Click(market, "btnPostExcel");

            // Row 0 holds the heading: Source, followed by the three topics of template 0.
            Assert.Equal(new[] { "Source", "BID", "ASK", "LAST" }, Enumerable.Range(0, 4).Select(c => Cell(host, 0, c)));
            Assert.Equal("Swaps", Cell(host, 1, 0));
            // Each instrument takes its own row, and its slot is its position in the division:
            // 65537 is slot 1. The topic follows the column, so row 3, column 3 is the third
            // instrument, 65539, with LAST.
            Assert.Equal(Rtd + "\"ldn\",\"Market\",\"3\",\"65537\",\"1\",\"BID\")", Cell(host, 1, 1));
            Assert.Equal(Rtd + "\"ldn\",\"Market\",\"3\",\"65539\",\"3\",\"LAST\")", Cell(host, 3, 3));
            // Swaps holds three instruments, so row 4 stays empty.
            Assert.Equal("", Cell(host, 4, 0));

            // A GTN market id above 255 is kept whole.
            Field<ListBox>(market, "listBoxMarkets").TopIndex = 1;
            // With the list moved to its second entry, the request goes to FX, whose id 263
            // appears in full in the node's tag.
            Click(market, "btnRequestMarket");
            Assert.True(Pump(() => tree.Nodes[0].Text == "FX", 7000));
            Assert.Equal("MARKET,263", tree.Nodes[0].Tag);
            host.Close();

            // An OM session reports that market under the low byte of its id, as the window keeps it.
            host = StartHost(Connection("om", "2", true));
            market = Open<FrmMarketView>(host, "Market");
            Field<ListBox>(market, "listBoxMarkets").TopIndex = 1;
            Click(market, "btnRequestMarket");
            tree = Field<TreeView>(market, "treeViewMarket");
            Assert.True(Pump(() => tree.Nodes[0].Text == "FX", 7000));
            TreeNode spot = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Spot");
            Assert.Equal(new[] { "EURUSD", "USDJPY" }, spot.Nodes.Cast<TreeNode>().Select(n => n.Text));
            spot.Checked = true;
            Field<ListBox>(market, "listBoxTemplate").SelectedIndex = 0;
            Click(market, "btnPostExcel");
            Assert.Equal(Rtd + "\"om\",\"Market\",\"7\",\"EURUSD\",\"1\",\"BID\")", Cell(host, 1, 0));
            host.Close();
        }

        /// <summary>Ticks the pages, posts, and waits for the window's wait timer to post them.</summary>
        static HostForm PostPages(string connection, int template, params string[] pages)
        {
            HostForm host = StartHost(connection);
            // The grid's current cell is column 2, row 1, which is the post anchor. The heading
            // lands on row 1 from column 2, and instruments start on row 2, which is the cell the
            // wait checks.
            host.Grid.CurrentCell = host.Grid[2, 1];
            FrmPageView window = Open<FrmPageView>(host, "Page");
            TreeView tree = Field<TreeView>(window, "treeViewPage");
            foreach (TreeNode node in tree.Nodes[0].Nodes)
                node.Checked = pages.Contains(node.Text);
            Field<ListBox>(window, "listBoxTemplate").SelectedIndex = template;
            Click(window, "btnPostExcel");
            // The window posts from its own timer, so the click returns before anything is
            // written. The test therefore waits for the first formula cell to fill.
            Assert.True(Pump(() => Cell(host, 2, 2) != "", 12000));
            return host;
        }

        [Fact]
        public void GtnPagePostNumbersSlotsByRowsTimesColumns()
        {
            HostForm host = PostPages(Connection("ldn", "1", true), 0, "100");
            Assert.Equal(new[] { "BID", "ASK", "LAST" }, Enumerable.Range(2, 3).Select(c => Cell(host, 1, c)));
            // The fifth argument is the slot, and the topic follows the heading column, so column
            // 2 is BID on every instrument row.
            Assert.Equal(Rtd + "\"ldn\",\"Page\",\"100\",\"65537\",\"1\",\"BID\")", Cell(host, 2, 2));
            Assert.Equal(Rtd + "\"ldn\",\"Page\",\"100\",\"65538\",\"2\",\"BID\")", Cell(host, 3, 2));
            // Page 100 is 2 x 1, so its third instrument takes slot 1 again.
            Assert.Equal(Rtd + "\"ldn\",\"Page\",\"100\",\"65539\",\"1\",\"LAST\")", Cell(host, 4, 4));
            // Page 100 lists three instruments, so row 5 stays empty.
            Assert.Equal("", Cell(host, 5, 2));
            host.Close();
        }

        [Fact]
        public void OmPagePostNamesPageAndInstrumentsByName()
        {
            // Template 1 is Depth, whose topics run from BIDSIZE in column 2 to ASKSIZE in column
            // 5. Under OM the page and its instruments are named, so the formula carries BONDS and
            // BUND 10Y instead of numbers.
            HostForm host = PostPages(Connection("om", "2", true), 1, "BONDS");
            Assert.Equal("BIDSIZE", Cell(host, 1, 2));
            Assert.Equal(Rtd + "\"om\",\"Page\",\"BONDS\",\"BUND 10Y\",\"1\",\"BIDSIZE\")", Cell(host, 2, 2));
            Assert.Equal(Rtd + "\"om\",\"Page\",\"BONDS\",\"OAT 10Y\",\"1\",\"ASKSIZE\")", Cell(host, 3, 5));
            host.Close();
        }

        [Fact]
        public void RefreshAsksConnectedSessionsOnly()
        {
            // The nouser session cannot log in, so after start-up only ldn is connected, and a
            // refresh must pass over nouser without raising an error.
            HostForm host = StartHost(Connection("ldn", "1", true) + Connection("nouser", "1", true, user: ""));
            ConnectMgr manager = ConnectMgr.GetConnectManager();
            Assert.Equal(0, manager.LoginList()["nouser"].iConnected);
            // Market 263 is requested first, because a refresh only resends what was asked for.
            // The counters are attached afterwards, so the first reply is not counted.
            manager.RequestIssueList("ldn", 263);
            int updates = 0, errors = 0;
            manager.OnMarketCompleteUpdateReceived += (id, xml, session, r) => updates++;
            manager.OnErrorReceived += (session, code, message, r) => errors++;

            Press(host, "Refresh");
            // Exactly one update and no error shows that only the connected session was asked.
            Assert.Equal(1, updates);
            Assert.Equal(0, errors);
            host.Close();
        }
    }
}
