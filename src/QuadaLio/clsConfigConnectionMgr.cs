/*
 * Keeps a list of connection settings in memory and stores it as XML through XmlSerializer in one
 * file. Load records the path, writes a default configuration if that file is missing, then
 * deserializes it and replaces Config as a whole. The parameterless Save writes back to that
 * recorded path, so Load must run first. AddConfig, RemoveConfig and UpdateConfig change
 * Config.Connections in memory only, matching entries by exact, case-sensitive Alias; nothing
 * reaches disk until Save is called. Every method reports through an integer code and writes
 * exception messages to the console instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace QuadaLio
{
    public class clsConfigConnectionMgr
    {
        /// <summary>
        /// Set to the file that was last passed to Load
        /// </summary>
        private string m_strCurrentPathAndFile;

        /// <summary>
        /// Returns the same instance as the public field, so a caller's changes to it are what Save
        /// later writes.
        /// </summary>
        public clsConnectionConfiguration getConfig()
        {
            return Config;
        }

       
        /// <summary>
        /// A successful Load puts a new object here, so references taken before that Load no longer
        /// reflect the manager's state.
        /// </summary>
        public clsConnectionConfiguration Config = new clsConnectionConfiguration();

        public clsConfigConnectionMgr()
        {

        }

        /// <summary>
        /// A failed Load is only reported on the console here, and the object still builds with the
        /// empty default Config.
        /// </summary>
        public clsConfigConnectionMgr(string strFileName)
        {
            this.Load(strFileName);
        }

        /// <summary>
        /// Loads the constitutent objects of this manager from the given 
        /// path and xml filename pair. If the file does not exist then 
        /// it will create a base class structure which can be modified 
        /// afterwards.
        /// </summary>
        /// <returns>Returns 0 on Successful Load, -1 on erro in reading and -2 when the file does not exist and was therefore not read</returns>
        public int Load(string strFileName)
        {
            // This has to be recorded first because the Save call below writes to this path.
            m_strCurrentPathAndFile = strFileName;

            try
            {
                //Checking if the file exists. If not then serializing a base class and closing stream
                if (!File.Exists(strFileName))
                {
                    // Writes the current Config, which is empty on a fresh manager, so the read
                    // below finds a file; if the write fails before the file is created, the
                    // second check returns -2.
                    this.Save();
                }

                if (File.Exists(strFileName))
                {
                    XmlSerializer currentSerializer = new XmlSerializer(typeof(clsConnectionConfiguration));
                    using (TextReader currentStream = new StreamReader(strFileName))
                    {
                        // Malformed XML throws before this assignment, so Config keeps its
                        // previous value and the method returns -1.
                        this.Config = (clsConnectionConfiguration)currentSerializer.Deserialize(currentStream);

                        currentStream.Close();
                        return 0;
                    }
                }
                else
                    return -2;
            }
            catch (Exception e)
            {
                Console.WriteLine("Deserialization Error: " + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Saves the current serializable subclasses to m_strCurrentPathAndFile
        /// </summary>
        public int Save()
        {
            // Returns -1 without writing when Load has never been called, for example after the
            // parameterless constructor.
            if (m_strCurrentPathAndFile != null)
            {
                if (m_strCurrentPathAndFile.Length > 0)
                    return this.Save(m_strCurrentPathAndFile);
                else
                    return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Saves the current serializable subclasses to the given path/file combination
        /// </summary>
        public int Save(string strFileName)
        {
            try
            {
                XmlSerializer currentSerializer = new XmlSerializer(typeof(clsConnectionConfiguration));
                // StreamWriter overwrites any existing file, so afterwards the file holds only the
                // current Config.
                using (TextWriter currentStream = new StreamWriter(strFileName))
                {
                    currentSerializer.Serialize(currentStream, Config);
                    currentStream.Close();
                    return 0;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Deserialization Error: " + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Returns 0 when the alias was new, 1 when an existing entry was replaced, and -1 when the
        /// alias exists and bReplace is false, or on an exception. A replaced entry is removed and
        /// the new one appended, so it moves to the end: with aliases A, B, C, replacing A gives B,
        /// C, A.
        /// </summary>
        public int AddConfig(clsConnection cConnection, bool bReplace)
        {
            bool found = false;
            int retVal;
            List<clsConnection> iConnections;
            int location = 0;

            try
            {
                iConnections = Config.Connections;
                foreach (clsConnection curConnection in iConnections)
                {
                    if (curConnection.Alias == cConnection.Alias)
                    {
                        found = true;
                        if (bReplace)
                        {
                            // The break right after this removal means the enumerator is never
                            // advanced over the changed list.
                            iConnections.RemoveAt(location);
                        }
                        else
                        {
                            return -1;
                        }

                        break;
                    }
                    location++;
                }

                // Runs both for a new alias and after a replacement removed the old entry.
                iConnections.Add(cConnection);

                if (found && bReplace)
                {
                    retVal = 1;
                }
                else
                {
                    retVal = 0;
                }
             }
             catch (Exception e)
             {
                 Console.WriteLine("Deserialization Error: " + e.Message);
                 retVal = -1;
             }

            return retVal;
        }

        /// <summary>
        /// Removes only the first entry whose alias matches; returns 1 when something was removed
        /// and -1 when nothing matched or an error occurred.
        /// </summary>
        public int RemoveConfig(string sAlias)
        {
            bool found = false;
            int retVal;
            List<clsConnection> iConnections;
            int location = 0;

            try
            {
                iConnections = Config.Connections;
                foreach (clsConnection curConnection in iConnections)
                {
                    if (curConnection.Alias == sAlias)
                    {
                        found = true;
                        iConnections.RemoveAt(location);
                        break;
                    }
                    location++;
                }

                if(found)
                {
                    retVal = 1;
                }
                else
                {
                    retVal = -1;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("RemoveConfig Error: " + e.Message);
                retVal = -1;
            }

            return retVal;
        }

        /// <summary>
        /// Unlike AddConfig with bReplace, this swaps the entry in place so its position is kept,
        /// and it never adds: an unknown alias returns -1.
        /// </summary>
        public int UpdateConfig(clsConnection cConnection)
        {
            bool found = false;
            int retVal;
            List<clsConnection> iConnections;
            int location = 0;

            try
            {
                iConnections = Config.Connections;
                foreach (clsConnection curConnection in iConnections)
                {
                    if (curConnection.Alias == cConnection.Alias)
                    {
                        found = true;
                        iConnections[location] = cConnection;
                        break;
                    }
                    location++;
                }

                if (found)
                {
                    retVal = 1;
                }
                else
                {
                    retVal = -1;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("UpdateConfig Error: " + e.Message);
                retVal = -1;
            }

            return retVal;
        }
    }
}
