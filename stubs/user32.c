/* Stands in for Windows' user32 under Mono: the form only greys out the
   close item of its system menu, so these do nothing and change nothing. */

void *GetSystemMenu(void *hWnd, int bRevert)
{
    (void)hWnd;
    (void)bRevert;
    return 0;
}

int EnableMenuItem(void *hMenu, int id, int enable)
{
    (void)hMenu;
    (void)id;
    (void)enable;
    return 0;
}
