// Stand-in for the _JniMarshal_* delegate types that the .NET for Android binding generator emits
// beside each binding: the native signatures of the Java-to-managed callbacks (P = pointer,
// L = object reference, I = int, J = long, Z = boolean, V = void). Only the shapes the bindings use.
public delegate IntPtr _JniMarshal_PPILL_L (IntPtr p0, IntPtr p1, int p2, IntPtr p3, IntPtr p4);
public delegate IntPtr _JniMarshal_PPIL_L (IntPtr p0, IntPtr p1, int p2, IntPtr p3);
public delegate bool _JniMarshal_PPIL_Z (IntPtr p0, IntPtr p1, int p2, IntPtr p3);
public delegate IntPtr _JniMarshal_PPI_L (IntPtr p0, IntPtr p1, int p2);
public delegate void _JniMarshal_PPI_V (IntPtr p0, IntPtr p1, int p2);
public delegate void _JniMarshal_PPJ_V (IntPtr p0, IntPtr p1, long p2);
public delegate IntPtr _JniMarshal_PPLI_L (IntPtr p0, IntPtr p1, IntPtr p2, int p3);
public delegate void _JniMarshal_PPLLLLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6);
public delegate void _JniMarshal_PPLLLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5);
public delegate IntPtr _JniMarshal_PPLLL_L (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
public delegate IntPtr _JniMarshal_PPLL_L (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
public delegate int _JniMarshal_PPL_I (IntPtr p0, IntPtr p1, IntPtr p2);
public delegate IntPtr _JniMarshal_PPL_L (IntPtr p0, IntPtr p1, IntPtr p2);
public delegate void _JniMarshal_PPL_V (IntPtr p0, IntPtr p1, IntPtr p2);
public delegate bool _JniMarshal_PPL_Z (IntPtr p0, IntPtr p1, IntPtr p2);
public delegate int _JniMarshal_PP_I (IntPtr p0, IntPtr p1);
public delegate long _JniMarshal_PP_J (IntPtr p0, IntPtr p1);
public delegate IntPtr _JniMarshal_PP_L (IntPtr p0, IntPtr p1);
public delegate void _JniMarshal_PP_V (IntPtr p0, IntPtr p1);
public delegate bool _JniMarshal_PP_Z (IntPtr p0, IntPtr p1);
