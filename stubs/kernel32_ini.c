/*
 * Stand-in for kernel32.dll's private-profile (INI file) functions, which Linux lacks.
 * The program's App.config maps kernel32.dll here under Mono; only the five functions that
 * Ini_File_Manager imports are written. Section and key names match without regard to case,
 * as on Windows; keys and values are trimmed, and ';' or '#' lines are comments.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **lines; int count; } ini_t;
typedef struct { char *buf; int size; int len; int full; } out_t;

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = 0;
    return s;
}

static int load(const char *path, ini_t *ini)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    char line[4096];
    ini->lines = NULL;
    ini->count = 0;
    if (!f) return 0;
    while (fgets(line, sizeof line, f)) {
        ini->lines = realloc(ini->lines, (ini->count + 1) * sizeof(char *));
        ini->lines[ini->count++] = strdup(trim(line));
    }
    fclose(f);
    return 1;
}

static void unload(ini_t *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

/* The section a "[name]" line opens, or NULL for any other line. */
static char *section_of(char *line, char *name, size_t size)
{
    char *end = strchr(line, ']');
    if (line[0] != '[' || !end) return NULL;
    snprintf(name, size, "%.*s", (int)(end - line - 1), line + 1);
    return trim(name);
}

static int is_entry(const char *line)
{
    return line[0] && line[0] != ';' && line[0] != '#' && line[0] != '[';
}

/* Splits "key = value" into its trimmed key and value; value is "" when there is no '='. */
static void split(const char *line, char *key, size_t size, char **value)
{
    const char *eq = strchr(line, '=');
    snprintf(key, size, "%.*s", eq ? (int)(eq - line) : (int)strlen(line), line);
    *value = eq ? (char *)eq + 1 : (char *)"";
    while (isspace((unsigned char)**value)) (*value)++;
    trim(key);
}

/* Index of the first line inside the section, or -1 when the file has no such section. */
static int find_section(ini_t *ini, const char *section)
{
    char name[1024];
    for (int i = 0; i < ini->count; i++) {
        char *found = section_of(ini->lines[i], name, sizeof name);
        if (found && strcasecmp(found, section) == 0) return i + 1;
    }
    return -1;
}

/* Adds one string and its terminator; a list always keeps room for its final '\0'. */
static void put(out_t *out, const char *s, int list)
{
    int n = (int)strlen(s);
    int room = out->size - out->len - (list ? 2 : 1);
    if (out->full || room < 0) { out->full = 1; return; }
    if (n > room) { n = room; out->full = 1; }
    memcpy(out->buf + out->len, s, n);
    out->len += n;
    out->buf[out->len] = 0;
    if (list && !out->full) out->buf[++out->len] = 0;
}

static int list_result(out_t *out)
{
    if (out->size <= 0) return 0;
    if (out->size == 1) { out->buf[0] = 0; return 0; }
    out->buf[out->len] = 0;
    if (out->full) { out->buf[out->size - 1] = 0; return out->size - 2; }
    return out->len;
}

/* The value of key in section, or NULL; it lives in ini until unload. */
static char *lookup(ini_t *ini, const char *section, const char *key)
{
    char name[1024], *value;
    int i = find_section(ini, section);
    for (; i >= 0 && i < ini->count && ini->lines[i][0] != '['; i++) {
        if (!is_entry(ini->lines[i])) continue;
        split(ini->lines[i], name, sizeof name, &value);
        if (strcasecmp(name, key) == 0) return value;
    }
    return NULL;
}

int GetPrivateProfileSectionNames(char *buf, int size, const char *path)
{
    ini_t ini;
    out_t out = { buf, size, 0, 0 };
    char name[1024];
    load(path, &ini);
    for (int i = 0; i < ini.count; i++) {
        char *found = section_of(ini.lines[i], name, sizeof name);
        if (found) put(&out, found, 1);
    }
    unload(&ini);
    return list_result(&out);
}

int GetPrivateProfileSection(const char *section, char *buf, int size, const char *path)
{
    ini_t ini;
    out_t out = { buf, size, 0, 0 };
    char key[1024], entry[8192], *value;
    load(path, &ini);
    int i = section ? find_section(&ini, section) : -1;
    for (; i >= 0 && i < ini.count && ini.lines[i][0] != '['; i++) {
        if (!is_entry(ini.lines[i])) continue;
        split(ini.lines[i], key, sizeof key, &value);
        snprintf(entry, sizeof entry, strchr(ini.lines[i], '=') ? "%s=%s" : "%s", key, value);
        put(&out, entry, 1);
    }
    unload(&ini);
    return list_result(&out);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *path)
{
    ini_t ini;
    out_t out = { buf, size, 0, 0 };
    char *value;
    if (size <= 0) return 0;
    load(path, &ini);
    value = (section && key) ? lookup(&ini, section, key) : NULL;
    put(&out, value ? value : (def ? def : ""), 0);
    unload(&ini);
    return out.len;
}

int GetPrivateProfileInt(const char *section, const char *key, int def, const char *path)
{
    ini_t ini;
    load(path, &ini);
    char *value = (section && key) ? lookup(&ini, section, key) : NULL;
    int result = value ? atoi(value) : def;
    unload(&ini);
    return result;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    ini_t ini;
    char name[1024], *old;
    FILE *f;
    int i, at = -1, end;
    if (!section || !key || !value || !path) return 0;
    load(path, &ini);
    i = find_section(&ini, section);
    for (end = i; end >= 0 && end < ini.count && ini.lines[end][0] != '['; end++) {
        if (!is_entry(ini.lines[end])) continue;
        split(ini.lines[end], name, sizeof name, &old);
        if (strcasecmp(name, key) == 0) at = end;
    }
    if (!(f = fopen(path, "wb"))) { unload(&ini); return 0; }
    for (int n = 0; n < ini.count; n++) {
        if (n == at) { fprintf(f, "%s=%s\n", key, value); continue; }
        if (n == end && at < 0) fprintf(f, "%s=%s\n", key, value);
        fprintf(f, "%s\n", ini.lines[n]);
    }
    if (i < 0) fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    else if (end == ini.count && at < 0) fprintf(f, "%s=%s\n", key, value);
    fclose(f);
    unload(&ini);
    return 1;
}
