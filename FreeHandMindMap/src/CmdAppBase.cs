/*
 * Holds a bit field of flags that CommandManager.ExecuteCommand reads after a successful Do, to
 * decide whether to record the command or to clear the whole undo history instead.
 */
namespace FreeHandMindMap
{
    /// <summary>
    /// アプリケーションで使用するコマンド基底クラス
    /// </summary>
    public abstract class CmdAppBase : CommandBase
    {
        /// <summary>
        /// CmdキャンバスリストにCommandクラスを加えるかどうか
        /// BitFlag
        /// </summary>
        protected const int FF_NotAddToCmdList = 0x01; // Commandを登録しない、独自に管理する場合にセットする

        protected const int FF_ClearCmdList = 0x02; // Commandを登録せず、CmdListをクリアする。New等に使う

        /// <summary>
        /// Combination of FF_ bits. It starts at 0, so by default a command is recorded and the
        /// list is kept.
        /// </summary>
        private int _funcFlag; // 振る舞い管理

        /// <summary>
        /// フラグをセット
        /// </summary>
        /// <param name="flag"></param>
        protected void SetFuncFlag(int flag)
        {
            // ORs bits in. For example, setting 0x01 | 0x02 gives 0x03, and DelFuncFlag(0x01) then
            // leaves 0x02.
            _funcFlag |= flag;
        }

        /// <summary>
        /// フラグを削除
        /// </summary>
        /// <param name="flag"></param>
        protected void DelFuncFlag(int flag)
        {
            _funcFlag &= ~flag;
        }

        public bool IsEnableAddToCmdList()
        {
            if ((_funcFlag & FF_NotAddToCmdList) == FF_NotAddToCmdList)
            {
                return false;
            }
            return true;
        }

        public bool IsClearCmdList()
        {
            if ((_funcFlag & FF_ClearCmdList) == FF_ClearCmdList)
            {
                return true;
            }
            return false;
        }
    }
}
