/* Stand-in for the two user32.dll entry points the view calls when the agent waits for the
   user: EnumWindows finds no windows and SetForegroundWindow succeeds, so the view's own
   window owns the prompt. Built as libuser32.so, which Mono loads for "user32.dll". */
typedef int (*EnumWindowsProc)(int hWnd, int lParam);

int EnumWindows(EnumWindowsProc proc, int lParam)
{
	return 1;
}

int SetForegroundWindow(void *hWnd)
{
	return 1;
}
