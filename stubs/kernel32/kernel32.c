/*
 * Stand-in for the two private-profile (INI file) functions of Windows' kernel32 that
 * FenvoVel.Profile calls, built as libkernel32.so beside the assemblies, where Mono looks for
 * DllImport("kernel32"). As on Windows: sections and keys match without regard to case, a missing
 * section or key gives the default, the value is cut to fit the buffer and the count copied is
 * returned; writing creates the file, the section and the key, replaces an existing value, and a
 * null value deletes the key. Backslashes in the file's path are read as '/'.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static FILE *open_file(const char *path, const char *mode)
{
    char *unix_path = strdup(path), *p;
    FILE *file;

    for (p = unix_path; *p; p++) if (*p == '\\') *p = '/';
    file = fopen(unix_path, mode);
    free(unix_path);
    return file;
}

static char *read_file(const char *path)
{
    char *text = NULL;
    size_t size = 0;
    FILE *file = open_file(path, "r");

    if (!file) return NULL;
    FILE *mem = open_memstream(&text, &size);
    int c;
    while ((c = fgetc(file)) != EOF) fputc(c, mem);
    fclose(mem);
    fclose(file);
    return text;
}

static char *trim(char *s)
{
    char *end;
    while (*s == ' ' || *s == '\t') s++;
    end = s + strlen(s);
    while (end > s && (end[-1] == ' ' || end[-1] == '\t' || end[-1] == '\r')) *--end = '\0';
    return s;
}

/* Walks the lines of text: returns the next line (cut out in place) and moves *rest past it. */
static char *next_line(char **rest)
{
    char *line = *rest, *end;
    if (!line || !*line) return NULL;
    end = strchr(line, '\n');
    if (end) { *end = '\0'; *rest = end + 1; }
    else *rest = line + strlen(line);
    return line;
}

/* The section a header line names, or NULL if the line is no header. */
static char *section_of(char *line)
{
    char *s = trim(line), *end;
    if (*s != '[' || !(end = strchr(s, ']'))) return NULL;
    *end = '\0';
    return trim(s + 1);
}

/* Whether the line sets key, compared on a copy so that the line stays whole. */
static int sets_key(const char *line, const char *key)
{
    char *copy = strdup(line), *eq = strchr(copy, '=');
    int match = eq && (*eq = '\0', strcasecmp(trim(copy), key) == 0);
    free(copy);
    return match;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char *text = read_file(path), *rest = text, *line, *name, *value = NULL;
    int in_section = 0, n;

    while ((line = next_line(&rest)) != NULL)
    {
        char *copy = strdup(line);
        if ((name = section_of(copy)) != NULL) in_section = strcasecmp(name, section) == 0;
        free(copy);
        if (in_section && sets_key(line, key))
        {
            value = trim(strchr(line, '=') + 1);
            break;
        }
    }
    if (!value) value = (char *)(def ? def : "");
    n = size > 0 ? (int)strlen(value) : 0;
    if (n > size - 1) n = size - 1;
    if (size > 0)
    {
        memcpy(ret, value, n);
        ret[n] = '\0';
    }
    free(text);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char *text = read_file(path), *rest = text, *line, *name, *out = NULL;
    size_t size = 0;
    int in_section = 0, seen_section = 0, done = 0;
    FILE *mem = open_memstream(&out, &size), *file;

    while ((line = next_line(&rest)) != NULL)
    {
        char *copy = strdup(line);
        name = section_of(copy);
        if (name && in_section && !done && value) { fprintf(mem, "%s=%s\n", key, value); done = 1; }
        if (name) in_section = strcasecmp(name, section) == 0, seen_section |= in_section;
        free(copy);
        if (in_section && !done && sets_key(line, key))
        {
            if (value) fprintf(mem, "%s=%s\n", key, value);
            done = 1;
            continue;
        }
        fprintf(mem, "%s\n", line);
    }
    if (!done && value)
    {
        if (!seen_section) fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, value);
    }
    fclose(mem);
    free(text);

    file = open_file(path, "w");
    if (file)
    {
        fwrite(out, 1, size, file);
        fclose(file);
    }
    free(out);
    return file != NULL;
}
