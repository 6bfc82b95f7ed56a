using System;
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
            move(_undoList, _redoList, command => command.Undo());
        }

        // Runs again every command of the last undone ID, in the order they were first run
        public void Redo()
        {
            move(_redoList, _undoList, command => command.Do());
        }

        // Moves the commands of the newest ID at the end of one list to the other, running each
        void move(List<Command> from, List<Command> to, Action<Command> run)
        {
            if (from.Count == 0)
                return;

            int id = from[from.Count - 1].ID;
            while (from.Count > 0 && from[from.Count - 1].ID == id)
            {
                Command command = from[from.Count - 1];
                from.RemoveAt(from.Count - 1);
                run(command);
                to.Add(command);
            }
        }

        public void Clear()
        {
            _undoList.Clear();
            _redoList.Clear();
        }
    }
}
