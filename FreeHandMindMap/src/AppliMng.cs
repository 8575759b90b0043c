/*
 * Holds the application's shared state in one instance and exposes it through static members: the
 * command manager, main form, default line colour and width, cut node, current file name,
 * document-updated flag and the node line and form back colours. The line add and remove callbacks
 * each wrap the change in a command, hand it to the command manager through AddCommand and then
 * set the document-updated flag.
 */
using System.Drawing;

using MMView;

/// <summary>
/// アプリケーション機能の管理を行う
/// </summary>
namespace FreeHandMindMap
{
    // アプリケーション全体で共有するデータの管理
    public sealed class AppliMng
    {
        /// <summary>
        /// Created together with the single instance, so the whole application uses this one
        /// manager, which CmdMng exposes.
        /// </summary>
        private CommandManager _cmdMng = new CommandManager();
        private System.Windows.Forms.Form _mainForm;

        private Color _lineCol = Color.Black;       // ラインの基本色
        private float _lineWidth = 3.0f;            // ラインの幅

        /// <summary>
        /// Null until SetCutNode is called, and CutNode has no setter, so SetCutNode is the only
        /// way to change it.
        /// </summary>
        private DrawableNode _cutNode;              // Copy & Paste用マインドノード

        private string _curFileName;                // 現在暗黙にセットされているファイル名
        /// <summary>
        /// False at start; the line callbacks set it to true, and other code can change it only
        /// through IsUpdateDoc.
        /// </summary>
        private bool _updateDoc;                    // マインドマップが更新されているかどうかのフラグ

        private Color _nodeLineColor = Color.DimGray;   // ノードの線の色
        private Color _formBackColor = Color.WhiteSmoke;   // フォームの背景色


        /// <summary>
        /// AppliMng クラスのシングルトンインスタンス
        /// </summary>
        public static readonly AppliMng instance = new AppliMng();

        /// <summary>
        /// コンストラクタ
        /// 実装クラスの外部からの生成を抑止する
        /// </summary>
        private AppliMng() 
        { }


        /// <summary>
        /// コマンドマネジャー
        /// </summary>
        public static CommandManager CmdMng
        {
            get { return instance._cmdMng; }
        }

        /// <summary>
        /// コマンドを登録する
        /// </summary>
        public static void AddCommand( CmdAppBase cmd )
        {
            // Registering and running are one step here: the command is passed straight to
            // ExecuteCommand.
            instance._cmdMng.ExecuteCommand( cmd );
        }

        /// <summary>
        /// メインフォーム
        /// </summary>
        public static System.Windows.Forms.Form MainForm
        {
            get { return instance._mainForm; }
            set { instance._mainForm = value; }
        }

        /// <summary>
        /// デフォルトラインの色
        /// </summary>
        public static Color LineColor
        {
            get { return instance._lineCol; }
            set { instance._lineCol = value; }
        }

        /// <summary>
        /// デフォルトラインの太さ
        /// </summary>
        public static float LineWidth
        {
            get { return instance._lineWidth; }
            set { instance._lineWidth = value; }
        }

        /// <summary>
        /// ラインを追加した際のコールバック関数
        /// </summary>
        public static void AddLineCallback(System.Windows.Forms.Control sender, LineData line)
        {
            // The sender must be a DrawableNode; any other Control makes the cast throw before a
            // command is added or the flag is set.
            CmdDrawLine cmd = new CmdDrawLine( (MMView.DrawableNode) sender, line );

            AddCommand( cmd );
            // Set only after AddCommand returns, so an exception from the command leaves the flag
            // unchanged.
            IsUpdateDoc = true;
        }

        /// <summary>
        /// ラインを削除した際のコールバック関数
        /// </summary>
        public static void RemoveLineCallback(System.Windows.Forms.Control sender, LineData line)
        {
            // Same cast rule as AddLineCallback, with an erase command in place of a draw command.
            CmdEraseLine cmd = new CmdEraseLine( (MMView.DrawableNode) sender, line );

            AddCommand( cmd );
            IsUpdateDoc = true;
        }

        /// <summary>
        /// カットノード
        /// </summary>
        public static DrawableNode CutNode
        {
            get { return instance._cutNode; }
        }

        /// <summary>
        /// カットノードのセット
        /// </summary>
        public static void SetCutNode( DrawableNode node )
        {
            instance._cutNode = node;
        }

        /// <summary>
        /// 現在暗黙にセットされているファイル名
        /// </summary>
        public static string CurrentFileName
        {
            get { return instance._curFileName; }
            set { instance._curFileName = value; }
        }

        /// <summary>
        /// ノードの線の色
        /// </summary>
        public static Color NodeLineColor
        {
            get { return instance._nodeLineColor; }
            set { instance._nodeLineColor = value; }
        }

        /// <summary>
        /// フォーム背景の色
        /// </summary>
        public static Color FormBackColor
        {
            get { return instance._formBackColor; }
            set { instance._formBackColor = value; }
        }

        /// <summary>
        /// ドキュメント更新フラグ
        /// ノード間、ポイント間の移動/追加/削除が行われた時にtrueがセットされる
        /// </summary>
        public static bool IsUpdateDoc
        {
            get { return instance._updateDoc; }
            set { instance._updateDoc = value; }
        }

        public static void SetDefaultColor()
        {
            // Restores the same values as the field initialisers; LineColor and LineWidth are left
            // unchanged.
            instance._nodeLineColor = Color.DimGray;   
            instance._formBackColor = Color.WhiteSmoke;    
        }
    }
}
