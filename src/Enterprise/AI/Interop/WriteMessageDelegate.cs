/*
 * Declares an unsafe callback type that receives a pointer, a length and a level.
 */
using System;

namespace Enterprise.AI.Interop
{
    /// <summary>
    /// Code that creates or invokes it needs an unsafe context, because of the pointer parameter.
    /// </summary>
    internal unsafe delegate void WriteMessageDelegate(sbyte* messagePtr, Int32 length, UInt32 pelnelixTraceLevel);
}
