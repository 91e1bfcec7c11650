/*
 * Stand-in for the Windows user32 functions GetWindowLong and SetWindowLong that
 * src/PanelView/S_FillingStrip.cs imports from "user32.dll " (with the trailing space). Mono has
 * no user32, so the program's build compiles this file into "libuser32.dll .so", the name Mono
 * probes for that import, next to Advance.exe.
 *
 * Mono's windows have no native style word, so each window's values are kept here, keyed by the
 * window handle and the index: GetWindowLong returns what SetWindowLong last stored (0 before),
 * and SetWindowLong returns the previous value, as S_FillingStrip.SetControlEnabled expects.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>

typedef struct
{
    intptr_t hWnd;
    int index;
    int value;
} window_long_t;

static window_long_t *table;
static int count;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* The entry for hWnd and index, added with value 0 when create is set; NULL otherwise. */
static window_long_t *entry(intptr_t hWnd, int index, int create)
{
    for (int i = 0; i < count; i++)
        if (table[i].hWnd == hWnd && table[i].index == index)
            return &table[i];
    if (!create)
        return NULL;
    table = realloc(table, sizeof(window_long_t) * (count + 1));
    table[count] = (window_long_t){ hWnd, index, 0 };
    return &table[count++];
}

int GetWindowLong(intptr_t hWnd, int nIndex)
{
    pthread_mutex_lock(&lock);
    window_long_t *e = entry(hWnd, nIndex, 0);
    int value = e ? e->value : 0;
    pthread_mutex_unlock(&lock);
    return value;
}

int SetWindowLong(intptr_t hWnd, int nIndex, int dwNewLong)
{
    pthread_mutex_lock(&lock);
    window_long_t *e = entry(hWnd, nIndex, 1);
    int previous = e->value;
    e->value = dwNewLong;
    pthread_mutex_unlock(&lock);
    return previous;
}
