using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace SopCastRecorder
{
  /// <summary>
  /// P/Invoke wrappers used to find the player's windows and drive them through window messages.
  /// </summary>
  public static class Win32Api
  {
    [DllImport("user32.dll", EntryPoint = "EnumWindows")]
    private static extern int EnumWindows(EnumWindowsDelegate lpEnumFunc, int lParam);
    [DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
    public static extern int IsWindowVisible(IntPtr hWnd);
    [DllImport("user32.dll", EntryPoint = "GetWindowText", CharSet = CharSet.Auto)]
    private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
    [DllImport("User32.dll", EntryPoint = "SendMessage")]
    private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, StringBuilder lParam);
    [DllImport("User32.dll", EntryPoint = "PostMessage")]
    private static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, StringBuilder lParam);
    [DllImport("user32.dll", EntryPoint = "EnumChildWindows")]
    public static extern int EnumChildWindows(IntPtr hwndParent, D_EnumChildWindowsProc lpEnumFunc, int lParam);
    public delegate int D_EnumChildWindowsProc(IntPtr hWnd, int lParam);
    [DllImport("user32.dll", EntryPoint = "GetClassNameA")]
    public static extern int GetClassNameA(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
    [DllImport("User32.Dll", EntryPoint = "GetWindowRect")]
    private static extern int GetWindowRect(IntPtr hWnd, out RECT rect);
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public partial struct RECT
    {
      public int left;
      public int top;
      public int right;
      public int bottom;
    }
    public static string GetWindowTextCS(IntPtr hWnd)
    {
      // Window captions longer than 254 characters are cut off.
      StringBuilder s1 = new StringBuilder(255);
      GetWindowText(hWnd, s1, 255);
      return s1.ToString();
    }
    public static void SetText(IntPtr hWnd, string str)
    {
      // The capacity is only an initial size. WM_SETTEXT passes the whole string as the new text
      // of the control.
      StringBuilder b1 = new StringBuilder(str.Length);
      b1.Append(str);
      SendMessage(hWnd, WM_SETTEXT, 0, b1);
    }
    public static void TypeText(IntPtr hWnd, string str)
    {
      // Sends each character as typed input, for controls that do not respond to WM_SETTEXT.
      foreach (char c1 in str)
      {
        SendMessage(hWnd, WM_CHAR, c1, null);
      }
    }
    public static void Close(IntPtr hWnd)
    {
      SendMessage(hWnd, WM_CLOSE, 0, null);
    }
    public static void Click(IntPtr hWnd)
    {
      SendMessage(hWnd, BM_CLICK, 0, null);
    }
    /// <summary>
    /// Posted rather than sent, so this returns without waiting for the target to handle the key.
    /// </summary>
    public static void Return(IntPtr hWnd)
    {
      PostMessage(hWnd, WM_KEYDOWN, VK_RETURN, null);
      PostMessage(hWnd, WM_KEYUP, VK_RETURN, null);
    }
    public static RECT GetWindowRectCS(IntPtr hWnd)
    {
      RECT rect1;
      GetWindowRect(hWnd, out rect1);
      return rect1;
    }
    private const int WM_SETTEXT = 0xC;
    private const int WM_CLOSE = 0x10;
    private const int BM_CLICK = 0xF5;
    private const int WM_KEYDOWN = 0x100;
    private const int WM_KEYUP = 0x101;
    private const int VK_RETURN = 0xD;
    private const int WM_CHAR = 0x102;
    private delegate int EnumWindowsDelegate(IntPtr hWnd, int lParam);
    public static IntPtr[] GetHandles()
    {
      List<IntPtr> handles = new List<IntPtr>();
      // Collects only visible top-level windows. Returning 1 continues the enumeration.
      EnumWindows(delegate(IntPtr hWnd, int lParam)
      {
        if (IsWindowVisible(hWnd) == 0)
        {
          return 1;
        }
        handles.Add(hWnd);
        return 1;
      }, 0);
      return handles.ToArray();
    }
    /// <summary>
    /// Splits the descendants into Edit and Button controls in the order they are enumerated. The
    /// configured index settings refer to these positions.
    /// </summary>
    public static void GetControls(IntPtr hWnd, Action<IntPtr[], IntPtr[]> callback)
    {
      List<IntPtr> edits = new List<IntPtr>();
      List<IntPtr> buttons = new List<IntPtr>();
      EnumChildWindows(hWnd, delegate(IntPtr childHWnd, int lParam)
      {
        StringBuilder b1 = new StringBuilder(255);
        // This uses the ANSI entry point with a StringBuilder, so only ASCII class names such as
        // "Edit" and "Button" compare reliably.
        GetClassNameA(childHWnd, b1, 255);
        if (b1.ToString() == "Edit")
        {
          edits.Add(childHWnd);
        }
        if (b1.ToString() == "Button")
        {
          buttons.Add(childHWnd);
        }
        return 1;
      }, 0);
      callback(edits.ToArray(), buttons.ToArray());
    }
  }
}
