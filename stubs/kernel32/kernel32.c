/*
 * Stand-in for the two Windows profile (INI file) functions of kernel32.dll that
 * MELDADEX.RMSPOP.Common calls, for Mono on Linux, where kernel32 does not exist.
 * MELDADEX.RMSPOP.Common.dll.config maps kernel32.dll to this libkernel32.so.
 * Strings arrive as UTF-8 (Mono's ANSI marshalling); section and key names match
 * without regard to case, as on Windows.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define MAX_LINES 65536

typedef struct { char **lines; int count; } ini_file;

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

static void load(const char *path, ini_file *ini)
{
    char buf[8192];
    FILE *f = fopen(path, "r");
    ini->lines = calloc(MAX_LINES, sizeof(char *));
    ini->count = 0;
    if (!f) return;
    while (ini->count < MAX_LINES - 1 && fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = '\0';
        ini->lines[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static void release(ini_file *ini)
{
    int i;
    for (i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

/* The section name of a "[name]" line, copied into out, or 0 when the line is no header. */
static int section_of(const char *line, char *out, size_t size)
{
    char tmp[8192], *t;
    size_t n;
    strncpy(tmp, line, sizeof tmp - 1);
    tmp[sizeof tmp - 1] = '\0';
    t = trim(tmp);
    n = strlen(t);
    if (n < 2 || t[0] != '[' || t[n - 1] != ']') return 0;
    t[n - 1] = '\0';
    strncpy(out, trim(t + 1), size - 1);
    out[size - 1] = '\0';
    return 1;
}

/* Splits a "key=value" line: 1 with the trimmed key and value pointing into tmp, else 0. */
static int key_of(const char *line, char *tmp, size_t size, char **key, char **value)
{
    char *eq;
    strncpy(tmp, line, size - 1);
    tmp[size - 1] = '\0';
    if (*trim(tmp) == ';' || (eq = strchr(tmp, '=')) == NULL) return 0;
    *eq = '\0';
    *key = trim(tmp);
    *value = trim(eq + 1);
    return 1;
}

/* Index of the header line of section, or -1; *end is the index after its last line. */
static int find_section(ini_file *ini, const char *section, int *end)
{
    char name[8192];
    int i, start = -1;
    for (i = 0; i < ini->count; i++) {
        if (!section_of(ini->lines[i], name, sizeof name)) continue;
        if (start >= 0) break;
        if (strcasecmp(name, section) == 0) start = i;
    }
    *end = i;
    return start;
}

static int find_key(ini_file *ini, int start, int end, const char *key, char **value, char *tmp, size_t size)
{
    char *k;
    int i;
    for (i = start + 1; i < end; i++)
        if (key_of(ini->lines[i], tmp, size, &k, value) && strcasecmp(k, key) == 0) return i;
    return -1;
}

/* Copies at most size - 1 bytes of value, not splitting a UTF-8 sequence; returns the UTF-16
   characters copied. */
static int copy_out(const char *value, char *ret, int size)
{
    int n = 0, chars = 0, len;
    if (size <= 0) return 0;
    while (value[n]) {
        unsigned char c = (unsigned char)value[n];
        len = c < 0x80 ? 1 : c >= 0xF0 ? 4 : c >= 0xE0 ? 3 : 2;
        if (n + len > size - 1) break;
        n += len;
        chars += len == 4 ? 2 : 1;
    }
    memcpy(ret, value, n);
    ret[n] = '\0';
    return chars;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    ini_file ini;
    char tmp[8192], *value = NULL;
    int start, end, result;
    load(path, &ini);
    start = (section && key) ? find_section(&ini, section, &end) : -1;
    if (start < 0 || find_key(&ini, start, end, key, &value, tmp, sizeof tmp) < 0)
        value = (char *)(def ? def : "");
    result = copy_out(value, ret, size);
    release(&ini);
    return result;
}

static void remove_lines(ini_file *ini, int from, int to)
{
    int i;
    for (i = from; i < to; i++) free(ini->lines[i]);
    memmove(ini->lines + from, ini->lines + to, (ini->count - to) * sizeof(char *));
    ini->count -= to - from;
}

static void insert_line(ini_file *ini, int at, char *line)
{
    memmove(ini->lines + at + 1, ini->lines + at, (ini->count - at) * sizeof(char *));
    ini->lines[at] = line;
    ini->count++;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    ini_file ini;
    char tmp[8192], *old, *line;
    int start, end, at, i, ok;
    FILE *f;
    if (!section || !path) return 0;
    load(path, &ini);
    start = find_section(&ini, section, &end);
    if (!key) {
        if (start >= 0) remove_lines(&ini, start, end);
    } else if (!value) {
        if (start >= 0 && (at = find_key(&ini, start, end, key, &old, tmp, sizeof tmp)) >= 0)
            remove_lines(&ini, at, at + 1);
    } else if (ini.count < MAX_LINES - 2) {
        line = malloc(strlen(key) + strlen(value) + 2);
        sprintf(line, "%s=%s", key, value);
        if (start < 0) {
            start = ini.count;
            snprintf(tmp, sizeof tmp, "[%s]", section);
            insert_line(&ini, start, strdup(tmp));
            end = ini.count;
        }
        if ((at = find_key(&ini, start, end, key, &old, tmp, sizeof tmp)) >= 0) {
            free(ini.lines[at]);
            ini.lines[at] = line;
        } else {
            /* after the section's last key, before any blank lines that close it */
            for (at = end; at > start + 1 && ini.lines[at - 1][strspn(ini.lines[at - 1], " \t")] == '\0'; at--) ;
            insert_line(&ini, at, line);
        }
    }
    f = fopen(path, "w");
    ok = f != NULL;
    if (f) {
        for (i = 0; i < ini.count; i++) ok = fprintf(f, "%s\n", ini.lines[i]) >= 0 && ok;
        ok = fclose(f) == 0 && ok;
    }
    release(&ini);
    return ok;
}
