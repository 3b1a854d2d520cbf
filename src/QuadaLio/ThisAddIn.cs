/*
 * Hosts an Excel add-in: on startup it creates the connection manager, wires the ribbon's buttons
 * to forms and handlers, loads saved connections from the application-data folder and logs in
 * those marked for it. The market and page windows hand their chosen instruments and topics back
 * through PostToSheet, which writes RTD formulas into the sheet at the active cell. Alongside are
 * helpers that load template topics from XML and write files and daily error logs under the same
 * folder, plus plain data holders for page instruments and divisions. The logger is a lazily
 * created singleton whose level comes from an environment variable.
 */
using System;
using System.Text;
using System.IO;
using Microsoft.Office.Interop.Excel;
using System.Data;
using System.Collections.Generic;

namespace QuadaLio
{
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// The add-in that the host starts: it creates the connection manager and the ribbon, answers
    /// the ribbon's buttons and posts what the market and page windows choose into the sheet.
    /// </summary>
    public partial class ThisAddIn
    {
        /// <summary>
        /// ProgID of the service's RTD server, named first in every posted formula.
        /// </summary>
        public const string RTD_PROGID = "ZalleVik.EvvifenRtd";

        /// <summary>
        /// Excel, set by the host before ThisAddIn_Startup.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Application Application;

        /// <summary>
        /// Created in ThisAddIn_Startup from Application, so it is null until then;
        /// ThisAddIn_Shutdown calls Uninitialize on it.
        /// </summary>
        private ConnectMgr m_ConnectMgr;
        /// <summary>
        /// Built with the instance rather than in startup, so CreateRibbonExtensibilityObject can
        /// hand it out whenever the host asks.
        /// </summary>
        private Ribbon1 m_Ribbon = new Ribbon1();
        /// <summary>
        /// Passed to every connections form the ribbon opens, so those forms and the startup
        /// auto-login loop all work on this one loaded configuration.
        /// </summary>
        private clsConfigConnectionMgr m_ConfigConnectionMgr = new clsConfigConnectionMgr();

        public void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            // ConnectMgr takes the Application that the host has already set.
            m_ConnectMgr = new ConnectMgr(Application);
            // Each click opens a new modeless connections form.
            m_Ribbon.OnConnectdelegateEvent += () => new FrmConnections(m_ConfigConnectionMgr).Show();
            m_Ribbon.OnMarketdelegateEvent += OnMarket;
            m_Ribbon.OnPagedelegateEvent += OnPage;
            m_Ribbon.OnRefreshdelegateEvent += OnRefresh;
            m_Ribbon.OnAboutdelegateEvent += OnAbout;

            // This folder holds Connections.xml and the Logs subfolder used by clsApplicationLog
            // and clsUtility.WriteXML; CreateDirectory does nothing if it already exists.
            string strFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ICAPXL";
            Directory.CreateDirectory(strFolder);
            // Load has to run before the loop, which reads the connections it produced.
            m_ConfigConnectionMgr.Load(strFolder + @"\Connections.xml");
            foreach (clsConnection connection in m_ConfigConnectionMgr.getConfig().Connections)
            {
                // Only connections flagged AutoLogin are connected at startup, through the static
                // FrmConnections.Connect.
                if (connection.AutoLogin)
                {
                    FrmConnections.Connect(connection);
                }
            }
        }

