// Stand-in for Excel, the host program, which is not rebuilt: it loads the add-in, shows the
// ribbon's buttons (each invokes its onAction callback by name, as Office does) and a grid that
// is the active sheet. Sheet and Cells answer the Excel interfaces that the add-in calls.
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using System.Xml;
using QuadaLio;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace ExcelHost
{
    public class HostForm : Form, Office.IRibbonControl, Office.IRibbonUI
    {
        public readonly DataGridView Grid = new DataGridView();
        public readonly FlowLayoutPanel Ribbon = new FlowLayoutPanel();
        public readonly ThisAddIn AddIn = new ThisAddIn();

        [STAThread]
        static void Main()
        {
            Application.Run(new HostForm());
        }

        public HostForm()
        {
            Text = "Book1 - Excel";
            ClientSize = new Size(900, 500);
            Grid.Dock = DockStyle.Fill;
            Grid.AllowUserToAddRows = false;
            Grid.ColumnCount = 10;
            for (int c = 0; c < Grid.ColumnCount; c++)
                Grid.Columns[c].HeaderText = ((char)('A' + c)).ToString();
            Grid.RowCount = 30;
            Ribbon.Dock = DockStyle.Top;
            Ribbon.Height = 40;
            Controls.Add(Grid);
            Controls.Add(Ribbon);

            AddIn.Application = new Sheet(Grid);
            AddIn.ThisAddIn_Startup(this, EventArgs.Empty);
            object ribbon = typeof(ThisAddIn).GetMethod("CreateRibbonExtensibilityObject").Invoke(AddIn, null);
            XmlDocument ui = new XmlDocument();
            ui.LoadXml((string)ribbon.GetType().GetMethod("GetCustomUI").Invoke(ribbon, new object[] { "Microsoft.Excel.Workbook" }));
            ribbon.GetType().GetMethod(ui.DocumentElement.GetAttribute("onLoad")).Invoke(ribbon, new object[] { this });
            foreach (XmlElement button in ui.GetElementsByTagName("button"))
            {
                string onAction = button.GetAttribute("onAction");
                Button b = new Button { Text = button.GetAttribute("label"), AutoSize = true };
                b.Click += (s, e) => ribbon.GetType().GetMethod(onAction).Invoke(ribbon, new object[] { this });
                Ribbon.Controls.Add(b);
            }
            FormClosed += (s, e) => AddIn.ThisAddIn_Shutdown(this, EventArgs.Empty);
        }
    }

    /// <summary>The application: its active cell is the grid's current cell.</summary>
    public class Sheet : Excel.Application
    {
        readonly DataGridView m_grid;

        public Sheet(DataGridView grid)
        {
            m_grid = grid;
        }

        public Excel.Range ActiveCell
        {
            get
            {
                DataGridViewCell cell = m_grid.CurrentCell ?? m_grid[0, 0];
                return (Excel.Range)Dispatch.For(typeof(Excel.Range), new Cells(m_grid, cell.RowIndex, cell.ColumnIndex, 1, 1));
            }
        }
    }

    /// <summary>
    /// Answers an Excel interface by member name, as Excel answers IDispatch calls: the add-in
    /// declares Font, Interior and FormatConditions as embedded interop types, which no other
    /// assembly can implement, so each call goes to the target's member of the same name.
    /// </summary>
    public class Dispatch : RealProxy
    {
        readonly object m_target;

        Dispatch(Type type, object target) : base(type)
        {
            m_target = target;
        }

        public static object For(Type type, object target)
        {
            return new Dispatch(type, target).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
            object result = m_target.GetType().GetMethod(call.MethodName).Invoke(m_target, call.Args);
            if (result != null && !returnType.IsInstanceOfType(result))
                result = For(returnType, result);
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>A block of grid cells; a value or formula shows as its text, Interior.Color as the back colour.</summary>
    public class Cells
    {
        readonly DataGridView m_grid;
        readonly int m_row, m_col, m_rows, m_cols;

        public Cells(DataGridView grid, int row, int col, int rows, int cols)
        {
            m_grid = grid;
            m_row = row;
            m_col = col;
            m_rows = rows;
            m_cols = cols;
            if (m_grid.RowCount < row + rows)
                m_grid.RowCount = row + rows;
            while (m_grid.ColumnCount < col + cols)
                m_grid.Columns.Add("", ((char)('A' + m_grid.ColumnCount)).ToString());
        }

        public Cells get_Offset(object RowOffset, object ColumnOffset)
        {
            return new Cells(m_grid, m_row + Convert.ToInt32(RowOffset), m_col + Convert.ToInt32(ColumnOffset), m_rows, m_cols);
        }

        public Cells get_Resize(object RowSize, object ColumnSize)
        {
            return new Cells(m_grid, m_row, m_col, Convert.ToInt32(RowSize), Convert.ToInt32(ColumnSize));
        }

        public object Formula { get { return Value2; } set { Value2 = value; } }

        public object Value2
        {
            get { return m_grid[m_col, m_row].Value; }
            set { ForEach(cell => cell.Value = value); }
        }

        /// <summary>Font, Interior and FormatConditions of the block are the block itself.</summary>
        public Cells Font { get { return this; } }
        public Cells Interior { get { return this; } }
        public Cells FormatConditions { get { return this; } }

        /// <summary>Excel's packed colour: red + green * 256 + blue * 65536.</summary>
        public object Color
        {
            get { return ColorTranslator.ToOle(m_grid[m_col, m_row].Style.BackColor); }
            set { ForEach(cell => cell.Style.BackColor = ColorTranslator.FromOle(Convert.ToInt32(value))); }
        }

        public object Pattern { get; set; }
        public object ThemeColor { get; set; }

        /// <summary>The sheet keeps no conditional formats, so there is none to delete.</summary>
        public void Delete()
        {
        }

        void ForEach(Action<DataGridViewCell> action)
        {
            for (int r = m_row; r < m_row + m_rows; r++)
                for (int c = m_col; c < m_col + m_cols; c++)
                    action(m_grid[c, r]);
        }
    }
}
