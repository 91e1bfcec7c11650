/*
 * Stand-in for the Windows kernel32 private-profile (INI) functions that src/Tools/S_INI.cs
 * imports: GetPrivateProfileString, GetPrivateProfileInt, GetPrivateProfileSection,
 * WritePrivateProfileString and WritePrivateProfileSection. Mono has no kernel32, so the
 * program's build compiles this file into libkernel32.so next to Advance.exe.
 *
 * Signatures follow S_INI's [DllImport("kernel32", CharSet = CharSet.Unicode)] declarations:
 * strings arrive as NUL-terminated UTF-16, a C# bool return is a 4-byte int (nonzero is true), and
 * the StringBuilder is a UTF-16 buffer of nSize characters. The rules are Windows' as far as S_INI
 * relies on them: section and key names compare case-insensitively (ASCII) and trimmed, values
 * come back trimmed and cut to nSize - 1 characters, an absent key gives the default, a write
 * creates the file and the section (a new section goes at the end of the file, a new key after
 * the section's last line), a NULL value removes the key and a NULL key removes the section.
 * S_INI never asks GetPrivateProfileString to list names, so a NULL section or key there gives
 * the default. The files are UTF-8 on disk (S_INI appends blank lines to them with a
 * StreamWriter), and backslashes in paths become '/'.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <uchar.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* The lines of one INI file, without their line ends. */
typedef struct
{
    char **line;
    int count;
} ini_t;

