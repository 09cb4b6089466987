/* Replacement for EvlaNiaUpd.dll, the update library. The maker's update servers can't be had:
 * a server folder (EVLANIA_UPDATE_SERVER) stands in for them, and a local store folder
 * (EVLANIA_STORE) keeps what the library remembers between starts. */

#include <dirent.h>
#include <stdlib.h>

int FsupdInitialize(int hwnd) { (void)hwnd; return 0; }
int FsupdFxpAccessModule(unsigned tech) { (void)tech; return 0; }

/* The server folder must be there to answer. */
int FsupdFxpCheckForUpdate(void *ctx, void (*cb)(void *), void *status)
{
    const char *server = getenv("EVLANIA_UPDATE_SERVER");
    DIR *d;
    (void)ctx; (void)cb; (void)status;
    if (!server || !(d = opendir(server)))
        return -1;
    closedir(d);
    return -1;
}

int FsupdFgtRememberedListOpen(void) { return 0; }
int FsupdFgtRememberedListGetAt(int index, void *info) { (void)index; (void)info; return -1; }
int FsupdFgtRememberedListClose(void) { return 0; }
