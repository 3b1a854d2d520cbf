/*
 * Keeps one shared registry of clsPage objects keyed by page name, reached through GetPageManager.
 * The instance is created on first call, with a second check inside the lock so racing first
 * callers still get one object. The other methods look up, insert or replace, and remove entries
 * in that dictionary; a null name makes the lookup throw, and each method returns false for it.
 */
using System;
using System.Collections.Generic;

namespace QuadaLio
{
    public sealed class clsPageMgr
    {
        /// <summary>
        /// Default comparer, so names match case-sensitively: "Home" and "home" are two pages.
        /// </summary>
        private Dictionary<string, clsPage> m_dictPages = new Dictionary<string, clsPage>();

        private static clsPageMgr _instance = null;
        private static object syncLock = new Object();

        public static clsPageMgr GetPageManager()
        {
          if (_instance == null)
          {
              lock (syncLock)
              {
                  if (_instance == null)
                      _instance = new clsPageMgr();
              }
          }

          return _instance;
        }

        /// <summary>
        /// cPage is assigned only on a hit; on a miss the caller's reference is left unchanged.
        /// </summary>
        public bool getPage(ref clsPage cPage, string spage)
        {
            try
            {
                if (m_dictPages.ContainsKey(spage) == true)
                {
                    cPage=m_dictPages[spage];
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when it replaced an existing page, false when the name was new or null.
        /// </summary>
        public bool AddPage(clsPage cPage, string spage)
        {
            try
            {
                if(m_dictPages.ContainsKey(spage)==true)
                {
                    m_dictPages[spage]=cPage;
                    return true;
                }
                else
                {
                    m_dictPages.Add(spage, cPage);
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        public bool RemovePage(string spage)
        {
        try
            {
                if (m_dictPages.ContainsKey(spage) == true)
                {
                    m_dictPages.Remove(spage);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool IfExists(string spage)
        {
            try
            {
                if (m_dictPages.ContainsKey(spage) == true)
                    return true;
            }
            catch (Exception ex)
            {
                return false;
            }

            return false;
        }
    }
}
