using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.UI;

namespace Pelvirel.Valvestar.UI
{
	partial class UserControlCleanConnection : UserControl, IConnectionView
	{
		#region Xceed objects
        private Xceed.Grid.GridControl gridControlCleanConnection;
        private Xceed.Grid.Column column42;
        private Xceed.Grid.Column columnValues;
        private Xceed.Grid.DataRow dataRow9;
        private Xceed.Grid.DataCell dataCell32;
        private Xceed.Grid.DataCell dataCell33;
        private Xceed.Grid.ValueRow valueRow43;
        private Xceed.Grid.ValueCell valueCell25;
        private Xceed.Grid.ValueCell cellCleanStandard;
        private Xceed.Grid.ValueRow valueRow3;
        private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
        private Xceed.Grid.ValueCell cellCleanDesignation;
        private Xceed.Grid.ValueRow valueRow44;
        private Xceed.Grid.ValueCell valueCell124;
        private Xceed.Grid.ValueCell cellCleanDN;
        private Xceed.Grid.ValueRow valueRow45;
        private Xceed.Grid.ValueCell valueCell127;
        private Xceed.Grid.ValueCell cellCleanPN;
		#endregion
		private Xceed.Grid.ValueCell cellvalueRow43column1;
        private Xceed.Grid.ValueCell cellvalueRow3column1;
        private Xceed.Grid.ValueCell cellvalueRow44column1;
        private Xceed.Grid.ValueCell cellvalueRow45column1;
		private Pelvirel.Valvestar.Core.DAL.Connections.DataSetConnections dataSetConnections1;
		private IContainer components;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellCleanInformation;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell cellCleanCode;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.GroupByRow captionRow;
		private Xceed.Grid.Column column1;
        private Xceed.Grid.DataCell celldataRow9column1;

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gridControlCleanConnection = new Xceed.Grid.GridControl();
            this.column42 = new Xceed.Grid.Column();
            this.columnValues = new Xceed.Grid.Column();
            this.column1 = new Xceed.Grid.Column();
            this.dataRow9 = new Xceed.Grid.DataRow();
            this.dataCell32 = new Xceed.Grid.DataCell();
            this.dataCell33 = new Xceed.Grid.DataCell();
            this.celldataRow9column1 = new Xceed.Grid.DataCell();
            this.captionRow = new Xceed.Grid.GroupByRow();
            this.valueRow43 = new Xceed.Grid.ValueRow();
            this.valueCell25 = new Xceed.Grid.ValueCell();
            this.cellCleanStandard = new Xceed.Grid.ValueCell();
            this.cellvalueRow43column1 = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
            this.cellCleanDesignation = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
            this.valueRow44 = new Xceed.Grid.ValueRow();
            this.valueCell124 = new Xceed.Grid.ValueCell();
            this.cellCleanDN = new Xceed.Grid.ValueCell();
            this.cellvalueRow44column1 = new Xceed.Grid.ValueCell();
            this.valueRow45 = new Xceed.Grid.ValueRow();
            this.valueCell127 = new Xceed.Grid.ValueCell();
            this.cellCleanPN = new Xceed.Grid.ValueCell();
            this.cellvalueRow45column1 = new Xceed.Grid.ValueCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
            this.cellCleanInformation = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.dataSetConnections1 = new Pelvirel.Valvestar.Core.DAL.Connections.DataSetConnections();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
            this.cellCleanCode = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCleanConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetConnections1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlCleanConnection
            // 
            this.gridControlCleanConnection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlCleanConnection.Columns.Add(this.column42);
            this.gridControlCleanConnection.Columns.Add(this.columnValues);
            this.gridControlCleanConnection.Columns.Add(this.column1);
            this.gridControlCleanConnection.DataRowTemplate = this.dataRow9;
            this.gridControlCleanConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCleanConnection.HeaderRows.Add(this.captionRow);
            this.gridControlCleanConnection.HeaderRows.Add(this.valueRow43);
            this.gridControlCleanConnection.HeaderRows.Add(this.valueRow3);
            this.gridControlCleanConnection.HeaderRows.Add(this.valueRow44);
            this.gridControlCleanConnection.HeaderRows.Add(this.valueRow2);
            this.gridControlCleanConnection.HeaderRows.Add(this.valueRow45);
            this.gridControlCleanConnection.HeaderRows.Add(this.valueRow1);
            this.gridControlCleanConnection.Location = new System.Drawing.Point(0, 0);
            this.gridControlCleanConnection.Name = "gridControlCleanConnection";
            this.gridControlCleanConnection.RowSelectorPane.Visible = false;
            this.gridControlCleanConnection.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            this.gridControlCleanConnection.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlCleanConnection.ShowTreeLines = false;
            this.gridControlCleanConnection.SideMargin.Visible = false;
            this.gridControlCleanConnection.Size = new System.Drawing.Size(385, 154);
            this.gridControlCleanConnection.TabIndex = 65;
            this.gridControlCleanConnection.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            this.gridControlCleanConnection.Resize += new System.EventHandler(this.UserControlCleanConnection_Resize);
            // 
            // column42
            // 
            this.column42.BackColor = System.Drawing.SystemColors.Window;
            this.column42.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column42.ReadOnly = true;
            this.column42.SortDirection = Xceed.Grid.SortDirection.None;
            this.column42.VisibleIndex = 1;
            this.column42.Width = 134;
            this.column42.Initialize("Field name", typeof(string));
            // 
            // columnValues
            // 
            this.columnValues.BackColor = System.Drawing.SystemColors.Window;
            this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
            this.columnValues.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnValues.VisibleIndex = 2;
            this.columnValues.Width = 230;
            this.columnValues.Initialize("Field value", typeof(string));
            // 
            // column1
            // 
            this.column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column1.VisibleIndex = 0;
            this.column1.Width = 40;
            this.column1.Initialize("column1", typeof(string));
            // 
            // dataRow9
            // 
            this.dataRow9.Cells.Add(this.dataCell32);
            this.dataRow9.Cells.Add(this.dataCell33);
            this.dataRow9.Cells.Add(this.celldataRow9column1);
            // 
            // dataCell32
            // 
            this.dataCell32.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell32.Initialize("Field name");
            // 
            // dataCell33
            // 
            this.dataCell33.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.dataCell33.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell33.Initialize("Field value");
            // 
            // celldataRow9column1
            // 
            this.celldataRow9column1.Initialize("column1");
            // 
            // captionRow
            // 
            this.captionRow.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.captionRow.CellBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.captionRow.CellForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.captionRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.captionRow.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.captionRow.Height = 22;
            this.captionRow.NoGroupText = "Inlet connection";
            this.captionRow.RowSelector.Visible = false;
            this.captionRow.Tag = "captionRow";
            // 
            // valueRow43
            // 
            this.valueRow43.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow43.Cells.Add(this.valueCell25);
            this.valueRow43.Cells.Add(this.cellCleanStandard);
            this.valueRow43.Cells.Add(this.cellvalueRow43column1);
            this.valueRow43.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow43.Height = 22;
            // 
            // valueCell25
            // 
            this.valueCell25.CanBeCurrent = false;
            this.valueCell25.ReadOnly = true;
            this.valueCell25.Value = "Pipe standard";
            this.valueCell25.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell25.Initialize("Field name");
            // 
            // cellCleanStandard
            // 
            this.cellCleanStandard.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCleanStandard.ReadOnly = true;
            this.cellCleanStandard.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCleanStandard.Initialize("Field value");
            // 
            // cellvalueRow43column1
            // 
            this.cellvalueRow43column1.CanBeCurrent = false;
            this.cellvalueRow43column1.Initialize("column1");
            // 
            // valueRow3
            // 
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
            this.valueRow3.Cells.Add(this.cellCleanDesignation);
            this.valueRow3.Cells.Add(this.cellvalueRow3column1);
            this.valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow3.Height = 22;
            // 
            // cellvalueRow3Fieldname
            // 
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.ReadOnly = true;
            this.cellvalueRow3Fieldname.Value = "Designation";
            this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3Fieldname.Initialize("Field name");
            // 
            // cellCleanDesignation
            // 
            this.cellCleanDesignation.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCleanDesignation.ReadOnly = true;
            this.cellCleanDesignation.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCleanDesignation.Initialize("Field value");
            // 
            // cellvalueRow3column1
            // 
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.Initialize("column1");
            // 
            // valueRow44
            // 
            this.valueRow44.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow44.Cells.Add(this.valueCell124);
            this.valueRow44.Cells.Add(this.cellCleanDN);
            this.valueRow44.Cells.Add(this.cellvalueRow44column1);
            this.valueRow44.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow44.Height = 22;
            // 
            // valueCell124
            // 
            this.valueCell124.CanBeCurrent = false;
            this.valueCell124.ReadOnly = true;
            this.valueCell124.Value = "DN / NPS";
            this.valueCell124.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell124.Initialize("Field name");
            // 
            // cellCleanDN
            // 
            this.cellCleanDN.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCleanDN.ReadOnly = true;
            this.cellCleanDN.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCleanDN.Initialize("Field value");
            // 
            // cellvalueRow44column1
            // 
            this.cellvalueRow44column1.CanBeCurrent = false;
            this.cellvalueRow44column1.Initialize("column1");
            // 
            // valueRow45
            // 
            this.valueRow45.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow45.Cells.Add(this.valueCell127);
            this.valueRow45.Cells.Add(this.cellCleanPN);
            this.valueRow45.Cells.Add(this.cellvalueRow45column1);
            this.valueRow45.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow45.Height = 22;
            // 
            // valueCell127
            // 
            this.valueCell127.CanBeCurrent = false;
            this.valueCell127.ReadOnly = false;
            this.valueCell127.Value = "PN / PR";
            this.valueCell127.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell127.Initialize("Field name");
            // 
            // cellCleanPN
            // 
            this.cellCleanPN.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCleanPN.ReadOnly = true;
            this.cellCleanPN.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCleanPN.Initialize("Field value");
            // 
            // cellvalueRow45column1
            // 
            this.cellvalueRow45column1.CanBeCurrent = false;
            this.cellvalueRow45column1.Initialize("column1");
            // 
            // valueRow1
            // 
            this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
            this.valueRow1.Cells.Add(this.cellCleanInformation);
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Height = 22;
            // 
            // cellvalueRow1Fieldname
            // 
            this.cellvalueRow1Fieldname.CanBeCurrent = false;
            this.cellvalueRow1Fieldname.Value = "Information";
            this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1Fieldname.Initialize("Field name");
            // 
            // cellCleanInformation
            // 
            this.cellCleanInformation.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCleanInformation.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCleanInformation.Initialize("Field value");
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1column1.Initialize("column1");
            // 
            // dataSetConnections1
            // 
            this.dataSetConnections1.DataSetName = "DataSetConnections";
            this.dataSetConnections1.Locale = new System.Globalization.CultureInfo("");
            this.dataSetConnections1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // valueRow2
            // 
            this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
            this.valueRow2.Cells.Add(this.cellCleanCode);
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Height = 22;
            this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow2Fieldname
            // 
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow2Fieldname.Value = "Code";
            this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2Fieldname.Initialize("Field name");
            // 
            // cellCleanCode
            // 
            this.cellCleanCode.Initialize("Field value");
            // 
            // cellvalueRow2column1
            // 
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2column1.Initialize("column1");
            // 
            // UserControlCleanConnection
            // 
            this.Controls.Add(this.gridControlCleanConnection);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "UserControlCleanConnection";
            this.Size = new System.Drawing.Size(385, 154);
            this.Resize += new System.EventHandler(this.UserControlCleanConnection_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCleanConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetConnections1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
