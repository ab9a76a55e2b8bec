/*
 * Stand-in for Windows' user32.dll, for running the program on Linux under Mono (see README).
 * It is not user32: it keeps a table of windows as files in one folder ($USER32_STUB_DIR, by
 * default /tmp/user32-stub), one file a window, so that another process (the player stand-in,
 * player.c) can own windows. Handles count up, so their order is the order of creation.
 * Text is UTF-8, as Mono marshals strings on Linux. Messages that only the owner of a window can
 * act on (BM_CLICK, WM_CLOSE, posted keys) are appended to the owner's queue file.
 */
#include <dirent.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <unistd.h>

#define WM_SETTEXT 0xC
#define WM_CHAR 0x102

typedef struct { int left, top, right, bottom; } RECT;
typedef struct { intptr_t parent; int owner, visible; RECT rect; char cls[64]; char text[1024]; } WINDOW;
typedef int (*ENUMPROC)(intptr_t hWnd, int lParam);

static const char *table_path(char *path, const char *name, long n)
{
    const char *dir = getenv("USER32_STUB_DIR");
    if (!dir || !*dir) dir = "/tmp/user32-stub";
    mkdir(dir, 0777);
    snprintf(path, 512, name, dir, n);
    return path;
}

/* Every reading and writing of the table happens under this lock. */
static int lock_table(void)
{
    char path[512];
    int fd = open(table_path(path, "%s/lock", 0), O_CREAT | O_RDWR, 0666);
    flock(fd, LOCK_EX);
    return fd;
}

static void unlock_table(int fd)
{
    flock(fd, LOCK_UN);
    close(fd);
}

static int load(intptr_t h, WINDOW *w)
{
    char path[512];
    FILE *f = fopen(table_path(path, "%s/w%010ld", (long)h), "r");
    memset(w, 0, sizeof *w);
    if (!f) return 0;
    int ok = fscanf(f, "%ld %d %d %d %d %d %d %63s", (long *)&w->parent, &w->owner, &w->visible, &w->rect.left,
                    &w->rect.top, &w->rect.right, &w->rect.bottom, w->cls) == 8 && fgetc(f) == '\n';
    size_t n = ok ? fread(w->text, 1, sizeof w->text - 1, f) : 0;
    w->text[n] = 0;
    fclose(f);
    return ok;
}

static void save(intptr_t h, const WINDOW *w)
{
    char path[512];
    FILE *f = fopen(table_path(path, "%s/w%010ld", (long)h), "w");
    fprintf(f, "%ld %d %d %d %d %d %d %s\n%s", (long)w->parent, w->owner, w->visible, w->rect.left, w->rect.top,
            w->rect.right, w->rect.bottom, w->cls, w->text);
    fclose(f);
}

static int is_window_file(const struct dirent *e)
{
    return e->d_name[0] == 'w';
}

/* The handles of the table in order of creation; the caller frees the list. */
static int handles(intptr_t **list)
{
    char path[512];
    struct dirent **entries;
    int n = scandir(table_path(path, "%s", 0), &entries, is_window_file, alphasort);
    if (n < 0) n = 0;
    *list = malloc(sizeof(intptr_t) * (n + 1));
    for (int i = 0; i < n; i++) {
        (*list)[i] = atol(entries[i]->d_name + 1);
        free(entries[i]);
    }
    free(entries);
    return n;
}

static int is_descendant(intptr_t h, intptr_t ancestor)
{
    WINDOW w;
    while (load(h, &w) && w.parent) {
        if (w.parent == ancestor) return 1;
        h = w.parent;
    }
    return 0;
}

/* Lists the top-level windows (parent 0), or all descendants of parent; the callbacks run unlocked. */
static int enumerate(intptr_t parent, ENUMPROC proc, int lParam)
{
    intptr_t *list;
    WINDOW w;
    int fd = lock_table(), n = handles(&list), found = 0;
    for (int i = 0; i < n; i++) {
        if (parent ? is_descendant(list[i], parent) : (load(list[i], &w) && !w.parent)) list[found++] = list[i];
    }
    unlock_table(fd);
    for (int i = 0; i < found && proc(list[i], lParam); i++) {
    }
    free(list);
    return 1;
}

static int queue(intptr_t h, int msg, int wParam)
{
    char path[512];
    WINDOW w;
    int fd = lock_table(), ok = load(h, &w);
    if (ok) {
        FILE *f = fopen(table_path(path, "%s/q%ld", w.owner), "a");
        fprintf(f, "%ld %d %d\n", (long)h, msg, wParam);
        fclose(f);
    }
    unlock_table(fd);
    return ok;
}

