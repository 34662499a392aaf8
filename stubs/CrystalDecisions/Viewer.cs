// Stand-in for the Crystal Reports runtime (namespace CrystalDecisions.Windows.Forms): a viewer
// that shows the report it is given as plain text, its formula strings then its table rows.
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private TextBox txtReport = new TextBox();

        public CrystalReportViewer()
        {
            txtReport.Multiline = true;
            txtReport.ReadOnly = true;
            txtReport.ScrollBars = ScrollBars.Both;
            txtReport.WordWrap = false;
            txtReport.Dock = DockStyle.Fill;
            Controls.Add(txtReport);
        }

        private int _ActiveViewIndex;
        /// <summary>
        /// ActiveViewIndex, the display flags and the selection formulas are only stored. No
        /// toolbar, status bar or group tree is shown or hidden, and no row is filtered, unlike the
        /// Crystal Reports viewer, which acts on these settings.
        /// </summary>
        public int ActiveViewIndex { get { return _ActiveViewIndex; } set { _ActiveViewIndex = value; } }

        private bool _DisplayGroupTree;
        public bool DisplayGroupTree { get { return _DisplayGroupTree; } set { _DisplayGroupTree = value; } }

        private bool _DisplayStatusBar;
        public bool DisplayStatusBar { get { return _DisplayStatusBar; } set { _DisplayStatusBar = value; } }

        private bool _DisplayToolbar;
        public bool DisplayToolbar { get { return _DisplayToolbar; } set { _DisplayToolbar = value; } }

        private string _SelectionFormula;
        public string SelectionFormula { get { return _SelectionFormula; } set { _SelectionFormula = value; } }

        private bool _ShowGroupTreeButton;
        public bool ShowGroupTreeButton { get { return _ShowGroupTreeButton; } set { _ShowGroupTreeButton = value; } }

        private string _ViewTimeSelectionFormula;
        public string ViewTimeSelectionFormula { get { return _ViewTimeSelectionFormula; } set { _ViewTimeSelectionFormula = value; } }

        private bool _ShowPrintButton;
        public bool ShowPrintButton { get { return _ShowPrintButton; } set { _ShowPrintButton = value; } }

        private bool _ShowCloseButton;
        public bool ShowCloseButton { get { return _ShowCloseButton; } set { _ShowCloseButton = value; } }

        private object _ReportSource;
        /// <summary>Setting a ReportDocument shows its formula strings (quotes stripped) and its rows.</summary>
        public object ReportSource
        {
            get { return _ReportSource; }
            set
            {
                _ReportSource = value;
                StringBuilder text = new StringBuilder();
                ReportDocument report = value as ReportDocument;
                if (report != null)
                {
                    foreach (FormulaFieldDefinition field in report.DataDefinition.FormulaFields)
                        // A string literal: the outer quotes go, and a doubled quote stands for one.
                        text.AppendLine(field.Text.Substring(1, field.Text.Length - 2).Replace("''", "'"));
                    text.AppendLine();
                    if (report.DataTable != null)
                        foreach (DataRow row in report.DataTable.Rows)
                            text.AppendLine(String.Join("\t", row.ItemArray));
                }
                // The whole view is this plain text; no report pages are rendered.
                txtReport.Text = text.ToString();
            }
        }
    }
}
