/*
 * Stand-in for the streaming player, the program that SopCastPath points at (see README).
 * It connects to nothing: it shows its windows in the table of the user32 stand-in (user32.c)
 * as the player's would be, acts on what is sent to them, and, while recording, appends a line
 * naming the address it plays to the file typed into its save dialog, about once a second.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define WM_CLOSE 0x10
#define WM_KEYDOWN 0x100
#define BM_CLICK 0xF5
#define VK_RETURN 0xD

typedef struct { int left, top, right, bottom; } RECT;
intptr_t stub_create(intptr_t parent, const char *cls, const char *text, int visible, RECT rect);
void stub_show(intptr_t h);
void stub_destroy(intptr_t h);
int stub_take_message(intptr_t *hWnd, int *msg, int *wParam);
int GetWindowText(intptr_t hWnd, char *text, int max);

static RECT at(int left, int top, int right, int bottom)
{
    RECT r = { left, top, right, bottom };
    return r;
}

static int is_return_or_click(int msg, int wParam)
{
    return (msg == WM_KEYDOWN && wParam == VK_RETURN) || msg == BM_CLICK;
}

int main(void)
{
    char playing[1024] = "", file[1024];
    intptr_t h, dialog = 0, fileEdit = 0, save = 0;
    int msg, wParam, ticks = 0;
    FILE *recording = NULL;

    intptr_t login = stub_create(0, "Dialog", "SopCast - ログイン", 0, at(300, 300, 600, 450));
    stub_create(login, "Edit", "", 1, at(320, 330, 580, 350));
    stub_create(login, "Edit", "", 1, at(320, 360, 580, 380));
    stub_create(login, "Button", "Login", 1, at(500, 400, 580, 420));
    stub_show(login);
    sleep(1);
    stub_destroy(login);

    intptr_t body = stub_create(0, "Frame", "SopCast - Ready", 0, at(100, 100, 500, 400));
    intptr_t address = stub_create(body, "Edit", "", 1, at(110, 110, 420, 130));
    intptr_t go = stub_create(body, "Button", "Go", 1, at(430, 110, 490, 130));
    stub_show(body);
    /* The player window docked to the body comes a moment after it. */
    usleep(300000);
    intptr_t player = stub_create(0, "Frame", "Player", 1, at(500, 150, 800, 390));
    stub_create(player, "Button", "Play", 1, at(510, 360, 560, 380));
    stub_create(player, "Button", "Pause", 1, at(570, 360, 620, 380));
    intptr_t record = stub_create(player, "Button", "Record", 1, at(630, 360, 680, 380));

    for (;;) {
        while (stub_take_message(&h, &msg, &wParam)) {
            if ((h == address || h == go) && is_return_or_click(msg, wParam)) {
                GetWindowText(address, playing, sizeof playing);
            } else if (h == record && msg == BM_CLICK && recording) {
                fclose(recording);
                recording = NULL;
            } else if (h == record && msg == BM_CLICK && !dialog) {
                dialog = stub_create(0, "Dialog", "名前を付けて保存", 0, at(200, 200, 600, 400));
                fileEdit = stub_create(dialog, "Edit", "", 1, at(210, 350, 480, 370));
                save = stub_create(dialog, "Button", "Save", 1, at(490, 350, 590, 370));
                stub_show(dialog);
            } else if (dialog && (h == fileEdit || h == save) && is_return_or_click(msg, wParam)) {
                GetWindowText(fileEdit, file, sizeof file);
                for (char *c = file; *c; c++) {
                    if (*c == '\\') *c = '/';
                }
                stub_destroy(dialog);
                dialog = 0;
                recording = fopen(file, "a");
            } else if (h == body && msg == WM_CLOSE) {
                if (recording) fclose(recording);
                if (dialog) stub_destroy(dialog);
                stub_destroy(player);
                stub_destroy(body);
                while (stub_take_message(&h, &msg, &wParam)) {
                }
                return 0;
            }
        }
        if (recording && ++ticks % 10 == 0) {
            fprintf(recording, "playing %s\n", playing);
            fflush(recording);
        }
        usleep(100000);
    }
}
