/*
 * Keeps one process-wide map from market id to market object, reached through GetMarketManager.
 * UpdateMarket adds a market the first time its id is seen, and after that it either replaces the
 * stored market or merges divisions into it, according to the incoming market's update mode;
 * getMarket reads an entry back.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace QuadaLio
{
   public sealed class clsMarketMgr
   {
      private Dictionary<long, clsMarket> m_dictMarkets = new Dictionary<long, clsMarket>();

      /// <summary>
      /// On a miss, cMarket is left as the caller passed it and false is returned.
      /// </summary>
      public Boolean getMarket(ref clsMarket cMarket, long lmarketId)
      {
         try
         {
            if (m_dictMarkets.ContainsKey(lmarketId))
            {
               cMarket = m_dictMarkets[lmarketId];
               return true;
            }
            return false;
         }
         catch (Exception ex)
         {
            return false;
         }
      }
      private static clsMarketMgr _instance;
      private static object syncLock = new object();

      public static clsMarketMgr GetMarketManager()
      {
      
         // The outer check skips the lock once the instance exists; the inner check is needed
         // because another thread may have created the instance while this one waited for the
         // lock.
         if (_instance == null)
         {
            lock (syncLock)
            {
               if (_instance == null)
                  _instance = new clsMarketMgr();
            }
         }

         return _instance;
      }

      public Boolean UpdateMarket(long lmarketId, clsMarket cMarket)
      {
         try
         {
            if (m_dictMarkets.ContainsKey(lmarketId))
            {
               // Mode 0 swaps in the whole new market object.
               if (cMarket.getUpdateMode() == 0)
               {
                  m_dictMarkets.Remove(lmarketId);
                  m_dictMarkets.Add(lmarketId, cMarket);
                  return true;
               }
               else if (cMarket.getUpdateMode() == 5) //Clear and Refresh..
               {
                  SortedDictionary<String, clsDivision> divisions = cMarket.getDivisions();
                  foreach (KeyValuePair<String, clsDivision> divItr in divisions)
                  {

                     // Divisions are matched by their m_strName, not by the key they sit under in
                     // the incoming map, and each one replaces a same-named division or is added.
                     // The stored market object is kept, and control then reaches return false, as
                     // it does for any mode other than 0 or 5.
                     if (m_dictMarkets[lmarketId].getDivisions().ContainsKey(divItr.Value.m_strName))
                     {
                        m_dictMarkets[lmarketId].RemoveDivision(divItr.Value.m_strName);
                        m_dictMarkets[lmarketId].AddDivision(divItr.Value.m_strName, divItr.Value);
                     }
                     else
                     {
                        m_dictMarkets[lmarketId].AddDivision(divItr.Value.m_strName, divItr.Value);
                     }
                  }
               }



            }
            else
            {
               m_dictMarkets.Add(lmarketId, cMarket);
               return true;
            }
            return false;
         }
         catch (Exception ex)
         {
            return false;
         }
      }

      public void Print(long lMarketId)
      {
         if (m_dictMarkets.ContainsKey(lMarketId))
         {
            SortedDictionary<String, clsDivision> divisions = m_dictMarkets[lMarketId].getDivisions();
            foreach (KeyValuePair<String, clsDivision> divItem in divisions )
            {
               Dictionary<long, clsInstrument> instruments = divItem.Value.getInstruments();
               foreach (KeyValuePair<long, clsInstrument> insItem in instruments)
               {
               }
            }
         }

      }
   }

}
