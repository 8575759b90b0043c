/*
 * Makes a drawable panel into a node of a tree: each node keeps a parent reference, a list of
 * child nodes and a type (root or normal), and the type picks its background colour. Moves are
 * passed down to every descendant, and visibility can be set for a whole subtree at once.
 * OutputXml writes a node and its subtree as nested NodeData elements. CreateFromXml reads those
 * same element names back, builds each node first and then recurses into its Child element.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace MMView
{
	// ノードコンポーネント
	[Serializable()]
	public class DrawableNode : DrawablePanel
	{
		/// <summary>
		/// Root differs from Normal here only in its background colour and in the Root element
		/// written to XML; SetRoot is the only code that makes a node Root.
		/// </summary>
		private enum NodeType
		{
			Root,
			Normal,
		};

		// メンバ変数
		private List<DrawableNode> _child;
		private DrawableNode _parent;
		private NodeType _type = NodeType.Normal;

		/// <summary>
		/// The copy is always Normal even if the source is the root, and it keeps the parent it was
		/// constructed with. The copy is not added to that parent's Child list. Children are
		/// recreated recursively with tgt as their parent.
		/// </summary>
		public void CopyTo(DrawableNode tgt)
		{
			base.CopyTo(tgt);

			tgt._type = NodeType.Normal;

			foreach (DrawableNode child in Child)
			{
				DrawableNode c = new DrawableNode(tgt);
				child.CopyTo(c);
				tgt.Child.Add(c);
			}
		}


		//----------//
		// プロパティ
		//----------//
		public List<DrawableNode> Child
		{
			get
			{
				// The list is created on first read, so callers always get a non-null list even
				// for a node that never had children.
				if (null == _child)
					_child = new List<DrawableNode>();
				return (_child);
			}
		}


		//--------------//
		// コンストラクタ
		//--------------//
		public DrawableNode()
		{
			SetDefaultColor();
			UpdateSurface();
		}
		public DrawableNode(bool isRoot)
		{
			if (isRoot)
			{
				// SetRoot runs before SetDefaultColor, so a root node gets the root colour.
				SetRoot();
			}
			SetDefaultColor();
			UpdateSurface();
		}
		public DrawableNode(DrawableNode parent)
		{
			// The parent is only recorded here, and the node is not added to parent.Child; CopyTo
			// and CreateFromXml add it themselves after building it.
			_parent = parent;
			SetDefaultColor();
			UpdateSurface();
		}

		// 親の取得
		public DrawableNode GetParent()
		{
			return (_parent);
		}
		
		// ルート親かどうか
		public bool IsRoot()
		{
			if (_type == NodeType.Root)
			{
				return (true);
			}
			else
			{
				return (false);
			}
		}

		// ルート親に設定
		private void SetRoot()
		{
			_parent = null;
			_type = NodeType.Root;
			SetDefaultColor();
			UpdateSurface();
		}
		
		// 可視か設定
		public void SetVisible(bool sw)
		{
			Visible = sw;
			
			// Recurses, so hiding a node hides every node below it.
			foreach(DrawableNode node in Child)
			{
				node.SetVisible(sw);
			}
		}
		
		// ノードの型に応じたデフォルトの色設定
		private void SetDefaultColor()
		{
			if (_type == NodeType.Root)
			{
				BackColor = Color.SeaShell;
			}
			else
			{
				BackColor = Color.Ivory;
			}
		}


		// 指定ノードと子ノードを指定移動させる
		public static void MoveChild(DrawableNode node, Point vec)
		{
			// Shifts every descendant of node by vec but not node itself, which the caller moves.
			// For example, vec (5,-3) moves a child at (100,40) to (105,37), and its children
			// shift by the same amount.
			foreach (DrawableNode child in node.Child)
			{
				// ドラッグ移動時にまれに逆方向に移動させてしまうので防ぐ処理
				if (node.Left >= child.Left && node.IsResizing)
					continue;

				// A child skipped by the check above is skipped along with its whole subtree,
				// because the recursion below never runs for it.
				child.Top += vec.Y;
				child.Left += vec.X;
				
				if (0 < child.Child.Count)
				{
					MoveChild(child,vec);
				}
			}
		}


		//-----------------------//
		// ノードのデータ入出力
		//-----------------------//
		// データ出力
		public void OutputXml(XmlTextWriter xtw)
		{
			// Layout is NodeData holding scalar fields, then Lines, then Child with nested
			// NodeData elements; CreateFromXml relies on these exact names.
			xtw.WriteStartElement("NodeData");

			xtw.WriteElementString("Root", IsRoot() ? "true" : "false");
			xtw.WriteElementString("PosX", Left.ToString());
			xtw.WriteElementString("PosY", Top.ToString());
			xtw.WriteElementString("Width", Width.ToString());
			xtw.WriteElementString("Height", Height.ToString());
			// Stored as the signed 32-bit ARGB integer, which Color.FromArgb turns back into the
			// same colour.
			xtw.WriteElementString("BackCol", BackColor.ToArgb().ToString());
			
			xtw.WriteStartElement("Lines");
			foreach (LineData line in Lines)
			{
				line.OutputXml(xtw);
			}
			xtw.WriteEndElement();

			xtw.WriteStartElement("Child");
			foreach (DrawableNode childNode in Child)
			{
				childNode.OutputXml(xtw);
			}
			xtw.WriteEndElement();

			xtw.WriteEndElement();
		}


		// データ読み込み
		public static DrawableNode CreateFromXml(DrawableNode parent, XmlNode xmlNode)
		{
			// The parent is set first; a Root element reading "true" later calls SetRoot, which
			// sets the parent back to null.
			DrawableNode creatingNode = new DrawableNode(parent);

			// Color.Empty marks "no BackCol seen". The colour is applied after the loop because
			// SetRoot resets the colour to the default, so it must not overwrite a stored colour
			// that came earlier in the element.
			Color backCol = Color.Empty;

			foreach (XmlNode node in xmlNode.ChildNodes)
			{
				switch (node.Name)
				{
					case "Root":
						if (node.InnerText == "true")
						{
							creatingNode.SetRoot();
						}
						break;
					case "PosX":
						creatingNode.Left = Convert.ToInt32(node.InnerText);
						break;
					case "PosY":
						creatingNode.Top = Convert.ToInt32(node.InnerText);
						break;
					case "Width":
						creatingNode.Width = Convert.ToInt32(node.InnerText);
						break;
					case "Height":
						creatingNode.Height = Convert.ToInt32(node.InnerText);
						break;
					case "BackCol":
						backCol = Color.FromArgb(Convert.ToInt32(node.InnerText));
						break;
					default:
						break;
				}
			}
			if (backCol != Color.Empty)
			{
				creatingNode.BackColor = backCol;
			}

			//---子要素を持つ要素は
			// 一時保管 - Linesの中にある複数の同一要素を調べて、その要素ごとに分けて生成開始する
			// 要素の数だけ読み込みを始めることになるで、各関数がそれぞれの要素データを最後まで読込む
			// 全てのLinesの中を調べたら、Childをたどって読込処理する

			// Lines調査
			XmlNode linesNode = xmlNode.SelectSingleNode("Lines");

			// 数だけ読込処理して、リストに追加してく
			foreach (XmlNode lineNode in linesNode.ChildNodes)
			{
				// Lines are added without a refresh, and AddLine drops any with one point or
				// fewer; a single UpdateSurface then redraws them all.
				creatingNode.AddLine( LineData.CreateFromXml(lineNode) ,false);
			}
			creatingNode.UpdateSurface();

			// childを取得
			XmlNode childNode = xmlNode.SelectSingleNode("Child");

			// データを全てわりあて終わるに生成呼び出し - リストに追加
			foreach (XmlNode childXml in childNode.ChildNodes)
			{
				// Each child is built with this node as its parent and then appended, because the
				// constructor does not add it to the list.
				creatingNode.Child.Add(CreateFromXml(creatingNode, childXml));
			}

			return (creatingNode);
		}

		public static DrawableNode CreateFromXml(XmlNode xmlNode)
		{
			// A top-level node starts with no parent.
			return(CreateFromXml(null, xmlNode));
		}
	}


}
