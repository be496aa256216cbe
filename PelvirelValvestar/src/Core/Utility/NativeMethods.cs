using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Pelvirel.Valvestar.Core.Utility
{
	/// <summary>
	/// The NativeMethods class exposes Win32 APIs to managed code
	/// </summary>
	public static class NativeMethods
	{
		#region Struct

		/// <summary>
		/// The field order and sequential layout must stay as they are, because SendMessage passes
		/// this struct straight to the tooltip control.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct TOOLINFO
		{
			public int cbSize;
			public int flags;
			public IntPtr hwnd;
			public IntPtr uId;
			public RECT rect;
			public IntPtr hinst;
			[MarshalAs(UnmanagedType.LPTStr)] public string text;
			public IntPtr lparam;

			public TOOLINFO(int flags)
			{
				// cbSize must hold the marshalled size, because Windows checks it to know which
				// struct version is passed.
				cbSize = Marshal.SizeOf(typeof (TOOLINFO));
				this.flags = flags;
				hwnd = IntPtr.Zero;
				uId = IntPtr.Zero;
				rect = new RECT(0, 0, 0, 0);
				hinst = IntPtr.Zero;
				// The text starts empty instead of null, so the struct marshals with a valid
				// string.
				text = "";
				lparam = IntPtr.Zero;
			}
		}

		#region Rect

		/// <summary>
		/// Specific RECT for managed code
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			/// <summary>left bounding margin</summary>
			public int left;
			/// <summary>top bounding margin</summary>
			public int top;
			/// <summary>right bounding margin</summary>
			public int right;
			/// <summary>bottom bounding margin</summary>
			public int bottom;

			/// <summary>Constructing rectangle</summary>
			/// <param name="left">left bounding margin</param>
			/// <param name="top">top bounding margin</param>
			/// <param name="right">right bounding margin</param>
			/// <param name="bottom">bottom bounding margin</param>
			public RECT(int left, int top, int right, int bottom)
			{
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}

			/// <summary>
			/// Constructing rectangle
			/// </summary>
			/// <param name="topLeft">top left</param>
			/// <param name="size">size</param>
			public RECT(Point topLeft, Size size)
			{
				left = topLeft.X;
				top = topLeft.Y;
				// Right and bottom are exclusive edges: left plus width and top plus height.
				right = topLeft.X + size.Width;
				bottom = topLeft.Y + size.Height;
			}
		}

		#endregion

		#endregion

		#region Delegates

		/// <summary>
		/// Callback for EnumWindows
		/// </summary>
		public delegate bool EnumWindowsProcDelegate(IntPtr hWnd, IntPtr lParam);

		#endregion

		#region Constants

		/// <summary>
		/// SetWindowPos value to make a window top-most
		/// </summary>
		public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

		/// <summary>
		/// SetWindowPos flags: keep the size, keep the position, do not activate the window
		/// </summary>
		public static readonly int SWP_NOSIZE = 0x0001;
		public static readonly int SWP_NOMOVE = 0x0002;
		public static readonly int SWP_NOACTIVATE = 0x0010;

		/// <summary>
		/// WindowStyle for popup windows
		/// </summary>
		public static readonly int WS_POPUP = unchecked((int) 0x80000000);

		/// <summary>
		/// Показывает окно. 
		/// Активирует окно, если оно свернуто, максимизировано или убрано за экран. 
		/// Восстанавливает исходные размеры и положение окна. 
		/// </summary>
		public static readonly int SW_RESTORE = 9;

		#endregion

		#region Methods

		/// <summary>
		/// Brings the specified window to the top of the Z order. If the window is a
		/// top-level window, it is activated.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool BringWindowToTop(
			IntPtr hWnd);

		/// <summary>
		/// Enumerates all top-level windows on the screen by passing the handle to 
		/// each window, in turn, to an application-defined callback function. 
		/// EnumWindows continues until the last top-level window is enumerated or the 
		/// callback function returns FALSE. 
		/// </summary>
		/// <param name="lpEnumFunc">Delegate to call for each window</param>
		/// <param name="lParam">Msg value to pass to each window</param>
		[DllImport("user32.dll")]
		public static extern bool EnumWindows(
			EnumWindowsProcDelegate lpEnumFunc,
			IntPtr lParam);

		/// <summary>
		/// Returns 0 when the metric index is unknown.
		/// </summary>
		[DllImport("user32")]
		public static extern int GetSystemMetrics(
			int metricType);

		/// <summary>
		/// The return value is the thread id; the process id comes back through the out parameter.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int GetWindowThreadProcessId(
			IntPtr hWnd,
			out int lpdwProcessId);

		/// <summary>
		/// Determines whether the specified window is minimized (iconic).
		/// </summary>
		/// <param name="hWnd">Window handle</param>
		[DllImport("user32.dll")]
		public static extern bool IsIconic(
			IntPtr hWnd);

		/// <summary>
		/// Puts the thread that creates the specified window into the foreground and 
		/// activates the window. Keyboard input is directed to the window, and various 
		/// visual cues are changed for the user. The system assigns a slightly higher 
		/// priority to the thread that created the foreground window than it does to other 
		/// threads.
		/// </summary>
		/// <param name="hWnd">Handle to the window for which restore</param>
		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(
			IntPtr hWnd);

		/// <summary>
		/// With HWND_TOPMOST as hWndInsertAfter the window is placed above all windows that are not
		/// top-most.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(
			IntPtr hWnd,
			IntPtr hWndInsertAfter,
			int x,
			int y,
			int cx,
			int cy,
			int flags);

		/// <summary>
		/// This overload is for tooltip messages that take a TOOLINFO by reference; the struct must
		/// be built with the TOOLINFO constructor so cbSize is set.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(
			IntPtr hWnd,
			int msg,
			int wParam,
			ref TOOLINFO lParam);

		/// <summary>
		/// This overload is for messages whose parameters are plain integers.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(
			IntPtr hWnd,
			int msg,
			int wParam,
			int lParam);

		/// <summary>
		/// Shows a window on the screen. This function restores the window’s size 
		/// and position to their original values, if these values were stored when 
		/// it was minimized or maximized. 
		/// </summary>
		/// <param name="hWnd">Handle to the window</param>
		/// <param name="nCmdShow">One of the ShowWindowStyles constants</param>
		/// <returns>boolean</returns>
		[DllImport("user32.dll")]
		public static extern bool ShowWindow(
			IntPtr hWnd,
			int nCmdShow);

		/// <summary>
		/// Passing -1 for both min and max asks Windows to trim the process working set.
		/// </summary>
		[DllImport("kernel32")]
		public static extern bool SetProcessWorkingSetSize(
			IntPtr proc,
			int min,
			int max);

		/// <summary>
		/// Returns false when visual styles are off, so callers can fall back to classic drawing.
		/// </summary>
		[DllImport("UxTheme.dll")]
		public static extern bool IsThemeActive();

		#endregion

		#region MsiApi

		/// <summary>
		/// With CharSet.Auto the Unicode entry point is used, and the buffer must hold a product
		/// code of 38 characters plus the terminator.
		/// </summary>
		[DllImport("msi.dll", CharSet = CharSet.Auto)]
		public static extern int MsiGetProductCode([MarshalAs(UnmanagedType.LPTStr)] string component, System.Text.StringBuilder buffer);

		/// <summary>
		/// pcchValueBuf goes in as the buffer size and comes back as the length of the value; when
		/// the buffer is too small, it holds the size that is needed.
		/// </summary>
		[DllImport("msi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		[CLSCompliantAttribute(false)]
		public static extern uint MsiGetProductInfo([MarshalAs(UnmanagedType.LPTStr)] string szProduct, [MarshalAs(UnmanagedType.LPTStr)] string szProperty, System.Text.StringBuilder lpValueBuf, ref int pcchValueBuf);

		#endregion
	}
}