static void append_utf8(char *text, size_t size, unsigned c)
{
    char s[4] = { 0 };
    if (c < 0x80) s[0] = c;
    else if (c < 0x800) s[0] = 0xC0 | c >> 6, s[1] = 0x80 | (c & 0x3F);
    else s[0] = 0xE0 | c >> 12, s[1] = 0x80 | (c >> 6 & 0x3F), s[2] = 0x80 | (c & 0x3F);
    if (strlen(text) + strlen(s) < size) strcat(text, s);
}

int EnumWindows(ENUMPROC proc, int lParam)
{
    return enumerate(0, proc, lParam);
}

int EnumChildWindows(intptr_t hWndParent, ENUMPROC proc, int lParam)
{
    return enumerate(hWndParent, proc, lParam);
}

static int read_window(intptr_t h, WINDOW *w)
{
    int fd = lock_table(), ok = load(h, w);
    unlock_table(fd);
    return ok;
}

int IsWindowVisible(intptr_t hWnd)
{
    WINDOW w;
    return read_window(hWnd, &w) && w.visible;
}

static int copy_text(const char *from, char *to, int max)
{
    if (max <= 0) return 0;
    snprintf(to, max, "%s", from);
    return strlen(to);
}

int GetWindowText(intptr_t hWnd, char *text, int max)
{
    WINDOW w;
    read_window(hWnd, &w);
    return copy_text(w.text, text, max);
}

int GetClassNameA(intptr_t hWnd, char *name, int max)
{
    WINDOW w;
    read_window(hWnd, &w);
    return copy_text(w.cls, name, max);
}

int GetWindowRect(intptr_t hWnd, RECT *rect)
{
    WINDOW w;
    int ok = read_window(hWnd, &w);
    *rect = w.rect;
    return ok;
}

int SendMessage(intptr_t hWnd, int msg, int wParam, const char *lParam)
{
    WINDOW w;
    if (msg != WM_SETTEXT && msg != WM_CHAR) return queue(hWnd, msg, wParam);
    int fd = lock_table(), ok = load(hWnd, &w);
    if (ok) {
        if (msg == WM_SETTEXT) snprintf(w.text, sizeof w.text, "%s", lParam ? lParam : "");
        else append_utf8(w.text, sizeof w.text, (unsigned)wParam & 0xFFFF);
        save(hWnd, &w);
    }
    unlock_table(fd);
    return ok;
}

int PostMessage(intptr_t hWnd, int msg, int wParam, const char *lParam)
{
    return queue(hWnd, msg, wParam);
}

/* For the owner of windows (player.c): create, show, read and remove its windows, and take its messages. */

intptr_t stub_create(intptr_t parent, const char *cls, const char *text, int visible, RECT rect)
{
    char path[512];
    WINDOW w = { parent, getpid(), visible, rect };
    int fd = lock_table();
    FILE *f = fopen(table_path(path, "%s/next", 0), "a+");
    long h = 0;
    rewind(f);
    fscanf(f, "%ld", &h);
    fclose(f);
    f = fopen(path, "w");
    fprintf(f, "%ld\n", ++h);
    fclose(f);
    snprintf(w.cls, sizeof w.cls, "%s", cls);
    snprintf(w.text, sizeof w.text, "%s", text);
    save(h, &w);
    unlock_table(fd);
    return h;
}

void stub_show(intptr_t h)
{
    WINDOW w;
    int fd = lock_table();
    if (load(h, &w)) {
        w.visible = 1;
        save(h, &w);
    }
    unlock_table(fd);
}

/* Removes h and its descendants. */
void stub_destroy(intptr_t h)
{
    char path[512];
    intptr_t *list;
    int fd = lock_table(), n = handles(&list);
    for (int i = n - 1; i >= 0; i--) {
        if (is_descendant(list[i], h)) unlink(table_path(path, "%s/w%010ld", (long)list[i]));
    }
    unlink(table_path(path, "%s/w%010ld", (long)h));
    unlock_table(fd);
    free(list);
}

/* Takes the next message sent or posted to this process's windows; 0 when there is none. */
int stub_take_message(intptr_t *hWnd, int *msg, int *wParam)
{
    char path[512], rest[4096] = "";
    long h;
    int fd = lock_table(), found = 0;
    FILE *f = fopen(table_path(path, "%s/q%ld", getpid()), "r");
    if (f) {
        found = fscanf(f, "%ld %d %d\n", &h, msg, wParam) == 3;
        size_t n = fread(rest, 1, sizeof rest - 1, f);
        fclose(f);
        if (n) {
            f = fopen(path, "w");
            fwrite(rest, 1, n, f);
            fclose(f);
        } else {
            unlink(path);
        }
        *hWnd = h;
    }
    unlock_table(fd);
    return found;
}
