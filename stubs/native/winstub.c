/* Stand-in for the few kernel32 and user32 functions that the program's own DllImports call
   (Mono maps them here with dllmap entries): INI profile files, volume information and the
   keyboard/mouse state, done on this machine's files and X display. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <dlfcn.h>
#include <sys/statvfs.h>

typedef unsigned short wchar16;

static char *to_utf8(const wchar16 *s)
{
    if (!s) return NULL;
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        unsigned c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) { c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00); }
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}

/* Copies UTF-8 text into a UTF-16 buffer of size characters; returns the characters written. */
static int to_utf16(const char *s, wchar16 *buf, int size)
{
    int n = 0;
    const unsigned char *p = (const unsigned char *)s;
    while (*p && n < size - 1) {
        unsigned c = *p++;
        if (c >= 0xF0) { c = ((c & 7) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0) { c = ((c & 15) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0) { c = ((c & 31) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000) {
            if (n + 2 > size - 1) break;
            c -= 0x10000; buf[n++] = 0xD800 + (c >> 10); buf[n++] = 0xDC00 + (c & 0x3FF);
        } else buf[n++] = c;
    }
    if (size > 0) buf[n] = 0;
    return n;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Reads the whole file as lines; returns the line count (0 for a missing file). */
static int read_lines(const char *file, char ***lines)
{
    FILE *f = fopen(file, "r");
    int n = 0, cap = 64;
    *lines = malloc(cap * sizeof(char *));
    if (!f) return 0;
    char buf[65536];
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        if (n == cap) *lines = realloc(*lines, (cap *= 2) * sizeof(char *));
        (*lines)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

static int is_section(const char *line, const char *name)
{
    char tmp[4096];
    snprintf(tmp, sizeof tmp, "%s", line);
    char *t = trim(tmp);
    size_t len = strlen(t);
    if (len < 2 || t[0] != '[' || t[len - 1] != ']') return 0;
    if (!name) return 1;
    t[len - 1] = 0;
    return strcasecmp(trim(t + 1), name) == 0;
}

/* Returns the value part of a "key=value" line when its key is name, else NULL. */
static char *key_value(char *line, const char *name)
{
    char *eq = strchr(line, '=');
    if (!eq) return NULL;
    char key[4096];
    snprintf(key, sizeof key, "%.*s", (int)(eq - line), line);
    return strcasecmp(trim(key), name) == 0 ? eq + 1 : NULL;
}

int GetPrivateProfileString(const wchar16 *section, const wchar16 *key, const wchar16 *def, wchar16 *buf, int size, const wchar16 *file)
{
    char *s = to_utf8(section), *k = to_utf8(key), *d = to_utf8(def), *f = to_utf8(file);
    char **lines;
    int n = read_lines(f, &lines), in = 0, ret = -1;
    for (int i = 0; i < n && ret < 0; i++) {
        if (is_section(lines[i], NULL)) { in = is_section(lines[i], s); continue; }
        char *v = in ? key_value(lines[i], k) : NULL;
        if (v) {
            v = trim(v);
            size_t len = strlen(v);
            if (len >= 2 && (v[0] == '"' || v[0] == '\'') && v[len - 1] == v[0]) { v[len - 1] = 0; v++; }
            ret = to_utf16(v, buf, size);
        }
    }
    if (ret < 0) ret = to_utf16(d ? trim(d) : "", buf, size);
    for (int i = 0; i < n; i++) free(lines[i]);
    free(lines); free(s); free(k); free(d); free(f);
    return ret;
}

/* Sets key=value in section (a NULL value removes the key, a NULL key the section). */
int WritePrivateProfileString(const wchar16 *section, const wchar16 *key, const wchar16 *value, const wchar16 *file)
{
    char *s = to_utf8(section), *k = to_utf8(key), *v = to_utf8(value), *f = to_utf8(file);
    char **lines;
    int n = read_lines(f, &lines), in = 0, found = 0, insert_at = -1;
    FILE *out = fopen(f, "w");
    if (out) {
        for (int i = 0; i < n; i++) {
            if (is_section(lines[i], NULL)) {
                if (in && !found && k && v) { fprintf(out, "%s=%s\n", k, v); found = 1; }
                in = is_section(lines[i], s);
                if (in) insert_at = i;
                if (in && !k) continue;
            } else if (in && (!k || key_value(lines[i], k))) {
                if (k && v && !found) fprintf(out, "%s=%s\n", k, v);
                found = 1;
                continue;
            }
            fprintf(out, "%s\n", lines[i]);
        }
        if (!found && k && v) {
            if (insert_at < 0) fprintf(out, "[%s]\n", s);
            fprintf(out, "%s=%s\n", k, v);
        }
        fclose(out);
    }
    for (int i = 0; i < n; i++) free(lines[i]);
    free(lines); free(s); free(k); free(v); free(f);
    return out != NULL;
}

/* The volume serial number is the file system id of the root path. */
static int volume_serial(const char *root, unsigned int *serial)
{
    struct statvfs st;
    if (statvfs(root && *root ? root : "/", &st) != 0) return 0;
    if (serial) *serial = (unsigned int)st.f_fsid;
    return 1;
}

int GetVolumeInformationA(char *root, char *name, int nameSize, unsigned int *serial, int *maxLen, int *flags, char *fsName, int fsSize)
{
    if (name && nameSize > 0) name[0] = 0;
    if (fsName && fsSize > 0) fsName[0] = 0;
    return volume_serial(root, serial);
}

int GetVolumeInformation(char *root, char *name, int nameSize, unsigned int *serial, int *maxLen, int *flags, char *fsName, int fsSize)
{
    return GetVolumeInformationA(root, name, nameSize, serial, maxLen, flags, fsName, fsSize);
}

/* There is no 32-bit system folder here: Windows returns 0 then. */
int GetSystemWow64DirectoryA(char *buf, int size)
{
    return 0;
}

/* Messages to windows go through the toolkit, not through here: 0 as for an unhandled message. */
long SendMessage(void *hwnd, unsigned msg, long wParam, void *lParam)
{
    return 0;
}

static void *x11, *display;
static void *x11_display(void)
{
    if (!display) {
        x11 = dlopen("libX11.so.6", RTLD_NOW);
        void *(*open_display)(const char *) = x11 ? dlsym(x11, "XOpenDisplay") : NULL;
        display = open_display ? open_display(NULL) : NULL;
    }
    return display;
}

/* Fakes mouse buttons through the XTest extension (left 2/4, right 8/16, middle 32/64). */
void mouse_event(int flags, int dx, int dy, int buttons, int extra)
{
    void *d = x11_display();
    void *xtst = d ? dlopen("libXtst.so.6", RTLD_NOW) : NULL;
    int (*fake)(void *, unsigned, int, unsigned long) = xtst ? dlsym(xtst, "XTestFakeButtonEvent") : NULL;
    int (*flush)(void *) = d ? dlsym(x11, "XFlush") : NULL;
    if (!fake) return;
    static const int map[][2] = { {2, 1}, {4, -1}, {8, 3}, {16, -3}, {32, 2}, {64, -2} };
    for (int i = 0; i < 6; i++)
        if (flags & map[i][0]) fake(d, abs(map[i][1]), map[i][1] > 0, 0);
    flush(d);
}

/* Negative while the key is held down. */
short GetKeyState(int vk)
{
    void *d = x11_display();
    if (!d) return 0;
    if (vk == 1 || vk == 2 || vk == 4) {
        int (*query)(void *, unsigned long, unsigned long *, unsigned long *, int *, int *, int *, int *, unsigned *) = dlsym(x11, "XQueryPointer");
        unsigned long (*root)(void *, int) = dlsym(x11, "XRootWindow");
        unsigned long r, c; int x, y, wx, wy; unsigned mask = 0;
        query(d, root(d, 0), &r, &c, &x, &y, &wx, &wy, &mask);
        unsigned bit = vk == 1 ? 1 << 8 : vk == 2 ? 1 << 10 : 1 << 9;
        return (mask & bit) ? (short)0x8000 : 0;
    }
    unsigned long sym = vk == 0x1B ? 0xFF1B : vk == 0x0D ? 0xFF0D : vk == 0x10 ? 0xFFE1 : vk == 0x11 ? 0xFFE3 : vk == 0x12 ? 0xFFE9
                      : (vk >= 'A' && vk <= 'Z') ? (unsigned long)(vk + 32) : (unsigned long)vk;
    unsigned char (*keycode)(void *, unsigned long) = dlsym(x11, "XKeysymToKeycode");
    int (*keymap)(void *, char *) = dlsym(x11, "XQueryKeymap");
    char keys[32];
    unsigned char code = keycode(d, sym);
    keymap(d, keys);
    return (code && (keys[code / 8] & (1 << (code % 8)))) ? (short)0x8000 : 0;
}
