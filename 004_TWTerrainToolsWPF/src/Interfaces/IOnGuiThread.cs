/*
 * Declares one generic method taking an action plus its reference-type argument.
 */
using System;

namespace TWTerrainToolsWPF.Interfaces
{
    public interface IOnGuiThread
    {
        void OnGuiThreadMethodCall<T>(Action<T> action, T paramItem) where T: class;
    }
}