        public void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            m_ConnectMgr.Uninitialize();
        }

        public Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return m_Ribbon;
        }

        private void OnMarket()
        {
            // Each click opens a new window whose post event lands in PostToSheet, the same target
            // the page window uses.
            FrmMarketView frm = new FrmMarketView();
            frm.PostMessagedelegateEvent += PostToSheet;
            frm.Show();
        }

        private void OnPage()
        {
            FrmPageView frm = new FrmPageView();
            frm.PostMessagePagedelegateEvent += PostToSheet;
            frm.Show();
        }

        private void OnRefresh()
        {
            foreach (KeyValuePair<string, LoginConnection> pair in m_ConnectMgr.LoginList())
            {
                // Only logins whose iConnected equals 1 get a refresh request, addressed by their
                // key in the login list.
                if (pair.Value.iConnected == 1)
                {
                    m_ConnectMgr.RequestRefresh(pair.Key, 0, 0);
                }
            }
        }

        private void OnAbout()
        {
            System.Reflection.AssemblyName name = typeof(ThisAddIn).Assembly.GetName();
            System.Windows.Forms.MessageBox.Show(name.Name + " " + name.Version, "About " + name.Name);
        }

        /// <summary>
        /// Writes the block at the active cell: a heading row of topic names ("Source" first when
        /// bPostSource), then one row per instrument, its source name first when bPostSource, then
        /// one RTD formula per topic.
        /// </summary>
        public void PostToSheet(List<clsExcelInstrument> mlst, string Alias, List<clsTopic> mlsttop, string PostType, bool bPostSource, eExchange eid)
        {
            try
            {
                Range cell = Application.ActiveCell;
                // With a source column the topics shift one column right; for 2 instruments, 3
                // topics and bPostSource the block is 3 rows by 4 columns, topics in relative
                // columns 1 to 3.
                int iFirstTopic = bPostSource ? 1 : 0;
                // Conditional formats over the whole block are cleared before any value is
                // written.
                cell.get_Resize(mlst.Count + 1, mlsttop.Count + iFirstTopic).FormatConditions.Delete();

                Range heading = cell.get_Resize(1, mlsttop.Count + iFirstTopic);
                heading.Interior.Color = 0x794E1F;   // RGB(31, 78, 121) as Excel packs it
                heading.Interior.Pattern = 1;        // xlSolid
                heading.Font.ThemeColor = 2;         // xlThemeColorLight1
                if (bPostSource)
                {
                    cell.Value2 = "Source";
                }
                for (int t = 0; t < mlsttop.Count; t++)
                {
                    cell.get_Offset(0, iFirstTopic + t).Value2 = mlsttop[t].Name;
                }

                for (int i = 0; i < mlst.Count; i++)
                {
                    clsExcelInstrument instr = mlst[i];
                    if (bPostSource)
                    {
                        cell.get_Offset(i + 1, 0).Value2 = instr.SourceName;
                    }
                    // Page instruments are addressed by page number, all others by market ID; this
                    // ID is the fourth string passed to RTD.
                    string strID = instr.IsPage ? instr.PageNumber : instr.MarketID;
                    for (int t = 0; t < mlsttop.Count; t++)
                    {
                        // With Alias "A" and PostType "P" a cell gets
                        // =RTD("ZalleVik.EvvifenRtd",,"A","P",id,instrument,position,topic); the
                        // empty second argument leaves RTD's server name blank.
                        cell.get_Offset(i + 1, iFirstTopic + t).Formula = String.Format("=RTD(\"{0}\",,\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\")",
                            RTD_PROGID, Alias, PostType, strID, instr.InstrumentID, instr.Position, mlsttop[t].Name);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged at Error level; cells written before it stay in the
                // sheet.
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " +
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
    }

    /// <summary>
    /// Loads a template configuration from XML and looks up the topic list of a named template.
    /// </summary>
    public class clsTemplateHelper
    {
        /// <summary>
        /// Starts as a fresh configuration and is replaced only by a successful Load.
        /// </summary>
        public clsTemplateConfiguration Config = new clsTemplateConfiguration();

        public clsTemplateConfiguration getConfig()
        {
            return Config;
        }

        public clsTemplateHelper()
        {

        }

        public clsTemplateHelper(string strFileName)
        {
            // The result of Load is dropped, so on failure Config stays the default.
            Load(strFileName);
        }

        public int Load(string strFileName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(clsTemplateConfiguration));
                using (TextReader reader = new StreamReader(strFileName))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are refused and no resolver is set, so the document cannot pull in
                    // external entities.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    XmlReader xmlReader = XmlReader.Create(reader, settings);
                    // The reader is closed on success and, leaving the using block, on an exception.
                    Config = (clsTemplateConfiguration)serializer.Deserialize(xmlReader);
                    reader.Close();
                    return 0;
                }
            }
            catch (Exception e)
            {
                // On failure the message goes to the console, -1 is returned and Config keeps its
                // previous value.
                Console.WriteLine("Deserialization Error: " + e.Message);
                return -1;
            }
        }

        public List<clsTopic> getTopics(String strTemplateName)
        {
            List<clsTemplate> m_arrTemplates = Config.Templates;

            foreach (clsTemplate objTemplate in m_arrTemplates)
            {
                // The first template whose Name matches exactly, case included, wins, and its own
                // list is returned, so changes to it change the configuration.
                if(objTemplate.Name == strTemplateName)
                {
                    return objTemplate.Topics;
               }
            }

            // An unknown name yields a new empty list rather than null.
            return new List<clsTopic>();
        }
    }

    public static class clsUtility
    {
        public static String GetCurrentDate()
        {
            StringBuilder dateString = new StringBuilder();
            try
            {

                char[] delimiterChars = { ' ', '.', ':', '\t' };
                string Current_Date;
                string[] words;
                int len, words_iterate;

                // Splitting the colon-separated date and joining the parts gives the eight digits
                // yyyyMMdd, which name the daily log file.
                Current_Date = DateTime.Now.ToString("yyyy:MM:dd");
                words = Current_Date.Split(delimiterChars);
                len = words.Length;
                if (len != 0)
                {
                    for (words_iterate = 0; words_iterate < len; words_iterate++)
                    {
                        dateString.Append(words[words_iterate]);
                    }
                }

                return Convert.ToString(dateString);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string getLogPath()
        {
            // The same Logs folder that LogErrors writes into.
            return Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\ICAPXL\Logs";
        }

        public static int WriteXML(string sFilename, string xml)
        {
            try
            {
                if (!Directory.Exists(getLogPath()))
                {
                    Directory.CreateDirectory(getLogPath());
                }

                string pathfile = getLogPath() + "\\" + sFilename;
                if (File.Exists(pathfile))
                {
                    // An existing file is deleted so its content is replaced, not appended to.
                    File.Delete(pathfile);
                }

                using (FileStream fs = File.Create(pathfile))
                {
                    // The text is written as UTF-8 bytes.
                    byte[] info = new UTF8Encoding(true).GetBytes(xml);
                    fs.Write(info, 0, info.Length);
                    // Flush(true) also asks the system to push the data to disk before the stream
                    // closes.
                    fs.Flush(true);
                    fs.Close();
                }

                return 0;
            }
            catch (Exception)
            {
                // Any I/O failure is reported only as -1.
                return -1;
            }
        }
    }

    /// <summary>
    /// Plain holder for one instrument of a page, exposing its fields through properties.
    /// </summary>
    public class clsPageInstrument
    {
        private int _iIssueType;
        private int _iIssueNumber;
        private long _lInstrumentID;
        private int _iInstrumentSetNumber;
        private String _sInstrumentName;
        private bool _bVisableFlag;

        public int IssueType
        {
            get
            {
                return _iIssueType;
            }
            set
            {
                _iIssueType = value;
            }
        }

        public int IssueNumber
        {
            get
            {
                return _iIssueNumber;
            }
            set
            {
                _iIssueNumber = value;
            }
        }

        public long InstrumentID
        {
            get
            {
                return _lInstrumentID;
            }

            set
            {
                _lInstrumentID = value;
            }
        }

        public int InstrumentSetNumber
        {
            get
            {
                return _iInstrumentSetNumber;
            }

            set
            {
                _iInstrumentSetNumber = value;
            }
        }

        public String InstrumentName
        {
            get
            {
                return _sInstrumentName;
            }

            set
            {
                _sInstrumentName = value;
            }
        }

        public bool VisableFlag
        {
            get
            {
                return _bVisableFlag;
            }

            set
            {
                _bVisableFlag = value;
            }
        }

        public clsPageInstrument()
        {
            // Defaults: hidden, name "NA" and every number 0.
            _bVisableFlag = false;
            _sInstrumentName = "NA";
            _iInstrumentSetNumber = 0;
            _lInstrumentID = 0;
            _iIssueNumber = 0;
            _iIssueType = 0;
        }

        public clsPageInstrument(long lInstrumentID, int iIssueType, int iIssueNumber, int iInstrumentSetNumber, String sInstrumentName, bool bVisableFlag)
        {
            _bVisableFlag = bVisableFlag;
            _sInstrumentName = sInstrumentName;
            _iInstrumentSetNumber = iInstrumentSetNumber;
            _lInstrumentID = lInstrumentID;
            _iIssueType = iIssueType;
            _iIssueNumber = iIssueNumber;
        }
    }

    /// <summary>
    /// A division with a name and its own dictionary of instruments keyed by full instrument ID.
    /// </summary>
    public class clsDivision
    {
    #region Fields (3)
        public long m_lDivision;
        public string m_strName;
        public long m_lInstrumentCount;
    #endregion
        public clsDivision()
        {
            // -1 and "NA" mark a division that has not been filled in.
            m_lDivision = -1;
            m_strName = "NA";
            m_lInstrumentCount = 0;
        }

        private Dictionary<long, clsInstrument> m_dictInstruments  = new Dictionary<long, clsInstrument>();
        /// <summary>
        /// Returns the live dictionary, not a copy.
        /// </summary>
        public Dictionary<long, clsInstrument> getInstruments()
        {
            return m_dictInstruments;
        }
    #region Methods (2)
        public long AddInstrument(string strDescription, long lngInstrumentID)
        {
            clsInstrument objInstrument = new clsInstrument();
            objInstrument.m_strDescription = strDescription;
            objInstrument.m_lngInstrumentID = lngInstrumentID;
            // The high 16 bits give the type and the low 16 the number; 0x00030005 gives type 3,
            // number 5, and bits above 31 are masked away.
            objInstrument.m_lngInstrumentType = ((lngInstrumentID >> 16) & 0xFFFF);
            objInstrument.m_lngInstrumentNumber = (lngInstrumentID & 0xFFFF);
            // A duplicate ID keeps the first entry; the count is returned either way, so it is
            // unchanged for a duplicate.
            if (m_dictInstruments.ContainsKey(lngInstrumentID) == false)
            {
                m_dictInstruments.Add(lngInstrumentID, objInstrument);
            }
            return m_dictInstruments.Count;
        }

        public bool RemoveInstrument(long lngInstrumentID)
        {
            // True only when an entry was actually removed.
            if (m_dictInstruments.ContainsKey(lngInstrumentID) == true)
            {
                m_dictInstruments.Remove(lngInstrumentID);
                return true;
            }
            return false;
        }
    #endregion Methods
    }

    /// <summary>
    /// Process-wide error logger, created on first use, that appends timestamped messages to a
    /// daily file.
    /// </summary>
    public sealed class clsApplicationLog
    {
        private static readonly Object syncLock = new Object();
        /// <summary>
        /// Static level, set by the constructor and 0 until then.
        /// </summary>
        private static int iEnvironment = 0;//0 Nolog is Deafult

        //this is to prevent initialization of the instance
        private clsApplicationLog()
        {
            try
            {
                // The machine-level variable is read first.
                String sValueEnv = Environment.GetEnvironmentVariable("DEBUGICAPXL", EnvironmentVariableTarget.Machine);
                // The user-level variable is read when the machine-level one is absent or empty.
                if (sValueEnv == null || sValueEnv.Length == 0)
                {
                    sValueEnv = Environment.GetEnvironmentVariable("DEBUGICAPXL", EnvironmentVariableTarget.User);
                    if (sValueEnv != null && sValueEnv.Length > 0)
                    {
                        iEnvironment = Int32.Parse(sValueEnv);
                    }
                }
                else
                {
                    // Int32.Parse throws on a non-number, and the empty catch then leaves the
                    // level at 0.
                    iEnvironment = Int32.Parse(sValueEnv);
                }
            }
            catch (Exception)
            {
            }
        }

        private static clsApplicationLog _instance=null; 
        
        /// <summary>
        /// Double-checked lock: the outer test skips locking once the instance exists, the inner
        /// one stops two threads from both creating it.
        /// </summary>
        public static clsApplicationLog GetApplicationLogManager()
        {
            if (_instance == null)
            {
                lock (syncLock)
                {
                    if (_instance == null)
                    {
                        _instance = new clsApplicationLog();
                    }
                }
            }

            return _instance; 
        }

        public void LogErrors(eLogLevel eLevel, String ErrorMessage)
        {
            try
            {
                if (eLevel == eLogLevel.None)
                {
                    return;
                }
                // Only levels whose numeric value is at or below the DEBUGICAPXL setting are
                // written, so with the default of 0 nothing but level 0 passes, and None is
                // rejected first.
                if ((int)eLevel > iEnvironment) //Check for the Environment
                {
                    return;
                }
                // One file per day, ICAPXL plus yyyyMMdd plus _ErrorLog.txt; the leading backslash
                // joins it to sPath.
                string sFilename = @"\ICAPXL" + clsUtility.GetCurrentDate() + "_ErrorLog.txt";
                StreamWriter LogStreamWriter;
                StringBuilder sbOutPut = new StringBuilder();
                StringBuilder sbWriteFile = new StringBuilder();
                String sPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\ICAPXL\Logs";

                if (!Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }

                // The same lock that guards creation serializes writers in this process.
                lock (syncLock)
                {
                    if (File.Exists(sPath + sFilename))
                    {
                        // Later entries of the day are appended in ASCII, which turns any
                        // non-ASCII character into '?'.
                        LogStreamWriter = new StreamWriter(sPath + sFilename, true, Encoding.ASCII);
                        // An entry is a 12-hour timestamp with AM/PM, a colon and the message; the
                        // extra line breaks leave a blank line between entries.
                        sbWriteFile.Append(DateTime.Now.ToString("yyyy:MM:dd hh:mm:ss:fff tt") + " : " + ErrorMessage);
                        sbWriteFile.Append("\n");
                        LogStreamWriter.Write(sbWriteFile.ToString());
                        LogStreamWriter.WriteLine();
                        LogStreamWriter.Close();
                    }
                    else
                    {
                        // The first entry of the day creates the file through CreateText, which
                        // writes UTF-8.
                        FileInfo NewFile = new FileInfo(sPath + sFilename);
                        StreamWriter newWriter = NewFile.CreateText();
                        sbOutPut.Append(DateTime.Now.ToString("yyyy:MM:dd hh:mm:ss:fff tt") + " : " + ErrorMessage);
                        sbOutPut.Append("\n");
                        newWriter.WriteLine(sbOutPut.ToString());
                        newWriter.WriteLine();
                        newWriter.Close();
                    }
                }
            }

            catch (Exception)
            {
                // Every logging error is swallowed, so callers never see an exception from here.
                return;
            }
        }
    }
}
