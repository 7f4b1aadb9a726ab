/*
 * Stand-in for the one Windows function that EntropyViewer calls from kernel32.dll,
 * GetPrivateProfileInt, for Mono on Linux. EntropyViewer.dll.config maps kernel32.dll to this
 * library (libkernel32.so), and Mono calls GetPrivateProfileIntW with UTF-16 strings.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* UTF-16 to UTF-8, cut short to fit size bytes */
static void to_utf8(const uint16_t *s, char *out, size_t size)
{
	static const unsigned char lead[] = { 0, 0, 0xC0, 0xE0, 0xF0 };
	size_t o = 0;

	while (*s) {
		uint32_t c = *s++;
		if (c >= 0xD800 && c < 0xDC00 && *s >= 0xDC00 && *s < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*s++ - 0xDC00);

		int len = c < 0x80 ? 1 : c < 0x800 ? 2 : c < 0x10000 ? 3 : 4;
		if (o + len >= size)
			break;

		if (len == 1) {
			out[o++] = (char)c;
		} else {
			out[o++] = (char)(lead[len] | (c >> (6 * (len - 1))));
			for (int i = len - 2; i >= 0; --i)
				out[o++] = (char)(0x80 | ((c >> (6 * i)) & 0x3F));
		}
	}
	out[o] = 0;
}

static char *trim(char *s)
{
	while (isspace((unsigned char)*s))
		s++;

	char *e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1]))
		*--e = 0;
	return s;
}

/*
 * The leading decimal integer of the key's value in the section; section and key match without
 * regard to case. The default when the file, the section or the key is missing.
 */
unsigned int GetPrivateProfileIntW(const uint16_t *appName, const uint16_t *keyName,
				   int defaultValue, const uint16_t *fileName)
{
	char section[256], key[256], path[4096], line[1024];
	unsigned int result = (unsigned int)defaultValue;
	int inSection = 0;

	to_utf8(appName, section, sizeof section);
	to_utf8(keyName, key, sizeof key);
	to_utf8(fileName, path, sizeof path);

	FILE *f = fopen(path, "r");
	if (!f)
		return result;

	while (fgets(line, sizeof line, f)) {
		char *s = trim(line);

		if (*s == '[') {
			char *end = strchr(s, ']');
			if (end) {
				*end = 0;
				inSection = strcasecmp(trim(s + 1), section) == 0;
			}
		} else if (inSection) {
			char *eq = strchr(s, '=');
			if (eq) {
				*eq = 0;
				if (strcasecmp(trim(s), key) == 0) {
					result = (unsigned int)strtol(eq + 1, NULL, 10);
					break;
				}
			}
		}
	}

	fclose(f);
	return result;
}
