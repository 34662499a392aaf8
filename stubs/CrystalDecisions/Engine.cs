// Stand-in for the Crystal Reports runtime (namespaces CrystalDecisions.CrystalReports.Engine,
// CrystalDecisions.Shared, CrystalDecisions.ReportSource): only the types and members SELLEZO's
// files use. No report engine: a report only keeps its formula texts and its data table.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.Shared
{
    public class ExportOptions { }

    public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport { }

    public class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A report: the formula fields set on it and the table given to SetDataSource.</summary>
    public class ReportDocument : Component
    {
        private DataDefinition _DataDefinition = new DataDefinition();
        public DataDefinition DataDefinition { get { return _DataDefinition; } }

        private ReportDefinition _ReportDefinition = new ReportDefinition();
        public ReportDefinition ReportDefinition { get { return _ReportDefinition; } }

        internal DataTable DataTable;

        public void SetDataSource(DataTable dataTable)
        {
            DataTable = dataTable;
        }
    }

    public class ReportClass : ReportDocument
    {
        private string _ResourceName;
        public virtual string ResourceName { get { return _ResourceName; } set { _ResourceName = value; } }
    }

    public class ReportDefinition
    {
        private Sections _Sections = new Sections();
        public Sections Sections { get { return _Sections; } }
    }

    /// <summary>No .rpt is read, so every index gives an empty section.</summary>
    public class Sections
    {
        public Section this[int index] { get { return new Section(); } }
    }

    public class Section { }

    public class DataDefinition
    {
        private FormulaFieldDefinitions _FormulaFields = new FormulaFieldDefinitions();
        public FormulaFieldDefinitions FormulaFields { get { return _FormulaFields; } }
    }

    /// <summary>Formula fields in the order first named; a name not yet seen is added.</summary>
    public class FormulaFieldDefinitions : List<FormulaFieldDefinition>
    {
        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition field = Find(f => f.Name == name);
                if (field == null)
                {
                    field = new FormulaFieldDefinition(name);
                    Add(field);
                }
                return field;
            }
        }
    }

    public class FormulaFieldDefinition
    {
        public FormulaFieldDefinition(string name) { _Name = name; }

        private string _Name;
        public string Name { get { return _Name; } }

        private string _Text = "";
        public string Text { get { return _Text; } set { _Text = value; } }
    }
}
