/*
 * Stands in for the Windows print spooler's winspool.drv, with just the seven functions that
 * RawPrinterHelper calls. A printer's name is the path of a folder that stands for its queue:
 * OpenPrinterA fails when no such folder exists, and each document becomes a new file in it
 * holding exactly the bytes written.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

/* An open printer: its queue's folder and the document being written, if any. */
typedef struct
{
    char *folder;
    FILE *document;
} printer;

/* Opens the printer whose queue is the folder named; fails when there is no such folder. */
int OpenPrinterA(const char *name, printer **handle, void *defaults)
{
    struct stat status;
    if (stat(name, &status) != 0 || !S_ISDIR(status.st_mode))
    {
        return 0;
    }

    *handle = calloc(1, sizeof(printer));
    (*handle)->folder = strdup(name);
    return 1;
}

/* Closes the printer. */
int ClosePrinter(printer *handle)
{
    free(handle->folder);
    free(handle);
    return 1;
}

/* Starts a document: a new file in the queue's folder. Returns the job number, 0 on failure. */
int StartDocPrinterA(printer *handle, int level, void *docInfo)
{
    static int jobs;
    size_t size = strlen(handle->folder) + sizeof("/document-XXXXXX");
    char *path = malloc(size);
    snprintf(path, size, "%s/document-XXXXXX", handle->folder);
    int file = mkstemp(path);
    free(path);
    if (file < 0)
    {
        return 0;
    }

    handle->document = fdopen(file, "wb");
    return ++jobs;
}

/* Ends the document, closing its file. */
int EndDocPrinter(printer *handle)
{
    int closed = fclose(handle->document) == 0;
    handle->document = NULL;
    return closed;
}

/* Starts a page of the document. */
int StartPagePrinter(printer *handle)
{
    return handle->document != NULL;
}

/* Ends a page of the document. */
int EndPagePrinter(printer *handle)
{
    return handle->document != NULL;
}

/* Writes bytes to the document. */
int WritePrinter(printer *handle, const void *bytes, int count, int *written)
{
    *written = (int)fwrite(bytes, 1, (size_t)count, handle->document);
    return *written == count;
}
