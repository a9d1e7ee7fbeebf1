/*
 * Stand-in for the instrument maker's native communication library (SyComLib), and for the
 * devices behind it. The devices are read from the setting SYCOMLIB_DEVICES, entries separated
 * by ';', fields by ',':
 *   usb,<path>[,<id>]   an instrument on a USB cable, played at the far end of <path>
 *                       (a pseudo-terminal); <id> names its model (default "USB").
 * A device is plugged while its path exists and unplugged when the path goes or its far end
 * closes. Commands the program sends are written to the path followed by CR; text read back is cut
 * at the end-of-frame string and handed to the data callback. No value is made up here.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

typedef uint16_t *BSTR;
typedef void (*DataCallback)(BSTR message, BSTR id, int typeData, int token);

enum { NEW_DEVICE = 0, DATA_MESSAGE = 1, DATA_FROM_BUTTON = 2, DEVICE_REMOVED = 3, INSTRUMENT_FOUND = 4,
       DISCONNECT = 5, DESIRED_DISCONNECT = 6, CONNECT_SUCCESS = 7, CONNECT_FAIL = 8, SCAN_START = 9,
       SCAN_STOP = 10, LOG = 11, ERROR = 12, INFO = 13 };
enum { USB_DEVICE = 0, DONGLE_DEVICE = 1 };

typedef struct {
    int deviceNumber;
    int type;
    BSTR uniqueID;
    BSTR description;
} DeviceInfo;

#define MAX_DEVICES 64
#define FRAME_MAX 4096

typedef struct {
    DeviceInfo info;
    char path[512];
    int fd;            /* open while plugged */
    int held_off;      /* disconnected by the program: ignored until unplugged */
    char end_frame[16];
    char frame[FRAME_MAX];
    int frame_len;
} Device;

static Device devices[MAX_DEVICES];
static int device_count;
static DataCallback callback;
static pthread_t monitor;
static volatile int running;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* A BSTR: UTF-16 text ended by NUL, its byte length in the 4 bytes before it, from malloc. */
static BSTR make_bstr(const char *text, int length)
{
    uint32_t *block = malloc(4 + 2 * (size_t)length + 2);
    BSTR chars = (BSTR)(block + 1);
    block[0] = 2 * (uint32_t)length;
    for (int i = 0; i < length; i++)
        chars[i] = (unsigned char)text[i];
    chars[length] = 0;
    return chars;
}

static void read_bstr(const BSTR text, char *out, size_t size)
{
    size_t i = 0;
    for (; text && text[i] && i + 1 < size; i++)
        out[i] = (char)text[i];
    out[i] = 0;
}

static void report(const char *message, int length, const Device *device, int type)
{
    if (callback)
        callback(make_bstr(message, length), make_bstr((const char *)device->path, (int)strlen(device->path)), type,
                 device->info.deviceNumber);
}

static void unplug(Device *device, int tell)
{
    if (device->fd >= 0)
        close(device->fd);
    device->fd = -1;
    device->frame_len = 0;
    if (tell)
        report("", 0, device, DEVICE_REMOVED);
}

