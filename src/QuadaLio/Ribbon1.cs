/*
 * Supplies Office with the ribbon layout, read from an embedded resource, and turns each ribbon
 * button callback into a parameterless event that other code subscribes to. Office calls
 * GetCustomUI to get the XML and Ribbon_Load once the ribbon is built, and the button callbacks
 * then raise the matching event if any handler is attached.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace QuadaLio
{
    /// <summary>
    /// ComVisible lets Office reach this object and its callbacks through COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Ribbon1 : Office.IRibbonExtensibility
    {
        public delegate void OnConnect();
        public delegate void OnMarket();
        public delegate void OnPage();
        public delegate void OnRefresh();
        public delegate void OnAbout();

        public event OnConnect OnConnectdelegateEvent;
        public event OnMarket OnMarketdelegateEvent;
        public event OnPage OnPagedelegateEvent;
        public event OnRefresh OnRefreshdelegateEvent;
        public event OnAbout OnAboutdelegateEvent;

        public Ribbon1()
        {
        }

        public string GetCustomUI(string ribbonID)
        {
            return GetResourceText("DOTNETExcelAddIn.Ribbon1.xml");
        }

        /// <summary>
        /// The control argument is not read, so every control wired to this callback raises the
        /// same event, and the null check skips raising it when nothing has subscribed, which would
        /// otherwise throw.
        /// </summary>
        public void OnConnectionsButton(Office.IRibbonControl control)
        {
            if( OnConnectdelegateEvent != null )
                OnConnectdelegateEvent();

            return;
        }

        public void OnMarketButton(Office.IRibbonControl control)
        {
            if (OnMarketdelegateEvent != null)
                OnMarketdelegateEvent();
            return;
        }

        public void OnPageButton(Office.IRibbonControl control)
        {
            if (OnPagedelegateEvent != null)
                OnPagedelegateEvent();
            return;
        }

        public void OnRefreshButton(Office.IRibbonControl control)
        {
            if (OnRefreshdelegateEvent != null)
                OnRefreshdelegateEvent();
            return;
        }

        public void OnAboutButton(Office.IRibbonControl control)
        {
            if (OnAboutdelegateEvent != null)
                OnAboutdelegateEvent();
            return;
        }

        private Office.IRibbonUI ribbon;

        public void Ribbon_Load(Office.IRibbonUI ribbonUI)
        {
            // Keeps the IRibbonUI that Office passes in, the object Office offers for asking it to
            // refresh ribbon controls later.
            this.ribbon = ribbonUI;
        }

        /// <summary>
        /// Compares the given name case-insensitively with each embedded resource name in the
        /// assembly and returns the whole text of the first match, or null when none matches.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (System.IO.StreamReader resourceReader = new System.IO.StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
    }
}
