/*
 * Provides a picture box that shows a page image and lets the user draw, select, move and resize
 * rectangular frames over it with the mouse. Frames are stored as percentages of the displayed
 * image, so they do not depend on control size; every mouse handler and OnPaint converts between
 * those percentages and control pixels through image_bounds, which UpdateImageBounds recomputes
 * whenever the image or the control size changes. OnMouseDown decides from the hit position
 * whether a drag creates, moves or resizes a frame, OnMouseMove applies that drag, and OnMouseUp
 * finishes it, including click selection. Selection changes and list edits from the internal
 * methods are reported through OnSelectRahmen with a reason.
 */
using CalreTo.Remoting;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CalreTo.Client
{
	internal class BarcodeProfil_Viewer : PictureBox
	{
		/// <summary>
		/// Receives the index and frame now selected, or -1 and null when the last frame was
		/// deleted while selected.
		/// </summary>
		internal delegate void OnSelectRahmen_EventHandler(int rahmen_index, Rahmen rahmen, Event_Reason grund);
		internal event OnSelectRahmen_EventHandler OnSelectRahmen;

		/// <summary>
		/// Tells OnSelectRahmen subscribers why the event fired: mouse clicks and menu picks give
		/// Click, a newly drawn frame gives Select_Internal, the internal-facing SelectRahmen
		/// overloads give Select_External, and DeleteRahmen and MoveRahmen give Delete and Move;
		/// None is never raised here.
		/// </summary>
		internal enum Event_Reason
		{
			None,
			Click,
			Select_Internal,
			Select_External,
			Delete,
			Move
		}

		/// <summary>
		/// One frame over the image; rahmen holds X, Y, Width and Height in percent of the
		/// displayed image (0 to 100), and passthrough_obj is carried for the caller and, when it
		/// is a BarcodeProfil_Erkennungsschema, decides colours and menu text.
		/// </summary>
		internal class Rahmen
		{
			internal RectangleF rahmen;
			internal object passthrough_obj;
		}

		private static readonly Font menuitem_font = SystemFonts.DefaultFont;

		/// <summary>
		/// The image's area inside the control in pixels; all percent-to-pixel conversions scale by
		/// its Width and Height and offset by its Left and Top.
		/// </summary>
		private Rectangle image_bounds = new Rectangle();
		/// <summary>
		/// Index into rahmen of the selected frame, or -1 when nothing is selected; edit drags and
		/// the hover cursor are only possible while it is 0 or more.
		/// </summary>
		private int akt_rahmen_index = -1;
		private enum MouseDownType { not_down, down_and_move, down_and_create_rahmen, down_and_resize_ne, down_and_resize_nw, down_and_resize_se, down_and_resize_sw }
		/// <summary>
		/// Pixel position of the mouse-down; drag offsets are always measured from here rather than
		/// from the previous move event, so rounding does not accumulate.
		/// </summary>
		private Point mouse_start_pos = new Point();
		private MouseDownType mouse_is_down = MouseDownType.not_down;
		/// <summary>
		/// Rubber band of a frame being created, in control pixels; it stays empty unless the mouse
		/// moved while in create mode.
		/// </summary>
		private Rectangle mouse_rectangle = new Rectangle();
		/// <summary>
		/// Snapshot in percent of the selected frame at mouse-down, used as the fixed base for move
		/// and resize calculations.
		/// </summary>
		private RectangleF mouse_rectangle_original = new RectangleF();
		private bool mouse_rectangle_has_min_size = false;

		private const double POSITION_ZERO = 0; //The value of a rectangle, corresponding to zero in the real image.
		private const double POSITION_BASE = 100; //The value of a rectangle, corresponding to 100% in the real image.

		/// <summary>
		/// Half the side of a corner handle; the handle spans corner minus 3 to corner plus 3,
		/// which is RESIZE_BOX_SIZE (7) pixels.
		/// </summary>
		private const int RESIZE_BOX_RADIUS = 3;
		private const int RESIZE_BOX_SIZE = 7;

		/// <summary>
		/// Decimal places kept for percent coordinates, so 12.3456 is stored as 12.35.
		/// </summary>
		private const int ROUND_PRECISION = 2;

		private const float TEXT_FONT_SIZE = 12;
		private const float TEXT_ROTATION_ANGLE = 45;
		/// <summary>
		/// Minimum pixel width and height a drawn rubber band must exceed before a frame is created
		/// from it.
		/// </summary>
		private const float FRAME_MIN_SIZE = 15;
		private const int FRAME_ALPHA_ACTIVE = 150;
		private const int FRAME_ALPHA_INACTIVE = 50;
		private const int FRAME_ALPHA_ONCREATE = 50;
		/// <summary>
		/// Amount the grey fill alpha of an unselected frame drops for each later-drawn frame that
		/// overlaps it.
		/// </summary>
		private const int FRAME_ALPHA_OVERLAY_DECREMENT = 5;
		private const int FRAME_ALPHA_FALLBACK_LINES = 125;

		private readonly System.Collections.Generic.List<Rahmen> rahmen = new System.Collections.Generic.List<Rahmen>();

		public BarcodeProfil_Viewer()
		{
			// Double buffering avoids flicker, since Refresh is called on nearly every mouse move
			// during a drag.
			DoubleBuffered = true;
			Image = Properties.Resources.A4;
		}

		/// <summary>
		/// Hides the base property so that setting Image through this type also recomputes
		/// image_bounds; an assignment made through a plain PictureBox reference bypasses this
		/// setter.
		/// </summary>
		public new Image Image
		{
			get { return base.Image; }
			set
			{
				base.Image = value;
				UpdateImageBounds();
			}
		}

		/// <summary>
		/// Chooses the drag mode for a left press: create is the default, and only when a frame is
		/// selected can the press start a move (on an edge band) or a resize (on a corner handle).
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (e.Button == MouseButtons.Left)
			{
				mouse_start_pos = new Point(e.X, e.Y);
				mouse_is_down = MouseDownType.down_and_create_rahmen;

				if (akt_rahmen_index >= 0)
				{
					RectangleF akt_rahmen_rect = rahmen[akt_rahmen_index].rahmen;
					// Converts percent to control pixels; for example Top 25 with an image height
					// of 400 and image_bounds.Top 10 gives 25*400/100+10 = 110.
					int rect_top =    (int)(akt_rahmen_rect.Top     * image_bounds.Height / POSITION_BASE) + image_bounds.Top;
					int rect_left =   (int)(akt_rahmen_rect.Left    * image_bounds.Width  / POSITION_BASE) + image_bounds.Left;
					int rect_bottom = (int)(akt_rahmen_rect.Bottom  * image_bounds.Height / POSITION_BASE) + image_bounds.Top;
					int rect_right =  (int)(akt_rahmen_rect.Right   * image_bounds.Width  / POSITION_BASE) + image_bounds.Left;

					// Each term is a band 7 pixels thick along one edge, trimmed by 4 pixels at
					// each end so it does not overlap the corner handles; the leading false only
					// aligns the alternatives.
					if (false
						 || ((e.X >= rect_left + RESIZE_BOX_RADIUS + 1) && (e.X <= rect_right - RESIZE_BOX_RADIUS - 1) && (e.Y >= rect_top - RESIZE_BOX_RADIUS)    && (e.Y <= rect_top + RESIZE_BOX_RADIUS))
						 || ((e.X >= rect_left + RESIZE_BOX_RADIUS + 1) && (e.X <= rect_right - RESIZE_BOX_RADIUS - 1) && (e.Y >= rect_bottom - RESIZE_BOX_RADIUS) && (e.Y <= rect_bottom + RESIZE_BOX_RADIUS))
						 || ((e.Y >= rect_top + RESIZE_BOX_RADIUS + 1) && (e.Y <= rect_bottom - RESIZE_BOX_RADIUS - 1) && (e.X >= rect_left - RESIZE_BOX_RADIUS) && (e.X <= rect_left + RESIZE_BOX_RADIUS))
						 || ((e.Y >= rect_top + RESIZE_BOX_RADIUS + 1) && (e.Y <= rect_bottom - RESIZE_BOX_RADIUS - 1) && (e.X >= rect_right - RESIZE_BOX_RADIUS) && (e.X <= rect_right + RESIZE_BOX_RADIUS))
					)
					{
						mouse_is_down = MouseDownType.down_and_move;
					}
					// Corner tests run after the edge test and override it, so a press on a handle
					// always resizes; a press elsewhere inside or outside the frame still creates
					// a new one.
					if (e.X >= rect_left - RESIZE_BOX_RADIUS && e.X <= rect_left + RESIZE_BOX_RADIUS && e.Y >= rect_top - RESIZE_BOX_RADIUS && e.Y <= rect_top + RESIZE_BOX_RADIUS)
					{
						mouse_is_down = MouseDownType.down_and_resize_nw;
					}
					if (e.X >= rect_right - RESIZE_BOX_RADIUS && e.X <= rect_right + RESIZE_BOX_RADIUS && e.Y >= rect_top - RESIZE_BOX_RADIUS && e.Y <= rect_top + RESIZE_BOX_RADIUS)
					{
						mouse_is_down = MouseDownType.down_and_resize_ne;
					}
					if (e.X >= rect_left - RESIZE_BOX_RADIUS && e.X <= rect_left + RESIZE_BOX_RADIUS && e.Y >= rect_bottom - RESIZE_BOX_RADIUS && e.Y <= rect_bottom + RESIZE_BOX_RADIUS)
					{
						mouse_is_down = MouseDownType.down_and_resize_sw;
					}
					if (e.X >= rect_right - RESIZE_BOX_RADIUS && e.X <= rect_right + RESIZE_BOX_RADIUS && e.Y >= rect_bottom - RESIZE_BOX_RADIUS && e.Y <= rect_bottom + RESIZE_BOX_RADIUS)
					{
						mouse_is_down = MouseDownType.down_and_resize_se;
					}

					// Stored even in create mode, but only the move and resize branches of
					// OnMouseMove read it.
					mouse_rectangle_original = akt_rahmen_rect;
				}
			}
		}
		/// <summary>
		/// Ends a left drag: a create drag larger than 15 by 15 pixels becomes a new frame, a click
		/// without movement selects the frame under the cursor, and every mode is then reset.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (e.Button == MouseButtons.Left)
			{
				//Rahmen aufziehen
				if (mouse_is_down == MouseDownType.down_and_create_rahmen)
				{
					// Neue Schablone erzeugen
					if (mouse_rectangle.Height > FRAME_MIN_SIZE && mouse_rectangle.Width > FRAME_MIN_SIZE)
					{
						// Reduces to 100*(pixel - image_bounds.Left)/image_bounds.Width, because
						// the Image.Width factors cancel; with left 60, bounds left 10 and bounds
						// width 500 this gives 10.00 percent.
						double control_x = POSITION_BASE * (Image.Width * (mouse_rectangle.Left - (double)image_bounds.Left) / image_bounds.Width) / Image.Width;
						double control_y = POSITION_BASE * (Image.Height * (mouse_rectangle.Top - (double)image_bounds.Top) / image_bounds.Height) / Image.Height;
						double control_x2 = POSITION_BASE * (Image.Width * (mouse_rectangle.Right - (double)image_bounds.Left) / image_bounds.Width) / Image.Width;
						double control_y2 = POSITION_BASE * (Image.Height * (mouse_rectangle.Bottom - (double)image_bounds.Top) / image_bounds.Height) / Image.Height;

						control_x = Math.Round(control_x, ROUND_PRECISION);
						control_y = Math.Round(control_y, ROUND_PRECISION);
						control_x2 = Math.Round(control_x2, ROUND_PRECISION);
						control_y2 = Math.Round(control_y2, ROUND_PRECISION);

						Rahmen neu_rahmen = new Rahmen();
						neu_rahmen.rahmen = new RectangleF((float)control_x, (float)control_y, (float)(control_x2 - control_x), (float)(control_y2 - control_y));
						neu_rahmen.passthrough_obj = null;
						rahmen.Add(neu_rahmen);
						// Selecting the new frame raises OnSelectRahmen with Select_Internal so
						// the owner can attach data to it.
						SelectRahmen(rahmen.Count - 1, true, Event_Reason.Select_Internal);
					}
					// Menu zum aktivieren eines Rahmens anzeigen
					if (mouse_rectangle.Height == 0 && mouse_rectangle.Width == 0)
					{
						System.Collections.Generic.List<int> getroffene_rahmen = new System.Collections.Generic.List<int>();

						// A 2-by-2 box around the click, shifted into image-relative pixels
						// because the frame rectangles below are computed without the image_bounds
						// offset.
						Rectangle click_rect = new Rectangle(e.X - image_bounds.Left - 1, e.Y - image_bounds.Top - 1, 2, 2);
						for (int r = 0; r < rahmen.Count; r++)
						{
							Rahmen tmp_rahmen = rahmen[r];
							int rect_top    = (int)(tmp_rahmen.rahmen.Top    * image_bounds.Height / POSITION_BASE);
							int rect_left   = (int)(tmp_rahmen.rahmen.Left   * image_bounds.Width  / POSITION_BASE);
							int rect_bottom = (int)(tmp_rahmen.rahmen.Bottom * image_bounds.Height / POSITION_BASE);
							int rect_right  = (int)(tmp_rahmen.rahmen.Right  * image_bounds.Width  / POSITION_BASE);
							Rectangle tmp_rect = new Rectangle(rect_left, rect_top, rect_right - rect_left, rect_bottom - rect_top);

							if (tmp_rect.IntersectsWith(click_rect))
								getroffene_rahmen.Add(r);
						}

						// Exactly one hit is selected at once; with several overlapping hits the
						// user chooses from a popup menu, and with none nothing changes.
						if (getroffene_rahmen.Count == 1)
						{
							SelectRahmen(getroffene_rahmen[0], true, Event_Reason.Click);
							Refresh();
						}
						if (getroffene_rahmen.Count > 1)
						{
							ContextMenu tmp = new ContextMenu();
							for (int i = 0; i < getroffene_rahmen.Count; i++)
							{
								// Menu labels number frames from 1, so index 0 shows as Rahmen 1,
								// followed by the schema designation when it is present and not
								// empty.
								string text = "Rahmen " + (getroffene_rahmen[i] + 1).ToString();
								Rahmen tmp_rahmen = rahmen[getroffene_rahmen[i]];
								if (tmp_rahmen.passthrough_obj != null && tmp_rahmen.passthrough_obj.GetType() == typeof(BarcodeProfil_Erkennungsschema))
								{
									string erkennungsschema_bezeichnung = ((BarcodeProfil_Erkennungsschema)tmp_rahmen.passthrough_obj).bezeichnung;
									if (erkennungsschema_bezeichnung != null && erkennungsschema_bezeichnung.Length > 0)
										text += " - " + erkennungsschema_bezeichnung;
								}

								MenuItem mi = new MenuItem(text);
								// The Tag holds the frame's list index, which the draw and click
								// handlers read back; the menu must be used before the list
								// changes.
								mi.Tag = getroffene_rahmen[i];
								mi.OwnerDraw = true;
								mi.MeasureItem += Selektion_MenuItem_MeasureItem;
								mi.DrawItem += Selektion_MenuItem_DrawItem;
								mi.Click += Selektion_MenuItem_Click;
								tmp.MenuItems.Add(mi);
							}
							tmp.Show(this, new Point(e.X, e.Y));
						}
					}
				}

				mouse_is_down = MouseDownType.not_down;
				mouse_rectangle = new Rectangle();
				mouse_rectangle_has_min_size = false;
				Refresh();
			}
		}

		/// <summary>
		/// Sizes each owner-drawn item to its text plus 2 pixels of height and 12 of width.
		/// </summary>
		private void Selektion_MenuItem_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			Graphics g = e.Graphics;
			MenuItem mi = (MenuItem)sender;

			SizeF sf = g.MeasureString(mi.Text, menuitem_font, 0, StringFormat.GenericDefault);
			e.ItemHeight = (int)sf.Height + 2;
			e.ItemWidth = (int)sf.Width + 12;
		}
		/// <summary>
		/// Draws a menu item with a 12-pixel status bar at the left, light green for an active
		/// schema and light pink otherwise, a red F for a fallback schema, and the label starting
		/// 15 pixels in.
		/// </summary>
		private void Selektion_MenuItem_DrawItem(object sender, DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			MenuItem mi = (MenuItem)sender;

			Rahmen tmp_rahmen = rahmen[(int)((MenuItem)sender).Tag];

			g.SmoothingMode = SmoothingMode.Default;
			g.TextRenderingHint = TextRenderingHint.AntiAlias;

			e.DrawBackground();
			if (tmp_rahmen.passthrough_obj != null && tmp_rahmen.passthrough_obj.GetType() == typeof(BarcodeProfil_Erkennungsschema))
			{
				BarcodeProfil_Erkennungsschema tmp_erkennungsschema = (BarcodeProfil_Erkennungsschema)tmp_rahmen.passthrough_obj;
				Brush tmp_b_color = tmp_erkennungsschema.aktiv ? Brushes.LightGreen : Brushes.LightPink;

				g.FillRectangle(tmp_b_color, e.Bounds.Left + 1, e.Bounds.Top + 1, TEXT_FONT_SIZE, e.Bounds.Height - 2);

				if (tmp_erkennungsschema.fallback)
				{
					g.DrawString("F", e.Font, new SolidBrush(Color.Red), e.Bounds.X + 2, e.Bounds.Y - 1);
				}
			}

			g.DrawString(mi.Text, menuitem_font, Brushes.Black, e.Bounds.Left + FRAME_MIN_SIZE, e.Bounds.Top + 2, StringFormat.GenericDefault);

			e.DrawFocusRectangle();
		}
		/// <summary>
		/// Selects the frame stored in the clicked item's Tag and reports it as a Click.
		/// </summary>
		private void Selektion_MenuItem_Click(object sender, EventArgs e)
		{
			SelectRahmen((int)((MenuItem)sender).Tag, true, Event_Reason.Click);
		}

		/// <summary>
		/// Runs the current drag mode: updates the rubber band while creating, recomputes the
		/// selected frame while moving or resizing, and sets the hover cursor when no button is
		/// down.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// Resetting the cursor on every idle move lets the handle checks below override it
			// only while the mouse is over an edge or handle.
			if (mouse_is_down == MouseDownType.not_down)
				Cursor = Cursors.Default;

			if (mouse_is_down == MouseDownType.down_and_create_rahmen)
			{
				// Rahmen aufziehen
				CreateGraphics();

				// Orders the corners so dragging up or left works like dragging down or right.
				int rect_x1 = mouse_start_pos.X < e.X ? mouse_start_pos.X : e.X;
				int rect_x2 = mouse_start_pos.X < e.X ? e.X : mouse_start_pos.X;
				int rect_y1 = mouse_start_pos.Y < e.Y ? mouse_start_pos.Y : e.Y;
				int rect_y2 = mouse_start_pos.Y < e.Y ? e.Y : mouse_start_pos.Y;

				// Clamps the rubber band to the image so a new frame can never extend past it.
				if (rect_x1 < image_bounds.Left)
					rect_x1 = image_bounds.Left;
				if (rect_x2 > image_bounds.Right)
					rect_x2 = image_bounds.Right;
				if (rect_y1 < image_bounds.Top)
					rect_y1 = image_bounds.Top;
				if (rect_y2 > image_bounds.Bottom)
					rect_y2 = image_bounds.Bottom;

				mouse_rectangle = new Rectangle(rect_x1, rect_y1, rect_x2 - rect_x1, rect_y2 - rect_y1);
				// Only changes the outline colour in OnPaint, black once big enough and red
				// before; OnMouseUp checks the size again itself.
				mouse_rectangle_has_min_size = mouse_rectangle.Width > FRAME_MIN_SIZE && mouse_rectangle.Height > FRAME_MIN_SIZE;
				Refresh();
			}
			if (mouse_is_down != MouseDownType.not_down && mouse_is_down != MouseDownType.down_and_create_rahmen)
			{
				// Safe to index because edit modes are only set in OnMouseDown when a frame is
				// selected.
				Rahmen selektierter_rahmen = rahmen[akt_rahmen_index];

				// Minimal mögliche Frame-Grösse in Pixel
				double min_frame_rows = 1500.0 / (float)image_bounds.Height;	// 1500px / Bildzeilen
				double min_frame_cols = 1500.0 / (float)image_bounds.Width;	// 1500px / Bildspalten

				// Turns the pixel offset since mouse-down into percent; 50 pixels on an image 500
				// wide gives 10.
				double mouse_diff_x = ((e.X - (double)mouse_start_pos.X) / ((double)image_bounds.Right - (double)image_bounds.Left)) * POSITION_BASE;
				double mouse_diff_y = ((e.Y - (double)mouse_start_pos.Y) / ((double)image_bounds.Bottom - (double)image_bounds.Top)) * POSITION_BASE;

				if (mouse_is_down == MouseDownType.down_and_move)
				{
					//Position des Rahmens aktualisieren
					double control_x = Math.Round(mouse_rectangle_original.Left + mouse_diff_x, ROUND_PRECISION);
					double control_y = Math.Round(mouse_rectangle_original.Top + mouse_diff_y, ROUND_PRECISION);
					double control_width = Math.Round(mouse_rectangle_original.Width, ROUND_PRECISION);
					double control_height = Math.Round(mouse_rectangle_original.Height, ROUND_PRECISION);

					//Position/Grösse korrigieren
					if (control_x < POSITION_ZERO)
						control_x = POSITION_ZERO;
					if (control_y < POSITION_ZERO)
						control_y = POSITION_ZERO;
					if (control_x + control_width > POSITION_BASE)
						control_x = POSITION_BASE - control_width;
					if (control_y + control_height > POSITION_BASE)
						control_y = POSITION_BASE - control_height;

					//Korrekturen speichern
					selektierter_rahmen.rahmen = new RectangleF((float)control_x, (float)control_y, (float)control_width, (float)control_height);
				}

				// Drags the top-left corner while the original right and bottom edges stay fixed.
				if (mouse_is_down == MouseDownType.down_and_resize_nw)
				{
					double rect_x2 = Math.Round(mouse_rectangle_original.Right, ROUND_PRECISION);
					double rect_y2 = Math.Round(mouse_rectangle_original.Bottom, ROUND_PRECISION);
					double rect_x = Math.Round(mouse_rectangle_original.Left + mouse_diff_x, ROUND_PRECISION);
					double rect_y = Math.Round(mouse_rectangle_original.Top + mouse_diff_y, ROUND_PRECISION);
					double rect_width = Math.Round(rect_x2 - rect_x, ROUND_PRECISION);
					double rect_height = Math.Round(rect_y2 - rect_y, ROUND_PRECISION);

					// When the corner is pushed past zero, the edge sticks at zero and the size
					// grows to reach the fixed far edge.
					if (rect_x < POSITION_ZERO)
					{
						rect_x = POSITION_ZERO;
						rect_width = mouse_rectangle_original.Right;
					}
					if (rect_y < POSITION_ZERO)
					{
						rect_y = POSITION_ZERO;
						rect_height = mouse_rectangle_original.Bottom;
					}
					// Enforces the minimum size by placing the moving edge that far from the fixed
					// one, so the frame cannot invert when dragged past its opposite corner.
					if (rect_width <= min_frame_cols)
					{
						rect_x = mouse_rectangle_original.Right - min_frame_cols;
						rect_width = min_frame_cols;
					}
					if (rect_height <= min_frame_rows)
					{
						rect_y = mouse_rectangle_original.Bottom - min_frame_rows;
						rect_height = min_frame_rows;
					}

					selektierter_rahmen.rahmen = new RectangleF((float)rect_x, (float)rect_y, (float)rect_width, (float)rect_height);
				}
				// Drags the top-right corner; left and bottom stay fixed, width grows with the
				// horizontal offset and is capped at the right edge of the image.
				if (mouse_is_down == MouseDownType.down_and_resize_ne)
				{
					double rect_y2 = Math.Round(mouse_rectangle_original.Bottom, ROUND_PRECISION);
					double rect_x = Math.Round(mouse_rectangle_original.Left, ROUND_PRECISION);
					double rect_y = Math.Round(mouse_rectangle_original.Top + mouse_diff_y, ROUND_PRECISION);
					double rect_width = Math.Round(mouse_rectangle_original.Width + mouse_diff_x, ROUND_PRECISION);
					double rect_height = Math.Round(rect_y2 - rect_y, ROUND_PRECISION);

					if (rect_x + rect_width > POSITION_BASE)
						rect_width = POSITION_BASE - rect_x;
					if (rect_y < POSITION_ZERO)
					{
						rect_y = POSITION_ZERO;
						rect_height = mouse_rectangle_original.Bottom;
					}
					if (rect_width <= min_frame_cols)
					{
						rect_width = min_frame_cols;
					}
					if (rect_height <= min_frame_rows)
					{
						rect_y = mouse_rectangle_original.Bottom - min_frame_rows;
						rect_height = min_frame_rows;
					}

					selektierter_rahmen.rahmen = new RectangleF((float)rect_x, (float)rect_y, (float)rect_width, (float)rect_height);
				}
				// Drags the bottom-left corner; right and top stay fixed, and height is capped so
				// the bottom stays at 100 or less.
				if (mouse_is_down == MouseDownType.down_and_resize_sw)
				{
					double rect_x2 = Math.Round(mouse_rectangle_original.Right, ROUND_PRECISION);
					double rect_x = Math.Round(mouse_rectangle_original.Left + mouse_diff_x, ROUND_PRECISION);
					double rect_y = Math.Round(mouse_rectangle_original.Top, ROUND_PRECISION);
					double rect_width = Math.Round(rect_x2 - rect_x, ROUND_PRECISION);
					double rect_height = Math.Round(mouse_rectangle_original.Height + mouse_diff_y, ROUND_PRECISION);

					if (rect_x < POSITION_ZERO)
					{
						rect_x = POSITION_ZERO;
						rect_width = mouse_rectangle_original.Right;
					}
					if (rect_y + rect_height > POSITION_BASE)
						rect_height = POSITION_BASE - rect_y;
					if (rect_width <= min_frame_cols)
					{
						rect_x = mouse_rectangle_original.Right - min_frame_cols;
						rect_width = min_frame_cols;
					}
					if (rect_height <= min_frame_rows)
					{
						rect_height = min_frame_rows;
					}

					selektierter_rahmen.rahmen = new RectangleF((float)rect_x, (float)rect_y, (float)rect_width, (float)rect_height);
				}
				// Drags the bottom-right corner; only width and height change, capped at 100 and
				// held at the minimum size.
				if (mouse_is_down == MouseDownType.down_and_resize_se)
				{
					double rect_x = Math.Round(mouse_rectangle_original.Left, ROUND_PRECISION);
					double rect_y = Math.Round(mouse_rectangle_original.Top, ROUND_PRECISION);
					double rect_width = Math.Round(mouse_rectangle_original.Width + mouse_diff_x, ROUND_PRECISION);
					double rect_height = Math.Round(mouse_rectangle_original.Height + mouse_diff_y, ROUND_PRECISION);

					if (rect_x + rect_width > POSITION_BASE)
						rect_width = POSITION_BASE - rect_x;
					if (rect_y + rect_height > POSITION_BASE)
						rect_height = POSITION_BASE - rect_y;
					if (rect_width <= min_frame_cols)
					{
						rect_width = min_frame_cols;
					}
					if (rect_height <= min_frame_rows)
					{
						rect_height = min_frame_rows;
					}

					selektierter_rahmen.rahmen = new RectangleF((float)rect_x, (float)rect_y, (float)rect_width, (float)rect_height);
				}

				Refresh();
			}
			// With no button down, shows which action a press would start by using the same hit
			// areas as OnMouseDown, corners again overriding edges.
			if (mouse_is_down == MouseDownType.not_down && akt_rahmen_index >= 0)
			{
				RectangleF akt_rahmen_rect = rahmen[akt_rahmen_index].rahmen;
				int rect_top =    (int)(akt_rahmen_rect.Top     * image_bounds.Height / POSITION_BASE) + image_bounds.Top;
				int rect_left =   (int)(akt_rahmen_rect.Left    * image_bounds.Width  / POSITION_BASE) + image_bounds.Left;
				int rect_bottom = (int)(akt_rahmen_rect.Bottom  * image_bounds.Height / POSITION_BASE) + image_bounds.Top;
				int rect_right =  (int)(akt_rahmen_rect.Right   * image_bounds.Width  / POSITION_BASE) + image_bounds.Left;

				if (false
					 || ((e.X >= rect_left + RESIZE_BOX_RADIUS + 1) && (e.X <= rect_right - RESIZE_BOX_RADIUS - 1) && (e.Y >= rect_top - RESIZE_BOX_RADIUS) && (e.Y <= rect_top + RESIZE_BOX_RADIUS))
					 || ((e.X >= rect_left + RESIZE_BOX_RADIUS + 1) && (e.X <= rect_right - RESIZE_BOX_RADIUS - 1) && (e.Y >= rect_bottom - RESIZE_BOX_RADIUS) && (e.Y <= rect_bottom + RESIZE_BOX_RADIUS))
					 || ((e.Y >= rect_top + RESIZE_BOX_RADIUS + 1) && (e.Y <= rect_bottom - RESIZE_BOX_RADIUS - 1) && (e.X >= rect_left - RESIZE_BOX_RADIUS) && (e.X <= rect_left + RESIZE_BOX_RADIUS))
					 || ((e.Y >= rect_top + RESIZE_BOX_RADIUS + 1) && (e.Y <= rect_bottom - RESIZE_BOX_RADIUS - 1) && (e.X >= rect_right - RESIZE_BOX_RADIUS) && (e.X <= rect_right + RESIZE_BOX_RADIUS))
				)
				{
					Cursor = Cursors.SizeAll;
				}
				if (e.X >= rect_left - RESIZE_BOX_RADIUS && e.X <= rect_left + RESIZE_BOX_RADIUS && e.Y >= rect_top - RESIZE_BOX_RADIUS && e.Y <= rect_top + RESIZE_BOX_RADIUS)
				{
					// The top-left and bottom-right handles share the diagonal cursor, as do the
					// top-right and bottom-left handles below.
					Cursor = Cursors.SizeNWSE;
				}
				if (e.X >= rect_right - RESIZE_BOX_RADIUS && e.X <= rect_right + RESIZE_BOX_RADIUS && e.Y >= rect_top - RESIZE_BOX_RADIUS && e.Y <= rect_top + RESIZE_BOX_RADIUS)
				{
					Cursor = Cursors.SizeNESW;
				}
				if (e.X >= rect_left - RESIZE_BOX_RADIUS && e.X <= rect_left + RESIZE_BOX_RADIUS && e.Y >= rect_bottom - RESIZE_BOX_RADIUS && e.Y <= rect_bottom + RESIZE_BOX_RADIUS)
				{
					Cursor = Cursors.SizeNESW;
				}
				if (e.X >= rect_right - RESIZE_BOX_RADIUS && e.X <= rect_right + RESIZE_BOX_RADIUS && e.Y >= rect_bottom - RESIZE_BOX_RADIUS && e.Y <= rect_bottom + RESIZE_BOX_RADIUS)
				{	
					Cursor = Cursors.SizeNWSE;
				}
			}
		}
		/// <summary>
		/// Refits the image rectangle so stored percentages map onto the new control size.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			UpdateImageBounds();
		}
		/// <summary>
		/// Draws unselected frames first and the selected frame last so it sits on top, then the
		/// empty-list hint and the rubber band.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			Graphics g = pe.Graphics;

			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.TextRenderingHint = TextRenderingHint.AntiAlias;

			// Runs one pass beyond the last index; the selected frame is skipped at its own index
			// and drawn in that extra pass.
			for (int i = 0; i <= rahmen.Count; i++)
			{
				if (rahmen.Count <= 0)
					break;

				if (i != akt_rahmen_index && (i < rahmen.Count || akt_rahmen_index >= 0))
				{
					// For i == Count this reads the selected zone. If nothing is selected
					// (akt_rahmen_index is -1), that extra pass is skipped by the check above.
					Rahmen current_rahmen = rahmen[rahmen.Count > i ? i : akt_rahmen_index];
					int rect_top    = (int)(current_rahmen.rahmen.Top    * image_bounds.Height / POSITION_BASE) + image_bounds.Top;
					int rect_left   = (int)(current_rahmen.rahmen.Left   * image_bounds.Width  / POSITION_BASE) + image_bounds.Left;
					int rect_bottom = (int)(current_rahmen.rahmen.Bottom * image_bounds.Height / POSITION_BASE) + image_bounds.Top;
					int rect_right  = (int)(current_rahmen.rahmen.Right  * image_bounds.Width  / POSITION_BASE) + image_bounds.Left;
					Rectangle rect = new Rectangle(rect_left, rect_top, rect_right - rect_left, rect_bottom - rect_top);

					// Styling for the selected frame: a light fill tinted by schema state,
					// diagonal hatching for a fallback schema, a green outline and four red corner
					// handles.
					if (i == rahmen.Count)
					{
						Color fill_color_alpha = Color.LightGreen;
						if (current_rahmen.passthrough_obj != null && current_rahmen.passthrough_obj.GetType() == typeof(BarcodeProfil_Erkennungsschema))
						{
							BarcodeProfil_Erkennungsschema tmp_erkennungsschema = (BarcodeProfil_Erkennungsschema)current_rahmen.passthrough_obj;
							fill_color_alpha = tmp_erkennungsschema.aktiv ? Color.LightGreen : Color.LightPink;
							if (tmp_erkennungsschema.fallback)
							{
								g.FillRectangle(new HatchBrush(HatchStyle.LightDownwardDiagonal, Color.FromArgb(FRAME_ALPHA_FALLBACK_LINES, tmp_erkennungsschema.aktiv ? Color.Green : Color.Red), Color.Transparent), rect);
							}
						}

						g.FillRectangle(new SolidBrush(Color.FromArgb(FRAME_ALPHA_INACTIVE, fill_color_alpha)), rect);

						g.DrawRectangle(Pens.Green, rect);

						// Each handle is 7 by 7 pixels centred on its corner, matching the hit
						// areas used by the mouse handlers.
						g.FillRectangle(new SolidBrush(Color.Red), rect.Left - RESIZE_BOX_RADIUS, rect.Top - RESIZE_BOX_RADIUS, RESIZE_BOX_SIZE, RESIZE_BOX_SIZE);
						g.DrawRectangle(Pens.Green, rect.Left - RESIZE_BOX_RADIUS, rect.Top - RESIZE_BOX_RADIUS, RESIZE_BOX_SIZE, RESIZE_BOX_SIZE);

						g.FillRectangle(new SolidBrush(Color.Red), rect.Right - RESIZE_BOX_RADIUS, rect.Top - RESIZE_BOX_RADIUS, RESIZE_BOX_SIZE, RESIZE_BOX_SIZE);
						g.DrawRectangle(Pens.Green, rect.Right - RESIZE_BOX_RADIUS, rect.Top - RESIZE_BOX_RADIUS, RESIZE_BOX_SIZE, RESIZE_BOX_SIZE);

						g.FillRectangle(new SolidBrush(Color.Red), rect.Left - RESIZE_BOX_RADIUS, rect.Bottom - RESIZE_BOX_RADIUS, RESIZE_BOX_SIZE, RESIZE_BOX_SIZE);
						g.DrawRectangle(Pens.Green, rect.Left - RESIZE_BOX_RADIUS, rect.Bottom - RESIZE_BOX_RADIUS, RESIZE_BOX_SIZE, RESIZE_BOX_SIZE);

						g.FillRectangle(new SolidBrush(Color.Red), rect.Right - RESIZE_BOX_RADIUS, rect.Bottom - RESIZE_BOX_RADIUS, RESIZE_BOX_SIZE, RESIZE_BOX_SIZE);
						g.DrawRectangle(Pens.Green, rect.Right - RESIZE_BOX_RADIUS, rect.Bottom - RESIZE_BOX_RADIUS, RESIZE_BOX_SIZE, RESIZE_BOX_SIZE);
					}
					else
					{
						// Starts at alpha 50 and loses 5 for each later-drawn frame that overlaps
						// this one, so two overlaps give 40; if it would reach 5 or less the fill
						// is dropped entirely.
						int fill_color_alpha2 = FRAME_ALPHA_INACTIVE;
						for (int j = i + 1; j <= rahmen.Count; j++)
						{
							if (j != akt_rahmen_index && (j < rahmen.Count || akt_rahmen_index >= 0))
							{
								Rahmen other_rahmen = rahmen[rahmen.Count > j ? j : akt_rahmen_index];
								if (current_rahmen.rahmen.IntersectsWith(other_rahmen.rahmen))
								{
									if (fill_color_alpha2 > FRAME_ALPHA_OVERLAY_DECREMENT)
										fill_color_alpha2 -= FRAME_ALPHA_OVERLAY_DECREMENT;
									else
									{
										fill_color_alpha2 = 0;
										break;
									}
								}
							}
						}
						if (fill_color_alpha2 > 0)
							g.FillRectangle(new SolidBrush(Color.FromArgb(fill_color_alpha2, Color.LightGray)), rect);

						g.DrawRectangle(Pens.Black, rect);
					}
				}
			}

			// Shows a hint rotated 45 degrees across the centre when no frames exist.
			if (rahmen.Count <= 0)
			{
				string info_text = "Bitte ziehen sie mit der Maus einen Rahmen...";
				Font font = new Font(FontFamily.GenericSerif, TEXT_FONT_SIZE);
				SizeF width = g.MeasureString(info_text, font);

				g.RotateTransform(TEXT_ROTATION_ANGLE);

				// A line of text of width w laid diagonally at 45 degrees covers a square with
				// sides w divided by the square root of 2, for example about 141 pixels for w =
				// 200.
				SizeF inforect_size = new SizeF((float)Math.Sqrt(Math.Pow(width.Width, 2) / 2), (float)Math.Sqrt(Math.Pow(width.Width, 2) / 2));
				PointF inforect_position = new PointF(Width / 2 - inforect_size.Width / 2, Height / 2 - inforect_size.Height / 2);
				float deg = (TEXT_ROTATION_ANGLE / 360) * 2 * (float)Math.PI;
				// Rotates the centred screen position by the opposite angle, so that after the
				// 45-degree transform the text lands at that point on screen.
				float y = (float)Math.Cos(deg) * inforect_position.Y - ((float)Math.Sin(deg) * inforect_position.X);
				float x = (float)Math.Sin(deg) * inforect_position.Y + ((float)Math.Cos(deg) * inforect_position.X);

				inforect_position = new PointF(x, y);

				g.DrawRectangle(new Pen(Color.FromArgb(FRAME_ALPHA_ACTIVE, Color.Blue)),
					new Rectangle((int)inforect_position.X - 1, (int)inforect_position.Y - 1, (int)width.Width + 2, (int)width.Height + 2));
				g.FillRectangle(new SolidBrush(Color.FromArgb(FRAME_ALPHA_ACTIVE, Color.LightGray)),
					new Rectangle((int)inforect_position.X, (int)inforect_position.Y, (int)width.Width, (int)width.Height));
				g.DrawString(info_text, new Font(FontFamily.GenericSerif, TEXT_FONT_SIZE), Brushes.Red, inforect_position);
				// Undoes the rotation so the rubber band below is drawn unrotated.
				g.RotateTransform(-TEXT_ROTATION_ANGLE);
			}

			if (mouse_is_down == MouseDownType.down_and_create_rahmen)
			{
				g.FillRectangle(new SolidBrush(Color.FromArgb(FRAME_ALPHA_ONCREATE, Color.LightGray)), mouse_rectangle);
				g.DrawRectangle(mouse_rectangle_has_min_size ? Pens.Black : Pens.Red, mouse_rectangle);
			}
		}

		/// <summary>
		/// Fits the image into the control while keeping its aspect ratio and centring it along the
		/// spare axis; with no image the bounds are empty.
		/// </summary>
		private void UpdateImageBounds()
		{
			if (Image == null)
			{
				image_bounds = new Rectangle();
			}
			else
			{
				int startx = 0;
				int starty = 0;
				int width = -1;
				int height = -1;

				double viewer_ratio = (double)Height / (double)Width;
				double image_ratio = (double)Image.Height / (double)Image.Width;
				// Ratios are height over width; when the control is not taller than the image, the
				// image fills the height, so a 1000x1414 image in an 800x600 control gets height
				// 600, width 424 and startx 188.
				if (!(viewer_ratio > image_ratio))
				{
					height = Height;
					width = (int)((double)Image.Width * height / Image.Height);
					startx = (int)((Width - width) / 2.0);
					// Shrinking by one makes Right and Bottom the last pixel inside the image,
					// which the rubber band clamp in OnMouseMove relies on.
					height--;
					width--;
				}
				else
				{
					width = Width;
					height = (int)((double)Image.Height * width / Image.Width);
					starty = (int)((Height - height) / 2.0);
					height--;
					width--;
				}
				image_bounds = new Rectangle(startx, starty, width, height);
			}
		}

		// Methods to access the control
		internal int GetRahmenCount()
		{
			return rahmen.Count;
		}
		/// <summary>
		/// Selects a frame and raises OnSelectRahmen with Select_External; an index outside the
		/// list is ignored.
		/// </summary>
		internal void SelectRahmen(int rahmen_index)
		{
			SelectRahmen(rahmen_index, true);
		}
		internal void SelectRahmen(int rahmen_index, bool throw_event)
		{
			SelectRahmen(rahmen_index, throw_event, Event_Reason.Select_External);
		}
		/// <summary>
		/// Ignores indices outside the list without raising anything; otherwise repaints before
		/// notifying, so subscribers see the new selection already drawn.
		/// </summary>
		private void SelectRahmen(int rahmen_index, bool throw_event, Event_Reason grund)
		{
			if (rahmen_index < 0 || rahmen_index >= rahmen.Count)
				return;

			akt_rahmen_index = rahmen_index;
			Refresh();

			if (throw_event && OnSelectRahmen != null)
				OnSelectRahmen(rahmen_index, rahmen[rahmen_index], grund);
		}
		/// <summary>
		/// Returns null instead of throwing for an index outside the list.
		/// </summary>
		internal Rahmen GetRahmen(int rahmen_index)
		{
			if (rahmen_index < 0 || rahmen_index >= rahmen.Count)
				return null;

			return rahmen[rahmen_index];
		}
		/// <summary>
		/// Appends a frame given in percent units; it is selected when requested or when it is the
		/// only frame, in which case OnSelectRahmen fires with Select_External.
		/// </summary>
		internal void AddRahmen(Rahmen neuer_rahmen, bool select)
		{
			rahmen.Add(neuer_rahmen);
			Refresh();
			if (select || rahmen.Count == 1)
				SelectRahmen(rahmen.Count - 1);
		}
		/// <summary>
		/// Removes a frame and keeps the selection pointing at a valid frame.
		/// </summary>
		internal void DeleteRahmen(int rahmen_index)
		{
			if (rahmen_index < 0 || rahmen_index >= rahmen.Count)
				return;

			bool delete_selected = rahmen_index == akt_rahmen_index;
			rahmen.RemoveAt(rahmen_index);
			// Deleting the selected frame moves the selection to index 0, or clears it and raises
			// a Delete event with index -1 and a null frame when the list is now empty.
			if (delete_selected)
			{
				if (rahmen.Count > 0)
					SelectRahmen(0);
				else
				{
					akt_rahmen_index = -1;
					if (OnSelectRahmen != null)
						OnSelectRahmen(-1, null, Event_Reason.Delete);
				}
			}
			else if (akt_rahmen_index > rahmen_index)
				SelectRahmen(akt_rahmen_index - 1);
			Refresh();
		}
		/// <summary>
		/// Moves a frame to a new position in the list, clamping the target into the valid range,
		/// and raises a Move event carrying the new index.
		/// </summary>
		internal void MoveRahmen(int rahmen_index_alt, int rahmen_index_neu)
		{
			if (rahmen_index_alt < 0 || rahmen_index_alt >= rahmen.Count)
				return;
			if (rahmen_index_neu >= rahmen.Count)
				rahmen_index_neu = rahmen.Count - 1;
			if (rahmen_index_neu < 0)
				rahmen_index_neu = 0;

			Rahmen tmp_rahmen = rahmen[rahmen_index_alt];
			rahmen.Remove(tmp_rahmen);
			rahmen.Insert(rahmen_index_neu, tmp_rahmen);

			if (OnSelectRahmen != null)
				OnSelectRahmen(rahmen_index_neu, tmp_rahmen, Event_Reason.Move);
		}



		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
