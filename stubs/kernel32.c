/*
 * Stand-in for kernel32's DefineDosDevice and QueryDosDevice, which DosDeviceLinks.DosDevice
 * calls and Linux lacks. Mono sends the kernel32.dll entries it doesn't know to the process's own
 * symbols, so this library is loaded with LD_PRELOAD. The mappings live in this process only.
 * Build: gcc -shared -fPIC -o stubs/libkernel32.so stubs/kernel32.c
 */
#include <errno.h>
#include <stdlib.h>
#include <string.h>

#define DDD_REMOVE_DEFINITION 2
#define ERROR_FILE_NOT_FOUND 2

struct mapping {
	char *name;
	char *target;
	struct mapping *next;
};

static struct mapping *mappings;

static struct mapping **find(const char *name)
{
	struct mapping **m = &mappings;
	while (*m && strcmp((*m)->name, name) != 0)
		m = &(*m)->next;
	return m;
}

/* flags 0 defines name as \??\target; flag 2 removes it, errno set when it was not defined */
int DefineDosDevice(unsigned int flags, const char *name, const char *target)
{
	struct mapping **m = find(name);
	if (flags & DDD_REMOVE_DEFINITION) {
		struct mapping *gone = *m;
		if (!gone) {
			errno = ERROR_FILE_NOT_FOUND;
			return 0;
		}
		*m = gone->next;
		free(gone->name);
		free(gone->target);
		free(gone);
		return 1;
	}
	if (!*m) {
		*m = calloc(1, sizeof(struct mapping));
		(*m)->name = strdup(name);
	}
	free((*m)->target);
	(*m)->target = malloc(strlen(target) + 5);
	strcpy((*m)->target, "\\??\\");
	strcat((*m)->target, target);
	return 1;
}

/* copies the target of name into buffer and returns its length, 0 for an unknown name */
unsigned int QueryDosDevice(const char *name, char *buffer, unsigned int max)
{
	struct mapping *m = *find(name);
	size_t length;
	if (!m || !buffer || max == 0) {
		errno = ERROR_FILE_NOT_FOUND;
		return 0;
	}
	length = strlen(m->target);
	if (length >= max)
		length = max - 1;
	memcpy(buffer, m->target, length);
	buffer[length] = '\0';
	return (unsigned int)length;
}
