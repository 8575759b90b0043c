/*
 * Shows a mind map as a tree of DrawableNode controls that hang from _root and are all added flat
 * to this view's Controls. The constructor sets the shared static move callback, so a node dragged
 * or resized calls RefreshByMovingNode, which shifts that node's descendants and invalidates the
 * view. Paint then redraws one Bezier curve from each node to each of its children, walking the
 * Child lists from the root. Load creates the root only if none exists, and ClearAndCreateNodeTree
 * swaps in a whole loaded tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;


namespace MMView
{
	public class MindMapView : UserControl
	{
		private Pen _nodePen = new Pen(Color.DimGray , 4) ;
		private DrawableNode _root;

		private System.ComponentModel.IContainer components = null;

		//----------//
		// プロパティ
		//----------//
		public Pen NodeLine { get { return (_nodePen); } set { _nodePen = value; } }
		public DrawableNode RootNode { get { return (_root); } }

		public static void SetPen(Color col, float width)
		{
			DrawablePanel.SetPen(col, width);
		}

		//--------------//
		// コンストラクタ
		//--------------//
		public MindMapView()
		{
			InitializeComponent();

			// The callback is static, so the most recently constructed view receives moves from
			// every panel.
			DrawablePanel.MovedCB = new MovedCallback(RefreshByMovingNode);
		}


		// ルートノードがなければ生成する
		public void CreateRoot()
		{
			// Does nothing when a root already exists, so calling it again keeps the current map.
			if (null == _root)
			{
				_root = new DrawableNode(true);

				// Centers the root in the view.
				_root.Top = Height / 2 - _root.Height / 2;
				_root.Left = Width / 2 - _root.Width / 2;

				Controls.Add(_root);
				ActiveControl = _root;
			}
		}


		// ビュー内にある要素を消去する
		public void ClearAll()
		{
			// Removes every node control from the view, but only the root's direct Child list is
			// emptied.
			Controls.Clear();
			if (null != _root)
			{
				_root.Child.Clear();
			}
			_root = null;
		}


		// ノードを追加
		public void AddNode(DrawableNode parent, DrawableNode target)
		{
			// With a null parent the node is shown but not linked, so no connecting line is drawn
			// to it.
			if (null != parent)
			{
				parent.Child.Add(target);
			}

			Controls.Add(target);
		}


		/// <summary>
		/// The given node becomes the root as is, whether or not its IsRoot flag is set, and every
		/// node below it is added as a control.
		/// </summary>
		public void ClearAndCreateNodeTree(DrawableNode nodeTree)
		{
			ClearAll();

			_root = nodeTree;
			AddToControl(_root);

			Refresh();
		}

		public void AddToControl(DrawableNode node)
		{
			Controls.Add(node);
			node.Refresh();
			
			foreach (DrawableNode child in node.Child)
			{
				AddToControl(child);
			}
		}

		// 選択しているオブジェクトを取得
		public DrawableNode GetActiveDrawableNode()
		{
			Control control = ActiveControl;

			if (control == null)
				return (null);

			Type activeType = control.GetType();
			// An exact type match, so a DrawablePanel or a subclass of DrawableNode gives null.
			if (activeType != typeof(DrawableNode))
				return (null);

			return ((DrawableNode)control);
		}


		// ノードを移動させるときに親子関係のあるノードをもれなく移動させる処理
		private void RefreshByMovingNode(Control sender, Point moveVec)
		{
			sender.BringToFront();

			// The sender must be a DrawableNode.
			MoveNodeChild((DrawableNode)sender, moveVec);

			// Repaints the view so the connecting curves follow the moved nodes.
			Invalidate();
		}
		// 子ノードが移動するようにする
		private void MoveNodeChild(DrawableNode node, Point vec)
		{
			DrawableNode.MoveChild(node, vec);
		}


		//--------------------
		// ノード間を結ぶ線を描く
		//--------------------
		// ノード間を結ぶ線描画処理を初期化
		private void DrawNodeLine(Graphics g, DrawableNode node)
		{
			if (node == null)
				return;

			Point point = new Point();
			Point target = new Point();
			Point con_1 = new Point();
			Point con_2 = new Point();

			bool horizontal = false;

			// 子のノードを取得
			foreach (DrawableNode childNode in node.Child)
			{
				// The endpoints are taken again from the parent's centre for each child, because
				// the previous pass moved them to the edges.
				point.X = node.Left + (int)(node.Width * 0.5f);
				point.Y = node.Top + (int)(node.Height * 0.5f);
				target.X = childNode.Left + (int)(childNode.Width * 0.5f);
				target.Y = childNode.Top + (int)(childNode.Height * 0.5f);

				// 縦方向か横方向かを判別
				horizontal = Math.Abs(target.X - point.X) > Math.Abs(target.Y - point.Y);

				// 縦方向か横方向か
				if(horizontal)
				{
					// The curve leaves from the side facing the child. For example, a parent at
					// Left 0, Top 0, Width 150, Height 100 has its centre at (75,50), and a
					// same-sized child at Left 300 has its centre at (375,50); the line is
					// horizontal, so the endpoints become (150,50) and (300,50).
					if(point.X < target.X)
					{
						point.X += (int)(node.Width * 0.5f);
						target.X -= (int)(childNode.Width * 0.5f);
					}
					else
					{
						point.X -= (int)(node.Width  * 0.5f);
						target.X += (int)(childNode.Width * 0.5f);
					}
				}
				else
				{
					if(point.Y < target.Y)
					{
						point.Y += (int)(node.Height * 0.5f);
						target.Y -= (int)(childNode.Height * 0.5f);
					}
					else
					{
						point.Y -= (int)(node.Height * 0.5f);
						target.Y += (int)(childNode.Height * 0.5f);
					}
				}

				// ベジエのパラメータ計算
				con_1.X = (int)((point.X + target.X) * 0.5f); 
				// Both control points start at the midpoint (225,50) and keep their own endpoint's
				// Y, which gives an S-shaped curve when the ends are at different heights.
				con_1.Y = (int)((point.Y + target.Y) * 0.5f);
				con_2 = con_1;
	
				// 縦方向か横方向か
				if(horizontal)
				{
					con_1.Y = point.Y;
					con_2.Y = target.Y;
				}
				else
				{
					con_1.X = point.X;
					con_2.X = target.X;
				}

				//線を描く
				g.DrawBezier(_nodePen, point, con_1, con_2, target);

				if (childNode.Child.Count > 0)
				{
					DrawNodeLine(g, childNode);
				}
			}
		}

		private void MindMapView_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// The background is cleared before the curves are drawn, so the old curves vanish
			// after a move.
			g.Clear(BackColor);
			DrawNodeLine(g, _root);
		}

		private void MindMapView_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Control old = ActiveControl;

				// Clicking an empty part of the view moves focus to the root, or to nothing if
				// there is no root.
				if (_root != null)
				{
					ActiveControl = _root;
					_root.Refresh();
				}
				else
				{
					ActiveControl = null;
				}

				// Any stroke in progress on the control that was active before is cancelled. The
				// cast expects that control to be a DrawablePanel.
				if (old != null)

				{
					((DrawablePanel)old).CancelDrawing();

					old.Refresh();
				}
			}
		}




		private void MindMapView_Load(object sender, EventArgs e)
		{
			CreateRoot();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.WhiteSmoke;
			this.DoubleBuffered = true;
			this.Name = "MindMapView";
			this.Load += new EventHandler(this.MindMapView_Load);
			this.Paint += new PaintEventHandler(this.MindMapView_Paint);
			this.MouseDown += new MouseEventHandler(this.MindMapView_MouseDown);
			this.ResumeLayout(false);
		}
	}
}
