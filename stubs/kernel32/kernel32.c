/* Stand-in for the one Windows kernel32 call the launcher makes (GetPrivateProfileString, in
 * GalvoFen/Utils/INIReader.cs): built as libkernel32.so into the install folder, where Mono
 * resolves DllImport("kernel32"). Reads an INI file: [section] lines, key=value lines, section
 * and key matched without regard to case, blanks around them ignored, lines starting with ';'
 * skipped. The value, or def when the file, section or key is missing, is copied to ret,
 * at most size-1 characters and a terminating zero. Returns the number of characters copied.
 * The path is a Windows one: its backslashes are read as '/'. */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = 0;
    return s;
}

static int copy(char *ret, int size, const char *value)
{
    int n = (int)strlen(value);
    if (size <= 0) return 0;
    if (n > size - 1) n = size - 1;
    memcpy(ret, value, n);
    ret[n] = 0;
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char line[4096], file[4096], *p;
    int inSection = 0;
    FILE *f;
    snprintf(file, sizeof file, "%s", path);
    for (p = file; *p; p++)
        if (*p == '\\') *p = '/';
    f = fopen(file, "r");
    if (f == NULL) return copy(ret, size, def ? def : "");
    while (fgets(line, sizeof line, f)) {
        char *s = trim(line), *eq;
        if (*s == ';' || *s == 0) continue;
        if (*s == '[') {
            char *close = strchr(s, ']');
            if (close) *close = 0;
            inSection = strcasecmp(trim(s + 1), section) == 0;
            continue;
        }
        eq = strchr(s, '=');
        if (inSection && eq) {
            *eq = 0;
            if (strcasecmp(trim(s), key) == 0) {
                int n = copy(ret, size, trim(eq + 1));
                fclose(f);
                return n;
            }
        }
    }
    fclose(f);
    return copy(ret, size, def ? def : "");
}
