/*
 * Declares value types of fixed byte sizes that match native classes, so managed code can hold or
 * point to them by size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Size sets the full length to 116 bytes. The single long field covers only the first 8 of them.
/// </summary>
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal struct NativeBlock116{
    private long m_data;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 117)]
[UnsafeValueType]
internal struct NativeBlock117{
    private long m_data;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 118)]
[NativeCppClass]
internal struct NativeBlock118
{
	private long m_data;
}
/// <summary>
/// Each size is kept as given, even where it is not a multiple of 8.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 122)]
[UnsafeValueType]
internal struct NativeBlock122{
    private long m_data;
}
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 123)]
internal struct NativeBlock123{
    private long m_data;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 126)]
[UnsafeValueType]
internal struct NativeBlock126{
    private long m_data;
}
