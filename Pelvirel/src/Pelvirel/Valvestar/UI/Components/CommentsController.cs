/*
 * Attaches per-row comments to grid rows and stores their text in a Sizing's Comments dictionary,
 * keyed by the designation number as an int. Register maps a row to a CommentProp, keyed by the
 * cell's ParentRow. It hooks mouse handlers on every cell of that row and a paint handler on one
 * chosen cell. UpdateSizing then points every registered row at the current Sizing and section. A
 * right click offers insert, edit or delete, hovering shows the text in a balloon tooltip, and
 * painting marks commented rows with a green corner triangle. The handlers read CurrentSizing, so
 * UpdateSizing must run after Register and before the user interacts with the grid.
 */
using System; 
using System.Collections;
using System.Drawing; 
using System.Windows.Forms; 
 
 
using Xceed.Editors;
using Xceed.Grid;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.UI.Components;
 
 
namespace Pelvirel.Valvestar.UI.Components
{   
	#region CommentProp
	/// <summary>
	/// Per-row state held in the controller's table: the row, the cell that shows the marker, the
	/// designation the row's comment belongs to, and the Sizing and section set by UpdateSizing.
	/// </summary>
	internal class CommentProp
	{
		public CellRow CommentRow;
		public Cell CellForPaintingTriangle;
		public DesignationNumbers DesignationNumber;
		public Sizing CurrentSizing;
		public ReportSectionsEnumeration Section;

		public CommentProp(Xceed.Grid.Cell cellForPaintingTriangle, DesignationNumbers designationNumber)
		{
			// The row is taken from the cell, so this field and the table key used in Register are
			// the same object.
			CommentRow = cellForPaintingTriangle.ParentRow;
			CellForPaintingTriangle = cellForPaintingTriangle;
			DesignationNumber = designationNumber;
		}
	}
	#endregion
	public sealed class CommentsController
	{
		/// <summary>
		/// Maps each registered CellRow to its CommentProp; a row is registered at most once.
		/// </summary>
		private Hashtable _rows;
		private BalloonToolTip _toolTips;

		public CommentsController()
		{
			this._rows = new Hashtable();
			_toolTips = new BalloonToolTip();
		}
			
		#region Event handlers
		/// <summary>
		/// Only right clicks act; each menu item carries the clicked cell in Tag so the click
		/// handlers can find the row again.
		/// </summary>
		private void valueCell_MouseUp(object sender, MouseEventArgs e)
		{ 
			if (e.Button == MouseButtons.Right)
			{
				ContextMenu menu = new ContextMenu();
				Xceed.Grid.Cell c = (sender as Xceed.Grid.Cell);
				// For an unregistered row the menu is still shown, but with no items.
				if (_rows[c.ParentRow] != null)
				{
					CommentProp cp = (CommentProp)_rows[c.ParentRow];
					if (this.IsCommentExists(cp.DesignationNumber, cp.CurrentSizing))
					{
						menu.MenuItems.Add(Utils.GetResourceString("MenuEditComment"));
						menu.MenuItems[0].Click += new System.EventHandler(this.EditComment_Activate);
						menu.MenuItems[0].Tag = sender;
			
						menu.MenuItems.Add(Utils.GetResourceString("MenuDeleteComment"));
						menu.MenuItems[1].Click += new System.EventHandler(this.DeleteComment_Activate);
						menu.MenuItems[1].Tag = sender;
					}
					else
					{
						menu.MenuItems.Add(Utils.GetResourceString("MenuInsertComment"));
						menu.MenuItems[0].Click += new System.EventHandler(this.EditComment_Activate);
						menu.MenuItems[0].Tag = sender;
					}
				}
				
				// The menu is shown on the grid control, so the cell-relative mouse point is
				// converted to grid coordinates.
				menu.Show(c.GridControl, c.ClientPointToGrid(new Point(e.X, e.Y)));
			}
		}

		private void EditComment_Activate(object sender, EventArgs e)
		{			
			System.Windows.Forms.MenuItem current = (sender as MenuItem);

			if (current != null &&
				current.Tag != null)
			{
				Xceed.Grid.Cell c = (current.Tag as Xceed.Grid.Cell);
				if (_rows[c.ParentRow] != null)
				{
					CommentProp cp = (CommentProp)_rows[c.ParentRow];
					this.EditComment(cp.DesignationNumber, cp.CurrentSizing);
					// Repainting the row makes the corner triangle appear or disappear to match
					// the new state.
					c.ParentRow.Invalidate();
				}
			}
		}

		private void DeleteComment_Activate(object sender, EventArgs e)
		{			
			System.Windows.Forms.MenuItem current = (sender as MenuItem);

			if (current != null &&
				current.Tag != null)
			{
				Xceed.Grid.Cell c = (current.Tag as Xceed.Grid.Cell);
				if (_rows[c.ParentRow] != null)
				{
					CommentProp cp = (CommentProp)_rows[c.ParentRow];
					cp.CurrentSizing.Comments.Remove((int)cp.DesignationNumber);
					cp.CurrentSizing.SetDirty(true);
					c.ParentRow.Invalidate();
				}
			}
		}