static void plug(Device *device)
{
    struct termios raw;
    int fd = open(device->path, O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (fd < 0)
        return;
    if (tcgetattr(fd, &raw) == 0) {
        cfmakeraw(&raw);
        tcsetattr(fd, TCSANOW, &raw);
    }
    device->fd = fd;
    device->frame_len = 0;
    report("", 0, device, NEW_DEVICE);
}

/* Hands on each complete frame in the bytes read. */
static void receive(Device *device, const char *bytes, int count)
{
    size_t end_len = strlen(device->end_frame);
    for (int i = 0; i < count; i++) {
        if (device->frame_len < FRAME_MAX)
            device->frame[device->frame_len++] = bytes[i];
        if (end_len && (size_t)device->frame_len >= end_len
            && memcmp(device->frame + device->frame_len - end_len, device->end_frame, end_len) == 0) {
            report(device->frame, device->frame_len - (int)end_len, device, DATA_MESSAGE);
            device->frame_len = 0;
        }
    }
}

static void *watch_devices(void *unused)
{
    (void)unused;
    while (running) {
        struct pollfd fds[MAX_DEVICES];
        pthread_mutex_lock(&lock);
        for (int i = 0; i < device_count; i++) {
            Device *device = &devices[i];
            int exists = access(device->path, F_OK) == 0;
            if (!exists)
                device->held_off = 0;
            if (device->fd < 0 && exists && !device->held_off)
                plug(device);
            else if (device->fd >= 0 && !exists)
                unplug(device, 1);
            fds[i].fd = device->fd;
            fds[i].events = POLLIN;
            fds[i].revents = 0;
        }
        int count = device_count;
        pthread_mutex_unlock(&lock);
        if (poll(fds, count, 50) <= 0)
            continue;
        pthread_mutex_lock(&lock);
        for (int i = 0; i < count; i++) {
            Device *device = &devices[i];
            if (device->fd < 0 || device->fd != fds[i].fd || !fds[i].revents)
                continue;
            char bytes[512];
            ssize_t n = read(device->fd, bytes, sizeof bytes);
            if (n > 0)
                receive(device, bytes, (int)n);
            else if (n == 0 || (errno != EAGAIN && errno != EINTR))
                unplug(device, 1);
        }
        pthread_mutex_unlock(&lock);
    }
    return NULL;
}

static Device *find_device(int number)
{
    for (int i = 0; i < device_count; i++)
        if (devices[i].info.deviceNumber == number)
            return &devices[i];
    return NULL;
}

static void read_setting(void)
{
    const char *setting = getenv("SYCOMLIB_DEVICES");
    char *copy = strdup(setting ? setting : "");
    char *rest = copy, *entry;
    device_count = 0;
    while ((entry = strsep(&rest, ";")) && device_count < MAX_DEVICES) {
        char *kind = strsep(&entry, ","), *path = strsep(&entry, ","), *id = strsep(&entry, ",");
        char description[600];
        if (!kind || !path || strcmp(kind, "usb") != 0)
            continue;
        Device *device = &devices[device_count];
        memset(device, 0, sizeof *device);
        device->fd = -1;
        device->info.deviceNumber = device_count + 1;
        device->info.type = USB_DEVICE;
        snprintf(device->path, sizeof device->path, "%s", path);
        strcpy(device->end_frame, "\r");
        snprintf(description, sizeof description, "%s on USB Serial Port (COM%d)", id && *id ? id : "USB",
                 100 + device_count + 1);
        device->info.uniqueID = make_bstr(path, (int)strlen(path));
        device->info.description = make_bstr(description, (int)strlen(description));
        device_count++;
    }
    free(copy);
}

int SY_init(DataCallback data_callback, int decimal_separator)
{
    (void)decimal_separator;
    if (running)
        return 1;
    pthread_mutex_lock(&lock);
    callback = data_callback;
    read_setting();
    running = 1;
    pthread_mutex_unlock(&lock);
    return pthread_create(&monitor, NULL, watch_devices, NULL) == 0;
}

void SY_quit(void)
{
    if (!running)
        return;
    running = 0;
    pthread_join(monitor, NULL);
    pthread_mutex_lock(&lock);
    for (int i = 0; i < device_count; i++)
        unplug(&devices[i], 0);
    device_count = 0;
    callback = NULL;
    pthread_mutex_unlock(&lock);
}

int SY_getDeviceInfo(int device_number, DeviceInfo *info)
{
    pthread_mutex_lock(&lock);
    Device *device = find_device(device_number);
    if (device)
        *info = device->info;
    pthread_mutex_unlock(&lock);
    return device != NULL;
}

/* The program lets go of the device: it is ignored until it is unplugged. */
int SY_disconnect(DeviceInfo *info)
{
    pthread_mutex_lock(&lock);
    Device *device = find_device(info->deviceNumber);
    if (device && device->fd >= 0) {
        unplug(device, 0);
        device->held_off = 1;
    }
    pthread_mutex_unlock(&lock);
    return device != NULL;
}

int SY_sendCmdWithDefineEndTrame(BSTR command, DeviceInfo *info, BSTR end_frame, int instr_number)
{
    char text[FRAME_MAX];
    int written = 0;
    (void)instr_number;
    read_bstr(command, text, sizeof text - 1);
    strcat(text, "\r");
    pthread_mutex_lock(&lock);
    Device *device = find_device(info->deviceNumber);
    if (device && device->fd >= 0) {
        read_bstr(end_frame, device->end_frame, sizeof device->end_frame);
        written = write(device->fd, text, strlen(text)) == (ssize_t)strlen(text);
    }
    pthread_mutex_unlock(&lock);
    return written;
}
