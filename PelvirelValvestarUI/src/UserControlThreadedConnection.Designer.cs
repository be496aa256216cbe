using System.Drawing;

namespace Pelvirel.Valvestar.UI
{
    partial class UserControlThreadedConnection
    {
        private Xceed.Grid.Column column42;
        private Xceed.Grid.Column columnValues;
        private Xceed.Grid.DataRow dataRow9;
        private Xceed.Grid.DataCell dataCell32;
        private Xceed.Grid.DataCell dataCell33;
        private Xceed.Grid.ValueRow valueRow43;
        private Xceed.Grid.ValueCell valueCell25;
        private Xceed.Grid.ValueRow valueRow44;
        private Xceed.Grid.ValueCell valueCell124;
        private Xceed.Grid.GridControl gridControlThreadedConnection;
        private Xceed.Grid.ValueCell cellThreadedDN;
        private Xceed.Grid.ValueCell cellThreadedStandard;

                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        if (disposing)
                        {
                                if (components != null)
                                        components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                #region Component Designer generated code
                /// <summary>
                /// Required method for Designer support -- do not modify
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
				{
					this.gridControlThreadedConnection = new Xceed.Grid.GridControl();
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
					this.cellThreadedStandard = new Xceed.Grid.ValueCell();
					this.cellvalueRow43column1 = new Xceed.Grid.ValueCell();
					this.valueRow44 = new Xceed.Grid.ValueRow();
					this.valueCell124 = new Xceed.Grid.ValueCell();
					this.cellThreadedDN = new Xceed.Grid.ValueCell();
					this.cellvalueRow44column1 = new Xceed.Grid.ValueCell();
					this.dataSetConnections1 = new Pelvirel.Valvestar.Core.DAL.Connections.DataSetConnections();
                    ((System.ComponentModel.ISupportInitialize)(this.gridControlThreadedConnection)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.dataRow9)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.valueRow43)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.valueRow44)).BeginInit();
                    ((System.ComponentModel.ISupportInitialize)(this.dataSetConnections1)).BeginInit();
                    this.SuspendLayout();
                    // 
                    // gridControlThreadedConnection
                    // 
                    this.gridControlThreadedConnection.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    this.gridControlThreadedConnection.Columns.Add(this.column42);
                    this.gridControlThreadedConnection.Columns.Add(this.columnValues);
                    this.gridControlThreadedConnection.Columns.Add(this.column1);
                    this.gridControlThreadedConnection.DataRowTemplate = this.dataRow9;
                    this.gridControlThreadedConnection.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.gridControlThreadedConnection.FixedHeaderRows.Add(this.captionRow);
                    this.gridControlThreadedConnection.HeaderRows.Add(this.valueRow43);
                    this.gridControlThreadedConnection.HeaderRows.Add(this.valueRow44);
                    this.gridControlThreadedConnection.Location = new System.Drawing.Point(0, 0);
                    this.gridControlThreadedConnection.Name = "gridControlThreadedConnection";
                    this.gridControlThreadedConnection.RowSelectorPane.Visible = false;
                    this.gridControlThreadedConnection.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
                    this.gridControlThreadedConnection.SelectionMode = System.Windows.Forms.SelectionMode.One;
                    this.gridControlThreadedConnection.ShowTreeLines = false;
                    this.gridControlThreadedConnection.SideMargin.Visible = false;
                    this.gridControlThreadedConnection.Size = new System.Drawing.Size(396, 66);
                    this.gridControlThreadedConnection.TabIndex = 65;
                    this.gridControlThreadedConnection.UIStyle = Xceed.UI.UIStyle.System;
                    this.gridControlThreadedConnection.Resize += new System.EventHandler(this.UserControlThreadedConnection_Resize);
                    // 
                    // column42
                    // 
                    this.column42.BackColor = System.Drawing.SystemColors.Window;
                    this.column42.ForeColor = System.Drawing.SystemColors.WindowText;
                    this.column42.ReadOnly = true;
                    this.column42.SortDirection = Xceed.Grid.SortDirection.None;
                    this.column42.VisibleIndex = 1;
                    this.column42.Width = 111;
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
                    this.captionRow.CellBackColor = System.Drawing.SystemColors.ControlDark;
                    this.captionRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    this.captionRow.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                    this.captionRow.Height = 22;
                    this.captionRow.NoGroupText = "Inlet connection";
                    this.captionRow.Tag = "captionRow";
                    // 
                    // valueRow43
                    // 
                    this.valueRow43.BackColor = System.Drawing.SystemColors.Window;
                    this.valueRow43.Cells.Add(this.valueCell25);
                    this.valueRow43.Cells.Add(this.cellThreadedStandard);
                    this.valueRow43.Cells.Add(this.cellvalueRow43column1);
                    this.valueRow43.ForeColor = System.Drawing.SystemColors.WindowText;
                    this.valueRow43.Height = 22;
                    // 
                    // valueCell25
                    // 
                    this.valueCell25.CanBeCurrent = false;
                    this.valueCell25.ReadOnly = true;
                    this.valueCell25.Value = "Thread standard";
                    this.valueCell25.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
                    this.valueCell25.Initialize("Field name");
                    // 
                    // cellThreadedStandard
                    // 
                    this.cellThreadedStandard.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
                    this.cellThreadedStandard.ReadOnly = true;
                    this.cellThreadedStandard.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
                    this.cellThreadedStandard.Initialize("Field value");
                    // 
                    // cellvalueRow43column1
                    // 
                    this.cellvalueRow43column1.CanBeCurrent = false;
                    this.cellvalueRow43column1.Initialize("column1");
                    // 
                    // valueRow44
                    // 
                    this.valueRow44.BackColor = System.Drawing.SystemColors.Window;
                    this.valueRow44.Cells.Add(this.valueCell124);
                    this.valueRow44.Cells.Add(this.cellThreadedDN);
                    this.valueRow44.Cells.Add(this.cellvalueRow44column1);
                    this.valueRow44.ForeColor = System.Drawing.SystemColors.WindowText;
                    this.valueRow44.Height = 22;
                    // 
                    // valueCell124
                    // 
                    this.valueCell124.CanBeCurrent = false;
                    this.valueCell124.ReadOnly = true;
                    this.valueCell124.Value = "DN";
                    this.valueCell124.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
                    this.valueCell124.Initialize("Field name");
                    // 
                    // cellThreadedDN
                    // 
                    this.cellThreadedDN.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
                    this.cellThreadedDN.ReadOnly = true;
                    this.cellThreadedDN.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
                    this.cellThreadedDN.Initialize("Field value");
                    // 
                    // cellvalueRow44column1
                    // 
                    this.cellvalueRow44column1.CanBeCurrent = false;
                    this.cellvalueRow44column1.Initialize("column1");
                    // 
                    // dataSetConnections1
                    // 
                    this.dataSetConnections1.DataSetName = "DataSetConnections";
                    this.dataSetConnections1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
                    // 
                    // UserControlThreadedConnection
                    // 
                    this.Controls.Add(this.gridControlThreadedConnection);
                    this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    this.Name = "UserControlThreadedConnection";
                    this.Size = new System.Drawing.Size(396, 66);
                    this.Resize += new System.EventHandler(this.UserControlThreadedConnection_Resize);
                    ((System.ComponentModel.ISupportInitialize)(this.gridControlThreadedConnection)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.dataRow9)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.valueRow43)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.valueRow44)).EndInit();
                    ((System.ComponentModel.ISupportInitialize)(this.dataSetConnections1)).EndInit();
                    this.ResumeLayout(false);

                }
				#endregion
    }
}
