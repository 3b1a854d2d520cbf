/*
 * Each test gets a fresh ConnectMgr and a fresh event log, because xUnit builds a new class
 * instance for every test. The constructor records every error, market, update and page callback
 * as a line of text. The tests call Connect and the request methods, then read the replies back
 * from the log. Where the content matters, they parse the XML with clsMarket or clsPage.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace QuadaLio.Tests
{
    /// <summary>ConnectMgr over the service stand-in, joined as the add-in joins them.</summary>
    public class ServiceTests
    {
        readonly ConnectMgr m_manager = new ConnectMgr(null);
        readonly List<string> m_events = new List<string>();

        public ServiceTests()
        {
            m_manager.OnErrorReceived += (session, code, message, r) => m_events.Add("error " + session + " " + message);
            m_manager.OnMarketCompleteReceived += (id, xml, session, r) => m_events.Add("market " + id + " " + xml);
            m_manager.OnMarketCompleteUpdateReceived += (id, xml, session, r) => m_events.Add("update " + id + " " + xml);
            m_manager.OnPageUpdateReceived += (page, xml, session, r) => m_events.Add("page " + page + " " + xml);
        }

        [Fact]
        public void ConnectRecordsTheLoginWithTheFeedsMarketsAndPages()
        {
            // Connect returns 0 on success for either exchange, and each alias gets its own entry
            // in the login list.
            Assert.Equal(0, m_manager.Connect("gtn", "trader", "pw", "localhost", "7001", eExchange.GTN_Exchange));
            Assert.Equal(0, m_manager.Connect("om", "trader", "pw", "localhost", "7001", eExchange.OM_Exchange));

            LoginConnection gtn = m_manager.LoginList()["gtn"];
            Assert.Equal(1, gtn.iConnected);
            Assert.Equal(new[] { "Rates:3", "FX:263" }, gtn.GetLogin().MarketList().Select(m => m.MarketName + ":" + m.MarketID));
            // GTN pages are listed by number and OM pages by name.
            Assert.Equal(new[] { "100", "200", "300" }, gtn.GetLogin().PageList());
            Assert.Equal(new[] { "SWAPS", "BONDS", "FXSPOT" }, m_manager.LoginList()["om"].GetLogin().PageList());
        }

        [Fact]
        public void RefusedConnectReachesOnErrorReceived()
        {
            // A non-numeric port is refused. Connect returns non-zero, exactly one error is
            // logged, and the alias still appears in the list with iConnected 0.
            Assert.NotEqual(0, m_manager.Connect("bad", "trader", "pw", "localhost", "port", eExchange.GTN_Exchange));
            Assert.StartsWith("error bad Login refused", Assert.Single(m_events));
            Assert.Equal(0, m_manager.LoginList()["bad"].iConnected);
        }

        [Fact]
        public void RequestedMarketBuildsTheFeedsDivisions()
        {
            m_manager.Connect("gtn", "trader", "pw", "localhost", "7001", eExchange.GTN_Exchange);
            m_manager.RequestIssueList("gtn", 3);
            // The reply is already in the log when RequestIssueList returns, so no wait is needed.
            string reply = Assert.Single(m_events);
            Assert.StartsWith("market 3 ", reply);

            clsMarket market = new clsMarket(reply.Substring("market 3 ".Length));
            Assert.Equal(3, market.getMarketID());
            Assert.Equal(new[] { "Bonds", "Swaps" }, market.getDivisions().Keys);
            Assert.Equal(new long[] { 65537, 65538, 65539 }, market.getDivisions()["Swaps"].getInstruments().Keys);

            m_manager.RequestIssueList("gtn", 99);
            m_manager.RequestIssueList("nobody", 3);
            // An unknown market and an unknown session both reach OnErrorReceived rather than
            // throwing, each tagged with the alias it was given.
            Assert.Equal(new[] { "error gtn Unknown market 99", "error nobody Unknown session nobody" }, m_events.Skip(1));
        }

        [Fact]
        public void PagesAreRequestedByNumberOrByName()
        {
            m_manager.Connect("gtn", "trader", "pw", "localhost", "7001", eExchange.GTN_Exchange);
            m_manager.Connect("om", "trader", "pw", "localhost", "7001", eExchange.OM_Exchange);
            m_manager.RequestPage("gtn", 100);
            // OM pages are requested by name, yet the page argument of the event is still a
            // number: 200 for BONDS.
            m_manager.RequestPageOM("om", "BONDS");
            m_manager.RequestPageOM("om", "NOPAGE");

            clsPage page = new clsPage();
            page.Initialize(m_events[0].Substring("page 100 ".Length));
            // Page 100 is 2 rows by 1 column and carries three instruments.
            Assert.Equal(new[] { 100, 2, 1 }, new[] { page.PageNumber, page.PageRows, page.PageColumns });
            Assert.Equal(new[] { "EUR 2Y", "EUR 5Y", "EUR 10Y" }, page._lstPagesInstruments.Select(i => i.InstrumentName));
            Assert.StartsWith("page 200 ", m_events[1]);
            Assert.Equal("error om Unknown page NOPAGE", m_events[2]);
        }

        [Fact]
        public void DisconnectMarksTheSessionNotConnected()
        {
            m_manager.Connect("gtn", "trader", "pw", "localhost", "7001", eExchange.GTN_Exchange);
            Assert.Equal(0, m_manager.Disconnect("gtn"));
            Assert.Equal(0, m_manager.LoginList()["gtn"].iConnected);
            // Disconnect returns 0 for a known alias and -1 for an unknown one.
            Assert.Equal(-1, m_manager.Disconnect("nobody"));
        }

        [Fact]
        public void RefreshSendsAgainOnlyWhatWasRequested()
        {
            m_manager.Connect("gtn", "trader", "pw", "localhost", "7001", eExchange.GTN_Exchange);
            m_manager.RequestIssueList("gtn", 263);
            m_manager.RequestPage("gtn", 300);
            // Clearing the log leaves only what the refresh itself produces.
            m_events.Clear();

            // The refresh resends the requested market as an update in mode 5, the merge mode,
            // followed by the requested page. Nothing that was not requested is sent.
            m_manager.RequestRefresh("gtn", 0, 0);
            Assert.Equal(2, m_events.Count);
            Assert.StartsWith("update 263 ", m_events[0]);
            Assert.Equal(5, new clsMarket(m_events[0].Substring("update 263 ".Length)).getUpdateMode());
            Assert.StartsWith("page 300 ", m_events[1]);
        }
    }
}
