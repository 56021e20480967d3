/* Stand-in for the two functions of Windows' user32.dll that MainFrm calls, for mono on other
 * systems, where mono looks the DLL up as libuser32.dll.so beside the exe. There are no global
 * hotkeys: both calls report failure, as Windows does when another program holds the keys. */

int RegisterHotKey(void *hWnd, int id, int fsModifiers, int vk)
{
    return 0;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 0;
}
