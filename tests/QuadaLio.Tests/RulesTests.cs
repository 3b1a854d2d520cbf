/*
 * Exercises the parsing and bookkeeping classes directly, without a host: market merging in
 * clsMarketMgr, page and login parsing from XML, template lookup and the saved-connections file.
 * Market builds the smallest market XML these classes read, with one Division for each "name:id"
 * string. The market manager is reached through GetMarketManager, so stored markets persist
 * between its calls.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace QuadaLio.Tests
{
    /// <summary>The rules beneath the windows: markets, pages, logins, templates and saved connections.</summary>
    public class RulesTests
    {
        static string Market(long id, int mode, params string[] divisions)
        {
            // Each division string is split on ':' into a name and an instrument id. For example,
            // "A:1" becomes division A holding one instrument with id 1 and description x.
            return "<M><Header><MarketID>" + id + "</MarketID><UpdateMode>" + mode + "</UpdateMode></Header>" + string.Concat(divisions.Select(d =>
                "<Division><Name>" + d.Split(':')[0] + "</Name><Instruments><Instrument><Description>x</Description><InstrumentID>" +
                d.Split(':')[1] + "</InstrumentID></Instrument></Instruments></Division>")) + "</M>";
        }

        [Fact]
        public void MarketUpdateModeZeroReplacesAndModeFiveMerges()
        {
            clsMarketMgr mgr = clsMarketMgr.GetMarketManager();
            clsMarket stored = null;
            // Mode 0 replaces the stored market whole: after the second call B is gone and A holds
            // only instrument 3. Each replacing call returns true.
            Assert.True(mgr.UpdateMarket(9001, new clsMarket(Market(9001, 0, "A:1", "B:2"))));
            Assert.True(mgr.UpdateMarket(9001, new clsMarket(Market(9001, 0, "A:3", "C:4"))));
            mgr.getMarket(ref stored, 9001);
            Assert.Equal(new[] { "A", "C" }, stored.getDivisions().Keys);

            // Mode 5 merges into the stored market: C is replaced by one holding instrument 5, D
            // is added and A is kept. UpdateMarket returns false for this merge.
            Assert.False(mgr.UpdateMarket(9001, new clsMarket(Market(9001, 5, "C:5", "D:6"))));
            mgr.getMarket(ref stored, 9001);
            Assert.Equal(new[] { "A", "C", "D" }, stored.getDivisions().Keys);
            Assert.Equal(new long[] { 3 }, stored.getDivisions()["A"].getInstruments().Keys);
            Assert.Equal(new long[] { 5 }, stored.getDivisions()["C"].getInstruments().Keys);
        }

        [Fact]
        public void GtsPageReadsSetsAndVisibilityAndPlainPageLeavesThem()
        {
            string instruments = "<Instruments><Instrument><Name>I</Name><IssueNumber>25</IssueNumber><IssueType>3</IssueType>" +
                "<InstrumentSetNumber>2</InstrumentSetNumber><VisableFlag>1</VisableFlag></Instrument></Instruments>";
            clsPage gts = new clsPage();
            // With GTSPage set, DisplayRows and each instrument's set number and visibility flag
            // are read. Without it, they keep their defaults of 0, 0 and false.
            Assert.True(gts.Initialize("<P><Header><GTSPage>1</GTSPage><PageNumber>5</PageNumber><DisplayRows>4</DisplayRows></Header>" + instruments + "</P>"));
            clsPage plain = new clsPage();
            plain.Initialize("<P><Header><PageNumber>5</PageNumber><DisplayRows>4</DisplayRows></Header>" + instruments + "</P>");

            Assert.True(gts.GTSPage);
            Assert.Equal(4, gts.PageDisplayRows);
            clsPageInstrument g = gts._lstPagesInstruments.Single();
            // 196633 is 3 × 65536 + 25: IssueType sits above the low 16 bits and IssueNumber
            // within them, on both kinds of page.
            Assert.Equal(new object[] { 196633L, 2, true }, new object[] { g.InstrumentID, g.InstrumentSetNumber, g.VisableFlag });

            Assert.False(plain.GTSPage);
            Assert.Equal(0, plain.PageDisplayRows);
            clsPageInstrument p = plain._lstPagesInstruments.Single();
            Assert.Equal(new object[] { 196633L, 0, false }, new object[] { p.InstrumentID, p.InstrumentSetNumber, p.VisableFlag });
        }

        [Fact]
        public void LoginParsesHeaderMarketsAndPagesAndFailsWithoutMarkets()
        {
            clsLogin login = new clsLogin();
            // Intialize returns 0 on success. Exchange and Status come back as long values, with
            // Status filling CState.
            Assert.Equal(0, login.Intialize("<L><Header><UserName>u</UserName><Exchange>2</Exchange><Status>0</Status></Header>" +
                "<Markets><Market><Name>Rates</Name><MarketId>3</MarketId></Market></Markets><Pages><Page><Name>SWAPS</Name></Page></Pages></L>"));
            Assert.Equal(new object[] { "u", 2L, 0L }, new object[] { login.UserName, login.Exchange, login.CState });
            Assert.Equal("Rates", login.MarketList().Single().MarketName);
            Assert.Equal("SWAPS", login.PageList().Single());

            // A login with no Markets element fails with -1, even though Pages is present.
            Assert.Equal(-1, new clsLogin().Intialize("<L><Header/><Pages/></L>"));

            // The lists outlive the login that handed them out.
            var markets = MarketsOfADroppedLogin();
            // A collection is forced after the login has become unreachable, showing that the list
            // it handed out stays intact. NoInlining keeps the login inside the helper's frame, so
            // nothing in this method holds it.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            Assert.Single(markets);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static System.Collections.Generic.List<clsLoginMarket> MarketsOfADroppedLogin()
        {
            return new clsLogin("<L><Header/><Markets><Market><Name>FX</Name><MarketId>263</MarketId></Market></Markets><Pages/></L>").MarketList();
        }

        [Fact]
        public void TemplatesLoadAndUnknownNamesGiveNoTopics()
        {
            clsTemplateHelper helper = new clsTemplateHelper();
            // Template.xml is read from beside the add-in assembly, and Load returns 0 on success.
            Assert.Equal(0, helper.Load(Path.Combine(Path.GetDirectoryName(typeof(ThisAddIn).Assembly.Location), "Template.xml")));
            Assert.Equal(new[] { "BIDSIZE", "BID", "ASK", "ASKSIZE" }, helper.getTopics("Depth").Select(t => t.Name));
            // Template names are matched by case, and an unknown name gives an empty list rather
            // than null.
            Assert.Empty(helper.getTopics("depth"));
            // A failed load returns -1 and keeps the templates already loaded, so both are still
            // present.
            Assert.Equal(-1, helper.Load("/nonexistent/Template.xml"));
            Assert.Equal(2, helper.getConfig().Templates.Count);
        }

        [Fact]
        public void SavedConnectionsAreCreatedAddedReplacedUpdatedAndRemoved()
        {
            string file = Path.Combine(Harness.AppData, "rules-connections.xml");
            File.Delete(file);
            clsConfigConnectionMgr mgr = new clsConfigConnectionMgr(file);
            // Constructing the manager creates the file when it is missing.
            Assert.True(File.Exists(file));

            // AddConfig returns 0 for a new alias. For an existing alias it returns -1 when the
            // flag is false, and 1 when the flag is true and the entry is replaced.
            Assert.Equal(0, mgr.AddConfig(new clsConnection { Alias = "a", Host = "h1" }, false));
            Assert.Equal(-1, mgr.AddConfig(new clsConnection { Alias = "a", Host = "h2" }, false));
            Assert.Equal(1, mgr.AddConfig(new clsConnection { Alias = "a", Host = "h3", ExchangeType = "2" }, true));
            Assert.Equal(0, mgr.AddConfig(new clsConnection { Alias = "b" }, false));
            // UpdateConfig returns 1 for a known alias and -1 for an unknown one.
            Assert.Equal(1, mgr.UpdateConfig(new clsConnection { Alias = "b", Host = "h4", AutoLogin = true }));
            Assert.Equal(-1, mgr.UpdateConfig(new clsConnection { Alias = "c" }));
            Assert.Equal(0, mgr.Save());

            clsConfigConnectionMgr reloaded = new clsConfigConnectionMgr(file);
            // An ExchangeType of "2" reads back as OM and an unset one as GTN. The replaced host
            // and AutoLogin both survive the save.
            Assert.Equal(new[] { "a:h3:OM:False", "b:h4:GTN:True" },
                reloaded.getConfig().Connections.Select(c => c.Alias + ":" + c.Host + ":" + c.exchangetypestr + ":" + c.AutoLogin));
            // RemoveConfig returns 1 when it removes an entry and -1 once the alias is gone.
            Assert.Equal(1, reloaded.RemoveConfig("a"));
            Assert.Equal(-1, reloaded.RemoveConfig("a"));
            Assert.Equal("b", reloaded.getConfig().Connections.Single().Alias);
        }
    }
}
