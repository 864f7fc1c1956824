/*
 * Stand-in for the FTDI D2XX driver with a K-line cable and an ECU on it: a device, not had here.
 * It exports the ten calls the program makes. FT_Open reads the reply table named by the
 * environment variable FTD2XX_ECU, one frame a line, "request bytes : reply bytes" in hex, where
 * '#' starts a comment. In serial mode a write comes back as the line's echo, followed by the
 * reply whose request equals the written bytes, if the table has one; no reply is made up.
 * While a bit mode is set, writes are line levels and nothing comes back.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define FRAMES 256
#define BYTES 256

static struct
{
    unsigned char request[BYTES], reply[BYTES];
    int request_count, reply_count;
} table[FRAMES];
static int frames, opened, bit_mode;
static unsigned char queue[4096];
static unsigned int queued;

static int parse(const char *text, unsigned char *bytes)
{
    int count = 0;
    char *end;
    unsigned long value = strtoul(text, &end, 16);
    while (end != text && count < BYTES)
    {
        bytes[count++] = (unsigned char)value;
        text = end;
        value = strtoul(text, &end, 16);
    }
    return count;
}

static void enqueue(const unsigned char *bytes, unsigned int count)
{
    if (count > sizeof queue - queued)
        count = sizeof queue - queued;
    memcpy(queue + queued, bytes, count);
    queued += count;
}

unsigned int FT_Open(unsigned int device, void **handle)
{
    const char *path = getenv("FTD2XX_ECU");
    FILE *file = path ? fopen(path, "r") : NULL;
    char line[4096], *colon, *comment;
    if (!file)
        return 2; /* FT_DEVICE_NOT_FOUND */
    for (frames = 0; frames < FRAMES && fgets(line, sizeof line, file);)
    {
        if ((comment = strchr(line, '#')))
            *comment = 0;
        if (!(colon = strchr(line, ':')))
            continue;
        *colon = 0;
        table[frames].request_count = parse(line, table[frames].request);
        table[frames].reply_count = parse(colon + 1, table[frames].reply);
        if (table[frames].request_count)
            frames++;
    }
    fclose(file);
    opened = 1;
    bit_mode = 0;
    queued = 0;
    *handle = table;
    return 0;
}

unsigned int FT_Close(void *handle)
{
    opened = 0;
    queued = 0;
    return 0;
}

unsigned int FT_Purge(void *handle, unsigned int mask)
{
    if (mask & 1)
        queued = 0;
    return 0;
}

unsigned int FT_SetBitMode(void *handle, unsigned char mask, unsigned char mode)
{
    bit_mode = mode;
    return 0;
}

unsigned int FT_SetDataCharacteristics(void *handle, unsigned char bits, unsigned char stop, unsigned char parity) { return 0; }
unsigned int FT_SetBaudRate(void *handle, unsigned int baud) { return 0; }
unsigned int FT_SetTimeouts(void *handle, unsigned int read, unsigned int write) { return 0; }
unsigned int FT_SetLatencyTimer(void *handle, unsigned char timer) { return 0; }

unsigned int FT_Write(void *handle, const unsigned char *bytes, unsigned int count, unsigned int *written)
{
    int i;
    if (!handle || !opened)
        return 1; /* FT_INVALID_HANDLE */
    *written = count;
    if (bit_mode)
        return 0;
    enqueue(bytes, count);
    for (i = 0; i < frames; i++)
    {
        if (table[i].request_count == (int)count && !memcmp(table[i].request, bytes, count))
        {
            enqueue(table[i].reply, table[i].reply_count);
            break;
        }
    }
    return 0;
}

unsigned int FT_Read(void *handle, unsigned char *bytes, unsigned int count, unsigned int *returned)
{
    if (!handle || !opened)
        return 1;
    if (count > queued)
        count = queued;
    memcpy(bytes, queue, count);
    memmove(queue, queue + count, queued - count);
    queued -= count;
    *returned = count;
    return 0;
}
