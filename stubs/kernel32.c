/*
 * Stand-in for the two kernel32 functions that IniLib calls, which exist only on Windows:
 * GetPrivateProfileStringA and WritePrivateProfileStringA. The build compiles this file into
 * libkernel32.so beside the program, where Mono's DllImport("kernel32") finds it.
 * The file is a plain INI file: "[section]" lines and "key=value" lines, names compared without
 * case, blanks around names and values dropped, lines starting with ';' left alone.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Drops the blanks at both ends of s, in place. */
static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = '\0';
    return s;
}

/* The whole file as one string, "" when it is missing. */
static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    char *text;
    long n = 0;
    if (f && fseek(f, 0, SEEK_END) == 0)
        n = ftell(f);
    text = calloc(n > 0 ? n + 1 : 1, 1);
    if (f) {
        rewind(f);
        if (n > 0 && fread(text, 1, n, f) != (size_t)n)
            text[0] = '\0';
        fclose(f);
    }
    return text;
}

/* If line is "[name]", the name, else NULL. line is already trimmed and may be changed. */
static char *section_name(char *line)
{
    char *end;
    if (line[0] != '[' || !(end = strchr(line, ']')))
        return NULL;
    *end = '\0';
    return trim(line + 1);
}

/* If line is "key=value", puts the value in *value and gives the key, else NULL. */
static char *key_name(char *line, char **value)
{
    char *eq = strchr(line, '=');
    if (line[0] == ';' || !eq)
        return NULL;
    *eq = '\0';
    *value = trim(eq + 1);
    return trim(line);
}

/* Copies the value of key in section into ret (at most size - 1 characters and a terminating
 * null), or def when there is none; gives the number of characters copied. */
int GetPrivateProfileStringA(const char *section, const char *key, const char *def,
                             char *ret, int size, const char *path)
{
    char *text = read_file(path), *line, *next, *name, *value;
    char *dflt = strdup(def ? def : "");
    const char *found = trim(dflt);
    int in = 0, n;
    for (line = text; line && *line; line = next) {
        next = strchr(line, '\n');
        if (next)
            *next++ = '\0';
        line = trim(line);
        if ((name = section_name(line)))
            in = strcasecmp(name, section) == 0;
        else if (in && (name = key_name(line, &value)) && strcasecmp(name, key) == 0) {
            found = value;
            break;
        }
    }
    n = 0;
    if (size > 0) {
        n = (int)strlen(found);
        if (n > size - 1)
            n = size - 1;
        memcpy(ret, found, n);
        ret[n] = '\0';
    }
    free(dflt);
    free(text);
    return n;
}

/* Sets key in section to val, adding the section or the key where missing; a null val removes
 * the key, a null key the whole section. Gives nonzero on success, 0 when the file can't be
 * written. */
int WritePrivateProfileStringA(const char *section, const char *key, const char *val,
                               const char *path)
{
    char *text = read_file(path), *line, *next, *copy, *name, *value;
    int in = 0, done = 0;
    FILE *f;
    if (!section || !(f = fopen(path, "wb"))) {
        free(text);
        return 0;
    }
    for (line = text; line && *line; line = next) {
        next = strchr(line, '\n');
        if (next)
            *next++ = '\0';
        copy = strdup(line);
        if ((name = section_name(trim(copy)))) {
            if (in && !done && key && val) {
                fprintf(f, "%s=%s\n", key, val);
                done = 1;
            }
            in = strcasecmp(name, section) == 0;
        } else if (in && (!key || ((name = key_name(copy, &value)) && strcasecmp(name, key) == 0))) {
            if (key && val && !done)
                fprintf(f, "%s=%s\n", key, val);
            done = 1;
            free(copy);
            continue;
        }
        free(copy);
        if (!(in && !key))
            fprintf(f, "%s\n", line);
    }
    if (!done && key && val) {
        if (!in)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, val);
    }
    free(text);
    return fclose(f) == 0;
}
