using System.Windows.Forms;

namespace FreeHandMindMap
{
    /// <summary>
    /// Commandパターンのベースクラス
    /// </summary>
    public abstract class CommandBase
    {
        /// <summary>
        /// Doアクション
        /// 実際のDo処理は継承した先に記載
        /// </summary>
        /// <returns>処理が成功したかどうか</returns>
        public abstract bool Do();

        /// <summary>
        /// Undoアクション
        /// 実際のUndo処理は継承した先に記載
        /// </summary>
        public abstract void Undo();
    }
}
