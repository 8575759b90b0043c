/*
 * Provides a control that keeps freehand strokes in an off-screen bitmap and lets the user move
 * it, resize it or draw on it with the left mouse button. A double-click switches between a layout
 * state, where a press near the right or bottom edge resizes and a press elsewhere drags, and a
 * drawing state, where the static EraseMode chooses between drawing and erasing. The stroke list
 * is the source for the bitmap: the bitmap is cleared and the strokes are drawn again, and Paint
 * copies the bitmap to the screen with a border that shows focus and state. The pen, the erase
 * mode and four callbacks are static and shared by all panels. When the add-line or remove-line
 * callback is set, the panel hands that work to it instead of changing its own list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MMView
{
	// ドラッグ移動ができるコントロールコンポーネント
	[Serializable()]
	public class DrawablePanel : UserControl
	{
		/// <summary>
		/// Records the gesture started by the last left press; a left release always sets it back
		/// to Normal.
		/// </summary>
		private enum Mode
		{
			Normal,
			Dragging,
			Drawing,
			Resizing,
			Erasing,
		};

		private static bool _isErasable = false;
		private static Color _penCol = Color.Black;
		private static float _penWidth = 3.0f;
		/// <summary>
		/// Stays null until SetPen is first called; finishing a stroke reads its colour and width,
		/// so SetPen must be called before any stroke is drawn.
		/// </summary>
		private static Pen _drawPen = null;

		private static MovedCallback _movedCB = null;
		private static AddLineCallback _addLineCB = null;
		private static RemoveLineCallback _removeLineCB = null;
		private static OnFocusCallback _onFocus = null;

		/// <summary>
		/// The smallest size a mouse resize can reach.
		/// </summary>
		private const int WIDTH_MIN = 16;
		private const int HEIGHT_MIN = 16;
		private const int ERASERADIUS = 2;


		// メンバ変数
		private List<LineData> _lineList = new List<LineData>();

		// 一時的なデータ
		private List<Point> _nowLine = new List<Point>();
		/// <summary>
		/// The last point appended to the stroke being drawn, used to skip repeat events at the
		/// same position.
		/// </summary>
		private Point _oldPos = new Point();

		/// <summary>
		/// Toggled by double-click; false means the layout state (drag or resize), true means
		/// drawing or erasing.
		/// </summary>
		private Boolean _isDrawable;
		private Graphics _gra;
		/// <summary>
		/// The bitmap only grows in ResizeSurface, so after the panel shrinks it keeps its larger
		/// size and the strokes outside the visible area.
		/// </summary>
		private Bitmap _bmp;

		/// <summary>
		/// The cursor captured at the press; it decides whether a resize changes height, width or
		/// both.
		/// </summary>
		private Cursor _resizeCursor;
		private Point _startPos = new Point();
		private Mode _mode;

		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Appends clones of this panel's lines to tgt's list without clearing what tgt already
		/// holds. The bitmap, size and place are copied too, so tgt shows the strokes without a
		/// redraw and later strokes are drawn into the copied bitmap.
		/// </summary>
		public void CopyTo(DrawablePanel tgt)
		{
			foreach (LineData lineData in _lineList)
			{
				tgt._lineList.Add(lineData.Clone());
			}

			tgt._bmp = (Bitmap)_bmp.Clone();
			tgt._gra = Graphics.FromImage(tgt._bmp);
			tgt.Bounds = Bounds;
		}


		//----------//
		// プロパティ
		//----------//
		public static MovedCallback MovedCB
		{
			set { _movedCB = value; }
			get { return (_movedCB); }
		}
		public static AddLineCallback AddLineCB
		{
			set { _addLineCB = value; }
			get { return (_addLineCB); }
		}
		public static RemoveLineCallback RemoveLineCB
		{
			set { _removeLineCB = value; }
			get { return (_removeLineCB); }
		}
		public static OnFocusCallback OnFocus
		{
			set { _onFocus = value; }
			get { return (_onFocus); }
		}

		// 描いた線の数 (消しゴムで一括消去する線は1とする
		public int DrawnLineNum
		{ get { return (_lineList.Count); } }

		// 描かれている線のリスト
		public List<LineData> Lines
		{ get { return (_lineList); } }
		
		// リサイズ中か
		public bool IsResizing
		{ get { return (_mode == Mode.Resizing); } }

		// 消しゴムモードを設定
		public static bool EraseMode
		{
			set { _isErasable = value; }
			get { return (_isErasable); }
		}
		

		//--------------//
		// コンストラクタ
		//--------------//
		// エラー・ワーニング対策用の初期化を行う
		public DrawablePanel()
		{
			// InitializeComponent の自動スケーリングで Resize が来るので先にサーフェースを作る
			SetSurface();
			InitializeComponent();

			// Fills the new surface with the BackColor set in InitializeComponent.
			ClearSurface();
			SetBorderStyle();
		}

		/// <summary>
		/// One shared Pen is created once and then updated in place, so every panel draws with the
		/// latest colour and width.
		/// </summary>
		public static void SetPen(Color col, float width)
		{
			_penCol = col;
			_penWidth = width;

			if (_drawPen == null)
			{
				_drawPen = new Pen(_penCol, _penWidth);
			}
			else
			{
				_drawPen.Color = _penCol;
				_drawPen.Width = _penWidth;
			}
		}

		private void SetSurface()
		{
			_bmp = new Bitmap(Width, Height);
			_gra = Graphics.FromImage(_bmp);
		}

		/// <summary>
		/// Grows each side of the bitmap to the larger of the bitmap's and the control's size and
		/// never shrinks it. For example, a 150x100 bitmap with a 120x180 control becomes 150x180.
		/// The Bitmap(Image, Size) constructor scales the old image, so callers clear and redraw
		/// afterwards.
		/// </summary>
		private void ResizeSurface()
		{
			int width = _bmp.Width;
			int height = _bmp.Height;

			if (Width > width || Height > height)
			{
				width = (Width > width) ? Width : width;
				height = (Height > height) ? Height : height;

				Bitmap oldBmp = _bmp;
				_bmp = new Bitmap(oldBmp, new Size(width, height));
				oldBmp.Dispose();
				// The Graphics is tied to the old bitmap, so it is replaced together with the
				// bitmap.
				_gra.Dispose();
				_gra = Graphics.FromImage(_bmp);
			}
		}


		// 枠線のスタイルを変更
		private void SetBorderStyle()
		{
		}


		// 線をすべて描く
		private void DrawAllLines()
		{
			// Draws on top of whatever the bitmap already holds; callers clear it first.
			foreach (LineData line in _lineList)
			{
				_gra.DrawLines(line.Pen, line.Line);
			}
			_gra.Flush();
		}

		// 特定の線を削除
		public void RemoveLine(LineData line , Boolean refresh)
		{
			// Changes only the list; the stroke stays in the bitmap until UpdateSurface clears and
			// redraws it.
			_lineList.Remove(line);
			if (refresh)Refresh();
		}

		// 特定の線を削除
		public void RemoveLine(LineData line)
		{
			RemoveLine(line, true);
		}


		// 線を追加
		public bool AddLine(LineData line, Boolean refresh)
		{
			// Returns false and stores nothing for a line with one point or fewer; otherwise the
			// line is drawn onto the bitmap at once, with no full redraw.
			if (line.Length <= 1)
				return (false);

			_lineList.Add(line);

			_gra.DrawLines(line.Pen, line.Line);
			_gra.Flush();
			if (refresh) Refresh();

			return (true);
		}
		public bool AddLine(LineData line)
		{
			return (AddLine(line, true));
		}


		// 座標に応じたカーソルを取得
		private Cursor GetCursor(int x, int y)
		{
			// The grab zone is the last six pixels on each axis. With a width of 150, x from 144
			// to 149 counts as the right edge, and a point inside both zones gives the diagonal
			// cursor.
			bool fixedW = x >= this.Size.Width - 6 && x <= this.Size.Width - 1;
			bool fixedH = y >= this.Size.Height - 6 && y <= this.Size.Height - 1;
			if (fixedW && fixedH)
			{
				return Cursors.SizeNWSE;
			}
			else if (fixedW)
			{
				return Cursors.SizeWE;
			}
			else if (fixedH)
			{
				return Cursors.SizeNS;
			}
			else
			{
				return Cursors.Default;
			}
		}

		// 座標から点を取得
		private void AddPointToNowLine(int x, int y)
		{
			_oldPos.X = x;
			_oldPos.Y = y;
			_nowLine.Add(new Point(x, y));
		}

		private void DrawablePanel_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			g.DrawImage(_bmp, new Point(0, 0));
			
			Rectangle rect = new Rectangle(0, 0, Width, Height);

			// Red solid means focused and drawing, red dotted means focused in the layout state,
			// and black dotted means not focused.
			if (Focused)
			{
				// 枠線指定
				if (_isDrawable)
				{
					ControlPaint.DrawBorder(g, rect, Color.Red, ButtonBorderStyle.Solid);
				}
				else
				{
					ControlPaint.DrawBorder(g, rect, Color.Red, ButtonBorderStyle.Dotted);
				}
			}
			else
			{
				ControlPaint.DrawBorder(g, rect, Color.Black, ButtonBorderStyle.Dotted);
			}
		}


		// サーフェースのクリア
		private void ClearSurface()
		{
			if (_gra != null) _gra.Clear(this.BackColor);
		}


		// 表示を更新
		public void UpdateSurface()
		{
			// Rebuilds the bitmap from the stroke list, which also removes the red stroke preview.
			ClearSurface();
			
			// その上に描く
			DrawAllLines();

			Refresh();
		}


		// 描かれている線を全てclearListへ移動
		public void ClearAllLine(Stack<LineData> clearList)
		{
			int num = _lineList.Count;

			// Pushes from last to first, so the first stroke ends up on top of the stack. The
			// bitmap is not redrawn here.
			for (int i = num - 1; 0 <= i; --i)
			{
				clearList.Push(_lineList[i]);
			}

			_lineList.Clear();
		}


		// 線を描く処理を中断する
		public void CancelDrawing()
		{
			if (_isDrawable)
			{
				_isDrawable = false;
				SetBorderStyle();
				_nowLine.Clear();
			}

			Refresh();
		}


		// マウスボタンが押された時に呼ばれる
		private void DrawablePanel_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			if (!_isDrawable)
			{
				// In the layout state, the cursor zone under the press picks resize or drag, and
				// the press position becomes the reference for later moves.
				Cursor.Current = GetCursor(e.X, e.Y);
				_resizeCursor = Cursor.Current;
				if (Cursors.Default != Cursor.Current)
				{
					// リサイズ開始
					_mode = Mode.Resizing;
				}
				else
				{
					// ドラッグ開始
					_mode = Mode.Dragging;
				}
				_startPos.X = e.X;
				_startPos.Y = e.Y;
				return;
			}


			if (_isErasable)
			{
				_mode = Mode.Erasing;
			}
			else
			{
				_mode = Mode.Drawing;
				_nowLine.Clear();
				AddPointToNowLine(e.X, e.Y);
			}

		}

		// マウスボタンが離された時に呼ばれる
		private void DrawablePanel_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			if (!_isDrawable)
			{
				// リサイズ終了
				if (_mode == Mode.Resizing)
				{
					// The Resize handler does nothing while Mode is Resizing, so the surface is
					// grown and redrawn once here at the end.
					ResizeSurface();
					ClearSurface();
					DrawAllLines();
					Refresh();
				}				
				_mode = Mode.Normal;
				return;
			}

			switch (_mode)
			{
				case Mode.Drawing:
					if (_oldPos.X != e.X || _oldPos.Y != e.Y)
					{
						AddPointToNowLine(e.X, e.Y);
					}

					// A click with no movement leaves one point and gives no stroke.
					if (1 < _nowLine.Count)
					{
						Point[] p = new Point[_nowLine.Count];
						int i;
						for (i = 0; i < _nowLine.Count; ++i)
						{
							p[i] = _nowLine[i];
						}
						LineData line = new LineData();
						line.Line = LineData.OptimizePoints(p);
						line.Color = _drawPen.Color;
						line.Width = _drawPen.Width;

						// When the callback is set the panel does not add the line itself; the
						// callback decides what to do with it.
						if (null != _addLineCB)
						{
							_addLineCB(this, line);
						}
						else
						{
							AddLine(line);
						}
					}

					_nowLine.Clear();
					// Replaces the red preview with the strokes from the list.
					UpdateSurface();
					break;
				case Mode.Dragging:
					break;
				case Mode.Resizing:
					break;
			}

			_mode = Mode.Normal;
		}

		private void DrawablePanel_MouseMove(object sender, MouseEventArgs e)
		{
			if (!Focused)
				return;

			if (!_isDrawable)
			{
				Cursor.Current = GetCursor(e.X, e.Y);
				switch (_mode)
				{
					case Mode.Resizing:
						// The delta is measured from _startPos, and both axes are clamped even
						// when only one is being resized. For example, with Height 20 and vec.Y
						// -10, 10 is below 16, so vec.Y becomes -4 and Height ends at 16.
						Point vec = new Point(e.X - _startPos.X, e.Y - _startPos.Y);
						
						// 最小値保持
						if (Height + vec.Y < HEIGHT_MIN)
						{
							vec.Y += HEIGHT_MIN - (Height + vec.Y);
						}
						if (Width + vec.X < WIDTH_MIN)
						{
							vec.X += WIDTH_MIN - (Width + vec.X);
						}
						
						// リサイズ
						if (_resizeCursor == Cursors.SizeNS || _resizeCursor == Cursors.SizeNWSE)
						{
							Height += vec.Y;
						}
						if (_resizeCursor == Cursors.SizeWE || _resizeCursor == Cursors.SizeNWSE)
						{
							Width += vec.X;
						}

						// 最小値保持
						if (Height < HEIGHT_MIN)
						{
							Height = HEIGHT_MIN;
						}
						if (Width < WIDTH_MIN)
						{
							Width = WIDTH_MIN;
						}

						if (_movedCB != null)
						{
							// The callback gets the clamped delta for both axes, whichever axes
							// actually changed.
							_movedCB(this, vec);
						}

						// Moves the reference point with the dragged edge, so the next move event
						// measures only the new motion.
						_startPos.X += vec.X;
						_startPos.Y += vec.Y;

						Refresh();
						break;
					case Mode.Dragging:
						// ドラッグ移動
						Point moveVec = new Point(e.X - _startPos.X, e.Y - _startPos.Y);
						Left += moveVec.X;
						Top += moveVec.Y;

						if (_movedCB != null)
						{
							_movedCB(this, moveVec);
						}
						break;
				}

				return;
			}


			switch (_mode)
			{
				case Mode.Drawing:
					if (_oldPos.X != e.X || _oldPos.Y != e.Y)
					{
						AddPointToNowLine(e.X, e.Y);

						// The preview is drawn in red onto the bitmap, redrawing the whole point
						// list each time.
						Pen pen = new Pen(Color.Red);
						Point[] points = new Point[_nowLine.Count];
						for (int i = 0; i < _nowLine.Count; ++i)
						{
							points[i] = _nowLine[i];
						}
						_gra.DrawLines(pen, points);
						_gra.Flush();
						pen.Dispose();

						Refresh();
					}
					break;
				case Mode.Erasing:
					LineData targetLine = null;

					Point target = new Point(e.X, e.Y);
					// Removes at most one stroke per move event: the first one for which both
					// checks hold.
					foreach (LineData line in _lineList)
					{
						if (line.CheckInner(target) && line.CheckCross(target, ERASERADIUS))
						{
							targetLine = line;
							break;
						}
					}

					if (targetLine != null)
					{
						if (_removeLineCB == null)
						{
							_lineList.Remove(targetLine);
							UpdateSurface();
						}
						else
						{
							_removeLineCB(this, targetLine);
						}
					}
					break;
			}
		}

		// ダブルクリック
		private void DrawablePanel_DoubleClick(object sender,EventArgs e)
		{
			// Switching state always drops a stroke that has not been finished.
			_isDrawable = !_isDrawable;
			SetBorderStyle();
			_nowLine.Clear();

			Refresh();
		}

		// フォーカスが外れた
		private void DrawablePanel_Leave(object sender, EventArgs e)
		{
			CancelDrawing();
		}

		// フォーカスが移った
		private void DrawablePanel_Enter(object sender, EventArgs e)
		{
			if (OnFocus != null)
			{
				OnFocus((Control)sender, e);

			}
			// フォーカスされた時の再描画
			Refresh();
		}

		private void DrawablePanel_Resize(object sender, EventArgs e)
		{
			// Skipped during a mouse resize; MouseUp does the same work once when the resize ends.
			if (_mode != Mode.Resizing)
			{
				ResizeSurface();
				ClearSurface();
				DrawAllLines();
				Refresh();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
			if (disposing)
			{
				// Releases the Graphics and bitmap this panel created or cloned.
				_gra.Dispose();
				_bmp.Dispose();
			}
		}

		/// <summary>
		/// Connects every mouse, focus, paint and resize handler used above.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Ivory;
			this.DoubleBuffered = true;
			this.Name = "DrawablePanel";
			this.Size = new Size(150, 100);
			this.DoubleClick += new EventHandler(this.DrawablePanel_DoubleClick);
			this.Paint += new PaintEventHandler(this.DrawablePanel_Paint);
			this.MouseMove += new MouseEventHandler(this.DrawablePanel_MouseMove);
			this.Leave += new EventHandler(this.DrawablePanel_Leave);
			this.MouseDown += new MouseEventHandler(this.DrawablePanel_MouseDown);
			this.Resize += new EventHandler(this.DrawablePanel_Resize);
			this.Enter += new EventHandler(this.DrawablePanel_Enter);
			this.MouseUp += new MouseEventHandler(this.DrawablePanel_MouseUp);
			this.ResumeLayout(false);
		}
	}
}