		private void valueCell_MouseEnter(object sender, EventArgs e)
		{
			Xceed.Grid.Cell c = (Xceed.Grid.Cell)sender;
			// Cells whose back colour is red get no tooltip.
			if (c.BackColor != Color.Red)
			{
								
				if (_rows[c.ParentRow] != null)
				{
					CommentProp cp = (CommentProp)_rows[c.ParentRow];
					// The tooltip belongs to the whole grid control, which is why MouseLeave
					// clears it by setting empty text.
					_toolTips.SetToolTip(c.GridControl, this.GetComment(cp.DesignationNumber, cp.CurrentSizing));
				}
			}
		}

		private void valueCell_MouseLeave(object sender, EventArgs e)
		{
			this._toolTips.SetToolTip(((Xceed.Grid.Cell)sender).GridControl, "");
		} 
		#endregion

		#region private methods
		/// <summary>
		/// Returns an empty string when no comment is stored for the designation.
		/// </summary>
		private string GetComment(DesignationNumbers ItemID, Sizing sizing)
		{
			string result = "";
			if (this.IsCommentExists(ItemID, sizing))
				result = sizing.Comments[(int)ItemID];
			return result;
		}

		private bool IsCommentExists(DesignationNumbers ItemID, Sizing sizing)
		{ 
			return (sizing.Comments.ContainsKey((int)ItemID));
		}

		/// <summary>
		/// Opens the dialog pre-filled with any existing text; returns true only when the dialog
		/// closed with OK, even if nothing was stored.
		/// </summary>
		private bool EditComment(DesignationNumbers ItemID, Sizing sizing)
		{
            bool result = false;
            string CTXT = "";

            if (IsCommentExists(ItemID, sizing))
                CTXT = sizing.Comments[(int)ItemID];

            FormEditComment EditCommentForm = new FormEditComment(ItemID, CTXT);
            result = (EditCommentForm.ShowDialog() == DialogResult.OK);

            if (result)
            {
                // When both the old and the new text are empty, nothing changes.
                if ((CTXT != "") || (EditCommentForm.winTextBoxComment.TextBoxArea.Text != ""))
                {
                    // A missing key is added first so that the indexer assignment below finds it.
                    if (!this.IsCommentExists(ItemID, sizing))
                        sizing.Comments.Add((int)ItemID, CTXT);
                    else
                        if (EditCommentForm.winTextBoxComment.TextBoxArea.Text == "")
                        {
                            sizing.Comments.Remove((int)ItemID);
                            sizing.SetDirty(true);
                            return true;
                        }

                    CTXT = EditCommentForm.winTextBoxComment.TextBoxArea.Text;
                    sizing.Comments[(int)ItemID] = CTXT;
                    sizing.SetDirty(true);
                }
            }
            return result;
		} 
		#endregion

		private void valueCell_Paint(object sender, Xceed.Grid.GridPaintEventArgs e)
		{
			Xceed.Grid.Cell c = (sender as Xceed.Grid.Cell);

			if (_rows[c.ParentRow] != null)
			{
				CommentProp cp = (CommentProp)_rows[c.ParentRow];
				if (c == cp.CellForPaintingTriangle)
				{
					if (this.IsCommentExists(cp.DesignationNumber, cp.CurrentSizing))
					{
						System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.Green);
						// Top-right corner triangle: for a cell 80 pixels wide the points are
						// (73,0), (80,0) and (80,7).
						System.Drawing.Point[] CommentTrianglePoints = new System.Drawing.Point[3] { new Point(e.ClientRectangle.Width - 7, 0), new Point(e.ClientRectangle.Width, 0), new Point(e.ClientRectangle.Width, 7) };
						e.Graphics.FillPolygon(brush, CommentTrianglePoints);
					}
				}
			}
		}

		public void Register(DesignationNumbers designationNumber, Cell cellForPaintingTriangle)
		{
			CellRow row = cellForPaintingTriangle.ParentRow;
			if (this._rows == null)
			{
				this._rows = new Hashtable();
			}
			// A row that is already registered keeps its first cell and designation, and later
			// calls for it are ignored, so the handlers are hooked only once.
			if (this._rows[row] == null)
			{
				_rows[row] = new CommentProp(cellForPaintingTriangle, designationNumber);
				foreach (Xceed.Grid.Cell c in row.Cells)
				{ 
					c.MouseEnter += new System.EventHandler(this.valueCell_MouseEnter);
					c.MouseLeave += new System.EventHandler(this.valueCell_MouseLeave);
					c.MouseUp += new MouseEventHandler(this.valueCell_MouseUp);				 
					if (c == cellForPaintingTriangle)
					{
						c.Paint += new Xceed.Grid.GridPaintEventHandler(this.valueCell_Paint);
					}
				}
			}
		}

		public void UpdateSizing(Sizing sizing, ReportSectionsEnumeration section)
		{
		 
			// After this call, every registered row shares the same sizing and section.
			foreach (DictionaryEntry entry in this._rows)
			{
				((CommentProp)entry.Value).CurrentSizing = sizing;
				((CommentProp)entry.Value).Section = section;
			}
		}
	}

}
