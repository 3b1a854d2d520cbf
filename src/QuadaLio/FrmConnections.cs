using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace QuadaLio
{
    /// <summary>
    /// Keeps the saved connections (one clsConfigConnectionMgr, saved after each change) and
    /// connects and disconnects them through ConnectMgr; the State column follows the service.
    /// </summary>
    public partial class FrmConnections : Form
    {
        private clsConfigConnectionMgr m_ConfigConnectionMgr;
        private BindingSource m_bindingSource = new BindingSource();

        public FrmConnections(clsConfigConnectionMgr configConnectionMgr)
        {
            InitializeComponent();
            m_ConfigConnectionMgr = configConnectionMgr;
            m_bindingSource.DataSource = m_ConfigConnectionMgr.getConfig().Connections;
            dataGridViewConnections.DataSource = m_bindingSource;
            comboBoxType.SelectedIndex = 0;
        }

        /// <summary>
        /// Connects a saved connection; its type "1" or "2" is the eExchange GTN or OM.
        /// </summary>
        public static int Connect(clsConnection connection)
        {
            return ConnectMgr.GetConnectManager().Connect(connection.Alias, connection.UserId, connection.Password,
                connection.Host, connection.Port, (eExchange)Convert.ToInt32(connection.ExchangeType));
        }

        private void FrmConnections_Shown(object sender, EventArgs e)
        {
            // Removed again in FormClosed, so the connect manager stops calling into a closed form.
            ConnectMgr.GetConnectManager().OnLoginReceived += FrmConnections_OnLogin;
            ConnectMgr.GetConnectManager().OnDisconnectReceived += FrmConnections_OnDisconnect;
            ConnectMgr.GetConnectManager().OnErrorReceived += FrmConnections_OnError;
            foreach (KeyValuePair<string, LoginConnection> pair in ConnectMgr.GetConnectManager().LoginList())
            {
                if (pair.Value.iConnected == 1)
                {
                    SetState(pair.Key, "Connected");
                }
            }
        }

        private void FrmConnections_FormClosed(object sender, FormClosedEventArgs e)
        {
            ConnectMgr.GetConnectManager().OnLoginReceived -= FrmConnections_OnLogin;
            ConnectMgr.GetConnectManager().OnDisconnectReceived -= FrmConnections_OnDisconnect;
            ConnectMgr.GetConnectManager().OnErrorReceived -= FrmConnections_OnError;
        }

        private void FrmConnections_OnLogin(string Msg, int Mode, int MsgType, int Status, string bstrSessionName, string sxml, int Reserved)
        {
            SetState(bstrSessionName, "Connected");
        }

        private void FrmConnections_OnDisconnect(string Msg, string _alias, int reserved)
        {
            SetState(_alias, "Not Connected");
        }

        private void FrmConnections_OnError(string _alias, int _ierr, string _mess, int reserved)
        {
            SetState(_alias, _mess);
        }

        private void SetState(string sAlias, string sState)
        {
            foreach (clsConnection connection in m_ConfigConnectionMgr.getConfig().Connections)
            {
                if (connection.Alias == sAlias)
                {
                    connection.connectionstate = sState;
                }
            }
            m_bindingSource.ResetBindings(false);
            WriteToListBox(sAlias + ": " + sState);
        }

        /// <summary>
        /// The saved connection of the selected row, or null.
        /// </summary>
        private clsConnection Selected()
        {
            return m_bindingSource.Current as clsConnection;
        }

        private clsConnection FromFields()
        {
            clsConnection connection = new clsConnection();
            connection.Alias = textBoxAlias.Text.Trim();
            connection.UserId = textBoxUser.Text;
            connection.Password = textBoxPassword.Text;
            connection.Host = textBoxHost.Text;
            connection.Port = textBoxPort.Text;
            connection.ExchangeType = comboBoxType.SelectedIndex == 1 ? "2" : "1";
            connection.AutoLogin = checkBoxAutoLogin.Checked;
            return connection;
        }

        private void dataGridViewConnections_SelectionChanged(object sender, EventArgs e)
        {
            clsConnection connection = Selected();
            if (connection == null)
                return;
            textBoxAlias.Text = connection.Alias;
            textBoxUser.Text = connection.UserId;
            textBoxPassword.Text = connection.Password;
            textBoxHost.Text = connection.Host;
            textBoxPort.Text = connection.Port;
            comboBoxType.SelectedIndex = connection.ExchangeType == "2" ? 1 : 0;
            checkBoxAutoLogin.Checked = connection.AutoLogin;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            clsConnection connection = FromFields();
            if (m_ConfigConnectionMgr.AddConfig(connection, false) != 0)
            {
                WriteToListBox("Alias '" + connection.Alias + "' exists already");
                return;
            }
            Saved("Added " + connection.Alias);
            m_bindingSource.Position = m_bindingSource.IndexOf(connection);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            clsConnection connection = FromFields();
            clsConnection old = Selected();
            if (old != null && old.Alias == connection.Alias)
            {
                connection.connectionstate = old.connectionstate;
            }
            if (m_ConfigConnectionMgr.UpdateConfig(connection) == 1)
            {
                Saved("Updated " + connection.Alias);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            clsConnection connection = Selected();
            if (connection != null && m_ConfigConnectionMgr.RemoveConfig(connection.Alias) == 1)
            {
                ConnectMgr.GetConnectManager().RemoveConnection(connection.Alias);
                Saved("Removed " + connection.Alias);
            }
        }

        private void Saved(string sMessage)
        {
            m_ConfigConnectionMgr.Save();
            m_bindingSource.ResetBindings(false);
            WriteToListBox(sMessage);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                clsConnection connection = Selected();
                if (connection != null)
                {
                    WriteToListBox("Connecting " + connection.Alias);
                    Connect(connection);
                }
            }
            catch (Exception ex)
            {
                clsApplicationLog.GetApplicationLogManager().LogErrors(eLogLevel.Error, ex.Message + " " + ex.Source + " " + MethodBase.GetCurrentMethod().Name);
            }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            clsConnection connection = Selected();
            if (connection != null)
            {
                ConnectMgr.GetConnectManager().Disconnect(connection.Alias);
            }
        }

        private void WriteToListBox(string stext)
        {
            listBox1.Items.Add(stext);
            listBox1.TopIndex = listBox1.Items.Count - 1;
        }
    }
}
