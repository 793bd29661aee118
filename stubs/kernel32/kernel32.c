/* Stand-in for the two kernel32 profile functions that src/LIB/Env.cs calls, for Mono on Linux,
 * where DllImport("kernel32") loads libkernel32.so from beside the exe. Sections and keys match
 * without regard to case, values are trimmed, and a backslash in a path separates folders. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

struct found
{
    const char *line, *line_end;   /* the key's line, NULL when the key is missing */
    const char *value, *value_end;
    const char *section_end;       /* after the section's last entry, NULL when it is missing */
};

static FILE *open_path(const char *path, const char *mode)
{
    char *unix_path = strdup(path), *c;
    for (c = unix_path; *c; c++)
        if (*c == '\\') *c = '/';
    FILE *file = fopen(unix_path, mode);
    free(unix_path);
    return file;
}

/* The whole file as a string, or NULL when it cannot be read. */
static char *read_all(const char *path)
{
    FILE *file = open_path(path, "rb");
    if (!file) return NULL;
    fseek(file, 0, SEEK_END);
    long size = ftell(file);
    fseek(file, 0, SEEK_SET);
    char *text = malloc(size + 1);
    text[fread(text, 1, size, file)] = 0;
    fclose(file);
    return text;
}

static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start)) (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1])) (*end)--;
}

static int same(const char *start, const char *end, const char *name)
{
    size_t length = strlen(name);
    return (size_t)(end - start) == length && strncasecmp(start, name, length) == 0;
}

static void find(const char *text, const char *section, const char *key, struct found *found)
{
    int inside = 0;
    memset(found, 0, sizeof *found);
    for (const char *line = text; *line;)
    {
        const char *newline = strchr(line, '\n');
        const char *next = newline ? newline + 1 : line + strlen(line);
        const char *start = line, *end = next;
        trim(&start, &end);
        if (start < end && *start == '[')
        {
            const char *name = start + 1, *close = memchr(start, ']', end - start);
            const char *name_end = close ? close : end;
            trim(&name, &name_end);
            inside = !found->section_end && same(name, name_end, section);
            if (inside) found->section_end = next;
        }
        else if (inside && start < end)
        {
            const char *equals = memchr(start, '=', end - start);
            const char *key_end = equals ? equals : end;
            trim(&start, &key_end);
            if (equals && !found->line && same(start, key_end, key))
            {
                found->line = line;
                found->line_end = next;
                found->value = equals + 1;
                found->value_end = end;
                trim(&found->value, &found->value_end);
            }
            found->section_end = next;
        }
        line = next;
    }
}

/* Copies the key's value, or def when the key or file is missing, cut to size - 1 characters. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *returned, int size, const char *path)
{
    char *text = read_all(path);
    const char *value = def ? def : "", *value_end = value + strlen(value);
    struct found found;
    if (text)
    {
        find(text, section, key, &found);
        if (found.line)
        {
            value = found.value;
            value_end = found.value_end;
        }
    }
    int length = 0;
    if (size > 0)
    {
        length = value_end - value < size - 1 ? (int)(value_end - value) : size - 1;
        memcpy(returned, value, length);
        returned[length] = 0;
    }
    free(text);
    return length;
}

/* Replaces the key's line, or adds the key at the end of its section, adding the section and the
 * file when they are missing. */
long WritePrivateProfileString(const char *section, const char *key, const char *value,
                               const char *path)
{
    char *text = read_all(path);
    if (!text) text = strdup("");
    struct found found;
    find(text, section, key, &found);
    const char *at = found.line ? found.line : found.section_end ? found.section_end : text + strlen(text);
    const char *rest = found.line ? found.line_end : at;
    FILE *file = open_path(path, "wb");
    if (!file)
    {
        free(text);
        return 0;
    }
    fwrite(text, 1, at - text, file);
    if (at > text && at[-1] != '\n') fputc('\n', file);
    if (!found.section_end) fprintf(file, "[%s]\n", section);
    fprintf(file, "%s=%s\n", key, value);
    fputs(rest, file);
    fclose(file);
    free(text);
    return 1;
}
