/*
 * Stand-in for the Windows LHA archiver library Unlha32.dll, built as libUnlha32.so.
 * Unlha hands its command line to Debian's lhasa "lha" command (listing, testing and
 * extracting; lhasa makes no archives) and returns what it prints and its exit status.
 */
#include <stdio.h>
#include <stdlib.h>
#include <sys/wait.h>

static int running = 0;

unsigned short UnlhaGetVersion(void)
{
    return 100;
}

int UnlhaGetRunning(void)
{
    return running;
}

int Unlha(int hWnd, char *szCmdLine, char *szOutPut, int dwSize)
{
    char buffer[4096];
    char *command;
    FILE *pipe;
    size_t read;
    size_t length = 0;
    int status;

    (void)hWnd;
    command = malloc(snprintf(NULL, 0, "lha %s 2>&1", szCmdLine) + 1);
    sprintf(command, "lha %s 2>&1", szCmdLine);
    running = 1;
    pipe = popen(command, "r");
    free(command);
    if (pipe == NULL) {
        running = 0;
        return -1;
    }
    /* Everything is read so that lha never blocks; what fits goes to szOutPut. */
    while ((read = fread(buffer, 1, sizeof buffer, pipe)) > 0) {
        for (size_t i = 0; i < read && (int)length + 1 < dwSize; i++) {
            szOutPut[length++] = buffer[i];
        }
    }
    if (dwSize > 0) {
        szOutPut[length] = '\0';
    }
    status = pclose(pipe);
    running = 0;
    return WIFEXITED(status) ? WEXITSTATUS(status) : -1;
}
