/*
 * Keeps executed commands in a linked list with a cursor on the last one done, so Undo steps the
 * cursor back and Redo steps it forward, calling each command's Undo or Do. A new command is
 * inserted after the cursor and every command past it is dropped, and the list can be capped at
 * UndoBufNum entries by discarding the oldest.
 */
using System.Collections.Generic;

namespace FreeHandMindMap
{
	/// <summary>
	/// 操作された順に Do と Undo メソッドを呼ぶ。
	/// </summary>
	public class CommandManager
    {
        private LinkedList<CmdAppBase> _cmdList = new LinkedList<CmdAppBase>();
        /// <summary>
        /// Points at the most recently applied command; null means the cursor sits before the first
        /// entry, either because the list is empty or because everything has been undone.
        /// </summary>
        private LinkedListNode<CmdAppBase> _currentCmd;

        private int _undoBufNum; // undo回数 (0で無制限)

        public int UndoBufNum
        {
            get { return _undoBufNum; }
            set { _undoBufNum = value; }
        }

        public CommandManager()
		{
			
		}

        /// <summary>
        /// コマンドリストのリセット
        /// </summary>
        public void ClearCommand()
        {
            _currentCmd = null;
            _cmdList.Clear();
        }

        /// <summary>
        /// コマンドを実行
        /// </summary>
		/// <param name="cmd"></param>
		public void ExecuteCommand(CmdAppBase cmd)
        {
            if (!cmd.Do())
            {
                return;
            }

            if (cmd.IsClearCmdList())
            {
                ClearCommand();
                return;
            }

            if (cmd.IsEnableAddToCmdList())
            {
                // With every command undone, the new one goes to the front and the loop below
                // drops the old entries; for example, [A,B] becomes [C,A,B] and then [C].
                if (_currentCmd == null)
                {
                    _cmdList.AddFirst(cmd);
                    _currentCmd = _cmdList.First;
                }
                else
                {
                    _cmdList.AddAfter(_currentCmd, cmd);
                    _currentCmd = _currentCmd.Next;
                }

                // _currentCmd以降削除
                LinkedListNode<CmdAppBase> node = _cmdList.Last;
                while (node != _currentCmd)
                {
                    _cmdList.RemoveLast();
                    node = _cmdList.Last;
                }
            }

            if (_undoBufNum > 0)
            {
                // Trims the oldest entries: with a limit of 3, [A,B,C] plus D becomes [B,C,D].
                while (_cmdList.Count > _undoBufNum)
                {
                    _cmdList.RemoveFirst();
                }
            }
        }

        /// <summary>
        /// アンドゥ
        /// </summary>
		public void Undo()
        {
            if (!IsEnableUndo())
            {
                return;
            }

            if (_currentCmd != null)
            {
                _currentCmd.Value.Undo();
                // At the first node Previous is null, which marks everything as undone.
                _currentCmd = _currentCmd.Previous;
            }
        }

        /// <summary>
        /// リドゥ
        /// </summary>
		public void Redo()
        {
            if (!IsEnableRedo())
            {
                return;
            }

            if (_currentCmd != _cmdList.Last)
            {
                if (_currentCmd == null)
                {
                    _currentCmd = _cmdList.First;
                }
                else
                {
                    _currentCmd = _currentCmd.Next;
                }
                // The return value of Do is not checked on redo.
                _currentCmd.Value.Do();
            }
        }

        public bool IsEnableUndo()
        {
            if (_cmdList.Count > 0 && _currentCmd != null)
            {
                return true;
            }
            return false;
        }

        public bool IsEnableRedo()
        {
            if (_cmdList.Count > 0 && _currentCmd != _cmdList.Last)
            {
                return true;
            }
            return false;
        }

        private void Update()
        {
        }
    }
}
