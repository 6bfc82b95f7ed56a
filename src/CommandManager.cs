using System.Collections.Generic;

namespace PPaintAnim
{
    /// <summary>
    /// One undoable change. Commands that belong together (the segments of one stroke) share an
    /// ID and are undone and redone as one.
    /// </summary>
    public abstract class Command
    {
        public int ID;

        protected Command(int id)
        {
            ID = id;
        }

        public abstract void Do();
        public abstract void Undo();
    }

    /// <summary>
    /// Runs commands and keeps the lists to undo and redo them.
    /// </summary>
    public class CommandManager
    {
        List<Command> _undoList = new List<Command>();
        List<Command> _redoList = new List<Command>();
        int _currentID = 0;

        public int CurrentID { get { return _currentID; } }

        // Commands that can be undone
        public int StackCount { get { return _undoList.Count; } }

        public void IncrementID()
        {
            _currentID++;
        }

        // Runs the command and records it; what could be redone is dropped
        public void Do(Command command)
        {
            command.Do();
            _undoList.Add(command);
            _redoList.Clear();
        }

        // Takes back every command that shares the newest ID, newest first
        public void Undo()
        {
            if (_undoList.Count == 0)
                return;

            int id = _undoList[_undoList.Count - 1].ID;
            while (_undoList.Count > 0 && _undoList[_undoList.Count - 1].ID == id)
            {
                Command command = _undoList[_undoList.Count - 1];
                _undoList.RemoveAt(_undoList.Count - 1);
                command.Undo();
                _redoList.Add(command);
            }
        }

        // Runs again every command of the last undone ID, in the order they were first run
        public void Redo()
        {
            if (_redoList.Count == 0)
                return;

            int id = _redoList[_redoList.Count - 1].ID;
            while (_redoList.Count > 0 && _redoList[_redoList.Count - 1].ID == id)
            {
                Command command = _redoList[_redoList.Count - 1];
                _redoList.RemoveAt(_redoList.Count - 1);
                command.Do();
                _undoList.Add(command);
            }
        }

        public void Clear()
        {
            _undoList.Clear();
            _redoList.Clear();
        }
    }
}