/* UTF-16 to a new UTF-8 string; NULL stays NULL. */
static char *to_utf8(const char16_t *s)
{
    if (s == NULL)
        return NULL;
    size_t n = 0;
    while (s[n])
        n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++)
    {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80)
            *p++ = (char)c;
        else if (c < 0x800)
        {
            *p++ = (char)(0xC0 | c >> 6);
            *p++ = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            *p++ = (char)(0xE0 | c >> 12);
            *p++ = (char)(0x80 | (c >> 6 & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            *p++ = (char)(0xF0 | c >> 18);
            *p++ = (char)(0x80 | (c >> 12 & 0x3F));
            *p++ = (char)(0x80 | (c >> 6 & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = 0;
    return out;
}

/* Appends UTF-8 s as UTF-16 to out (capacity cap), at most cap units; returns the units written. */
static int put_utf16(const char *s, char16_t *out, int cap)
{
    const unsigned char *u = (const unsigned char *)s;
    int n = 0;
    while (*u && n < cap)
    {
        uint32_t c = *u++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more)
            c &= 0x3F >> more;
        for (; more && (*u & 0xC0) == 0x80; more--)
            c = c << 6 | (*u++ & 0x3F);
        if (c >= 0x10000 && n + 1 < cap)
        {
            out[n++] = (char16_t)(0xD800 + ((c - 0x10000) >> 10));
            out[n++] = (char16_t)(0xDC00 + ((c - 0x10000) & 0x3FF));
        }
        else if (c < 0x10000)
            out[n++] = (char16_t)c;
        else
            break;
    }
    return n;
}

/* UTF-16 path to a UTF-8 path with '/' for '\'. */
static char *to_path(const char16_t *s)
{
    char *p = to_utf8(s);
    for (char *q = p; q && *q; q++)
        if (*q == '\\')
            *q = '/';
    return p;
}

/* Trims s in place and returns its first non-blank character. */
static char *trim(char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    size_t n = strlen(s);
    while (n && isspace((unsigned char)s[n - 1]))
        s[--n] = 0;
    return s;
}

static int blank(const char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    return *s == 0;
}

/* A trimmed copy of the first n bytes of s. */
static char *trimmed(const char *s, size_t n)
{
    char *copy = strndup(s, n), *t = trim(copy);
    memmove(copy, t, strlen(t) + 1);
    return copy;
}

static void load(ini_t *ini, const char *path)
{
    ini->line = NULL;
    ini->count = 0;
    FILE *f = fopen(path, "rb");
    if (f == NULL)
        return;
    char *buf = NULL;
    size_t cap = 0;
    ssize_t len;
    int first = 1;
    while ((len = getline(&buf, &cap, f)) >= 0)
    {
        while (len && (buf[len - 1] == '\n' || buf[len - 1] == '\r'))
            buf[--len] = 0;
        char *text = buf;
        if (first && strncmp(text, "\xEF\xBB\xBF", 3) == 0)
            text += 3;
        first = 0;
        ini->line = realloc(ini->line, sizeof(char *) * (ini->count + 1));
        ini->line[ini->count++] = strdup(text);
    }
    free(buf);
    fclose(f);
}

static int save(ini_t *ini, const char *path)
{
    FILE *f = fopen(path, "wb");
    if (f == NULL)
        return 0;
    for (int i = 0; i < ini->count; i++)
        fprintf(f, "%s\n", ini->line[i]);
    return fclose(f) == 0;
}

static void release(ini_t *ini)
{
    for (int i = 0; i < ini->count; i++)
        free(ini->line[i]);
    free(ini->line);
}

/* A copy of the section name if line is a "[name]" header, else NULL. */
static char *section_of(const char *line)
{
    while (isspace((unsigned char)*line))
        line++;
    const char *end = strchr(line, ']');
    if (*line != '[' || end == NULL)
        return NULL;
    return trimmed(line + 1, end - line - 1);
}

/* A copy of the key if line is "key=value", else NULL; *value points at the trimmed value. */
static char *key_of(const char *line, char **value)
{
    const char *eq = strchr(line, '=');
    if (eq == NULL)
        return NULL;
    char *copy = strdup(line), *key = trimmed(copy, eq - line);
    *value = trim(copy + (eq - line) + 1);
    memmove(copy, key, strlen(key) + 1);
    free(key);
    return copy;
}

/* Index of the section's header line, or -1; *end gets the index past its last line. */
static int find_section(ini_t *ini, const char *name, int *end)
{
    char *wanted = trimmed(name, strlen(name));
    int found = -1;
    for (int i = 0; i < ini->count && found < 0; i++)
    {
        char *s = section_of(ini->line[i]);
        int match = s && strcasecmp(s, wanted) == 0;
        free(s);
        if (!match)
            continue;
        int j = i + 1;
        for (; j < ini->count; j++)
        {
            char *next = section_of(ini->line[j]);
            free(next);
            if (next)
                break;
        }
        *end = j;
        found = i;
    }
    free(wanted);
    return found;
}

/* Index of the key's line within lines [from, to), or -1; its value is copied to *value. */
static int find_key(ini_t *ini, int from, int to, const char *name, char **value)
{
    char *wanted = trimmed(name, strlen(name));
    int found = -1;
    for (int i = from; i < to && found < 0; i++)
    {
        char *v, *k = key_of(ini->line[i], &v);
        if (k && strcasecmp(k, wanted) == 0)
        {
            found = i;
            if (value)
                *value = strdup(v);
        }
        free(k);
    }
    free(wanted);
    return found;
}

/* A new "[name]" line. */
static char *header_line(const char *name)
{
    char *line;
    return asprintf(&line, "[%s]", name) < 0 ? NULL : line;
}

static void remove_lines(ini_t *ini, int from, int to)
{
    for (int i = from; i < to; i++)
        free(ini->line[i]);
    memmove(ini->line + from, ini->line + to, sizeof(char *) * (ini->count - to));
    ini->count -= to - from;
}

static void insert_line(ini_t *ini, int at, char *text)
{
    ini->line = realloc(ini->line, sizeof(char *) * (ini->count + 1));
    memmove(ini->line + at + 1, ini->line + at, sizeof(char *) * (ini->count - at));
    ini->line[at] = text;
    ini->count++;
}

/* The value of section/key in the file, or NULL when either is absent. */
static char *read_value(const char16_t *app, const char16_t *key, const char16_t *file)
{
    if (app == NULL || key == NULL || file == NULL)
        return NULL;
    char *path = to_path(file), *a = to_utf8(app), *k = to_utf8(key), *value = NULL;
    ini_t ini;
    load(&ini, path);
    int end, start = find_section(&ini, a, &end);
    if (start >= 0)
        find_key(&ini, start + 1, end, k, &value);
    release(&ini);
    free(path);
    free(a);
    free(k);
    return value;
}

/* Copies the value, or the default with its trailing blanks cut, into buf; returns its length. */
int GetPrivateProfileString(const char16_t *app, const char16_t *key, const char16_t *def,
                            char16_t *buf, int nSize, const char16_t *file)
{
    if (buf == NULL || nSize <= 0)
        return 0;
    pthread_mutex_lock(&lock);
    char *value = read_value(app, key, file);
    pthread_mutex_unlock(&lock);
    if (value == NULL)
    {
        value = def ? to_utf8(def) : strdup("");
        size_t n = strlen(value);
        while (n && value[n - 1] == ' ')
            value[--n] = 0;
    }
    int n = put_utf16(value, buf, nSize - 1);
    buf[n] = 0;
    free(value);
    return n;
}

/* The key's value as a decimal integer, or the default when it is absent or empty. */
int GetPrivateProfileInt(const char16_t *app, const char16_t *key, int nDefault,
                         const char16_t *file)
{
    pthread_mutex_lock(&lock);
    char *value = read_value(app, key, file);
    pthread_mutex_unlock(&lock);
    int result = value && *value ? (int)strtol(value, NULL, 10) : nDefault;
    free(value);
    return result;
}

/*
 * Copies the section's "key=value" pairs into buf, each NUL-terminated, with a final extra NUL;
 * returns the characters copied but that final NUL. When they don't all fit, the copy is cut and
 * ends in two NULs, and the result is nSize - 2.
 */
int GetPrivateProfileSection(const char16_t *app, char16_t *buf, int nSize,
                             const char16_t *file)
{
    if (buf == NULL || nSize <= 0)
        return 0;
    pthread_mutex_lock(&lock);
    char *path = to_path(file), *a = to_utf8(app);
    char16_t *all = NULL;
    int total = 0;
    ini_t ini;
    load(&ini, path);
    int end, start = app && file ? find_section(&ini, a, &end) : -1;
    for (int i = start + 1; start >= 0 && i < end; i++)
    {
        char *v, *k = key_of(ini.line[i], &v);
        if (k == NULL)
            continue;
        int len = (int)(strlen(k) + strlen(v) + 1);
        all = realloc(all, sizeof(char16_t) * (total + len + 1));
        total += put_utf16(k, all + total, len);
        all[total++] = '=';
        total += put_utf16(v, all + total, len);
        all[total++] = 0;
        free(k);
    }
    release(&ini);
    free(path);
    free(a);
    pthread_mutex_unlock(&lock);
    if (total + 1 > nSize)
    {
        total = nSize < 2 ? 0 : nSize - 2;
        if (nSize > 1)
            buf[nSize - 1] = 0;
    }
    if (total)
        memcpy(buf, all, sizeof(char16_t) * total);
    buf[total] = 0;
    if (total == 0 && nSize > 1)
        buf[1] = 0;
    free(all);
    return total;
}

/*
 * Sets section/key to value, creating the file and the section as needed. A NULL value removes
 * the key, a NULL key removes the whole section. Returns nonzero on success.
 */
int WritePrivateProfileString(const char16_t *app, const char16_t *key, const char16_t *value,
                              const char16_t *file)
{
    if (app == NULL || file == NULL)
        return app == NULL && key == NULL && value == NULL;
    pthread_mutex_lock(&lock);
    char *path = to_path(file), *a = to_utf8(app), *k = to_utf8(key), *v = to_utf8(value);
    ini_t ini;
    load(&ini, path);
    int ok = 1, end, start = find_section(&ini, a, &end);
    if (k == NULL)
    {
        if (start >= 0)
            remove_lines(&ini, start, end);
    }
    else if (v == NULL)
    {
        int at = start >= 0 ? find_key(&ini, start + 1, end, k, NULL) : -1;
        if (at >= 0)
            remove_lines(&ini, at, at + 1);
    }
    else
    {
        if (start < 0)
        {
            insert_line(&ini, ini.count, header_line(a));
            start = ini.count - 1;
            end = ini.count;
        }
        char *line, *old_value;
        int at = find_key(&ini, start + 1, end, k, NULL);
        if (at >= 0)
        {
            /* The existing key keeps its spelling; only the value changes. */
            char *old_key = key_of(ini.line[at], &old_value);
            if (asprintf(&line, "%s=%s", old_key, v) >= 0)
            {
                free(ini.line[at]);
                ini.line[at] = line;
            }
            free(old_key);
        }
        else if (asprintf(&line, "%s=%s", k, v) >= 0)
        {
            /* After the section's last non-blank line, so blank lines between sections stay. */
            at = end;
            while (at > start + 1 && blank(ini.line[at - 1]))
                at--;
            insert_line(&ini, at, line);
        }
    }
    if ((k && v) || start >= 0)
        ok = save(&ini, path);
    release(&ini);
    free(path);
    free(a);
    free(k);
    free(v);
    pthread_mutex_unlock(&lock);
    return ok;
}

/*
 * Replaces the section's lines with the "key=value" strings in pairs (each NUL-terminated, a final
 * extra NUL), creating the file and the section as needed. NULL pairs remove the section.
 */
int WritePrivateProfileSection(const char16_t *app, const char16_t *pairs, const char16_t *file)
{
    if (app == NULL || file == NULL)
        return 0;
    pthread_mutex_lock(&lock);
    char *path = to_path(file), *a = to_utf8(app);
    ini_t ini;
    load(&ini, path);
    int end, start = find_section(&ini, a, &end);
    if (pairs == NULL)
    {
        if (start >= 0)
            remove_lines(&ini, start, end);
    }
    else
    {
        if (start < 0)
        {
            insert_line(&ini, ini.count, header_line(a));
            start = end = ini.count - 1;
        }
        else
        {
            /* Keep the blank lines that separate this section from the next one. */
            int last = end;
            while (last > start + 1 && blank(ini.line[last - 1]))
                last--;
            remove_lines(&ini, start + 1, last);
            end = start;
        }
        for (const char16_t *p = pairs; *p; )
        {
            char *pair = to_utf8(p);
            insert_line(&ini, ++end, pair);
            while (*p)
                p++;
            p++;
        }
    }
    int ok = pairs == NULL && start < 0 ? 1 : save(&ini, path);
    release(&ini);
    free(path);
    free(a);
    pthread_mutex_unlock(&lock);
    return ok;
}
